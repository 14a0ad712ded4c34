using System;
using UnityEngine;

[Serializable]
public class LoopHandler : MonoBehaviour
{
	[NonSerialized]
	public static float SCREEN_AR_4_3 = 4f / 3f;

	[NonSerialized]
	public static float SCREEN_AR_3_2 = 1.5f;

	[NonSerialized]
	public static float SCREEN_AR_16_10 = 1.6f;

	[NonSerialized]
	public static float SCREEN_AR_5_3 = 5f / 3f;

	[NonSerialized]
	public static float SCREEN_AR_5_3_B = 1024f / 600f;

	[NonSerialized]
	public static float SCREEN_AR_16_9 = 16f / 9f;

	[NonSerialized]
	public static int PLATFORM_DESKTOP = 0;

	[NonSerialized]
	public static int PLATFORM_TOUCH = 1;

	[NonSerialized]
	public static int MENU_STATE = 0;

	[NonSerialized]
	public static int PLAY_STATE = 1;

	[NonSerialized]
	public static int UPDATE_STATE = 0;

	[NonSerialized]
	public static float xWidth = 0f;

	[NonSerialized]
	public static float yHeight = 0f;

	[NonSerialized]
	public static float deviceScreenAR = SCREEN_AR_16_9;

	[NonSerialized]
	public static bool isTablet = false;

	[NonSerialized]
	public static int devicePlatform = PLATFORM_DESKTOP;

	[NonSerialized]
	public static int loopMainState = MENU_STATE;

	[NonSerialized]
	public static int loopSubState = UPDATE_STATE;

	[NonSerialized]
	public static bool gameInPause = false;

	[NonSerialized]
	public static bool needWaveUpState = false;

	[NonSerialized]
	public static bool needGameOverState = false;

	[NonSerialized]
	public static bool needHowToPlayPause = false;

	/// <summary>
	/// The extra content's purchase flag. Nothing in the game sets it.
	/// </summary>
	[NonSerialized]
	public static bool isContent1Unlocked = false;

	[NonSerialized]
	public static int enableGraphic = 1;

	[NonSerialized]
	public static int enableMusic = 1;

	[NonSerialized]
	public static int enableSound = 1;

	[NonSerialized]
	public static int enableHowToPlay = 1;

	/// <summary>
	/// One entry for each of the 13 hints: 0 not needed yet, 1 to show, 2 seen.
	/// </summary>
	[NonSerialized]
	public static int[] howToTextsNeededList = new int[13];

	[NonSerialized]
	public static int stage01UnlockState = 1;

	[NonSerialized]
	public static int stage02UnlockState = 0;

	[NonSerialized]
	public static int stage03UnlockState = 0;

	[NonSerialized]
	public static int stage04UnlockState = 0;

	[NonSerialized]
	public static int stage05UnlockState = 0;

	[NonSerialized]
	public static int stageInfinityUnlockState = 0;

	[NonSerialized]
	public static int stage01Rank = 0;

	[NonSerialized]
	public static int stage02Rank = 0;

	[NonSerialized]
	public static int stage03Rank = 0;

	[NonSerialized]
	public static int stage04Rank = 0;

	[NonSerialized]
	public static int stage05Rank = 0;

	[NonSerialized]
	public static int lastRemainingContinue = 0;
}
