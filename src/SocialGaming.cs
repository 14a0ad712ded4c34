/*
 * Names the leaderboards of stages one to five and the infinity stage, and posts a score to a
 * given board through Social.ReportScore.
 */
using System;
using UnityEngine;

/// <summary>
/// The stage leaderboards. Scores go to the platform's leaderboard service through Social.
/// </summary>
[Serializable]
public class SocialGaming : MonoBehaviour
{
	[NonSerialized]
	public static string HIGHSCORES_STAGE_01_LB_ID = "highscores_stage_01";
	[NonSerialized]
	public static string HIGHSCORES_STAGE_02_LB_ID = "highscores_stage_02";
	[NonSerialized]
	public static string HIGHSCORES_STAGE_03_LB_ID = "highscores_stage_03";
	[NonSerialized]
	public static string HIGHSCORES_STAGE_04_LB_ID = "highscores_stage_04";
	[NonSerialized]
	public static string HIGHSCORES_STAGE_05_LB_ID = "highscores_stage_05";
	[NonSerialized]
	public static string HIGHSCORES_STAGE_INFINITY_LB_ID = "highscores_stage_infinity";

	public static void PostScore(long score, string leaderboardId)
	{
		// With a null callback the outcome of the post is never read back here.
		Social.ReportScore(score, leaderboardId, null);
	}
}
