/*
 * Drives the menu and stage loop through Play's text commands. It checks LoopHandler, StageHandler
 * and generator statics against the printed output lines. The tests cover the menu with saved
 * prefs, starting a stage, locked picks, hints, pause, clearing a wave, game over with continues
 * and unlocking the next stage. Two tests open a second Play on the first one's prefs file to show
 * what was saved. All timing comes from "wait" commands, so each asserted state depends on those
 * wait lengths.
 */
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LoopTests
	{
		/// <summary>Stage 1 with hints off, up to its first wave, before any enemy comes.</summary>
		static Play Stage1NoHints(Play play)
		{
			// Alpha1 picks stage 1. The callers' prefs hold howToOn=0, so no hint holds up the 5.6
			// s of waits.
			return play.Do("wait 1", "key Alpha1", "wait 4.6");
		}

		/// <summary>The running wave brings no more enemies, so it ends once it is configured.</summary>
		static Play EndWave(Play play)
		{
			play.Do("wait 0.1");
			// Zeroing the needed count on the live generator leaves the running wave with no
			// enemies to bring. The 0.1 s wait before it lets the wave be configured first.
			Play.Stage.enemyGeneratorScript.totalEnemyNeeded = 0;
			return play;
		}

		[Fact]
		public void StartShowsTheMenuWithTheSavedProgress()
		{
			// The prefs open stage 2, give stage 3 a rank and turn hints off. The 1024x768 screen
			// is then read as a 4:3 tablet.
			using (var play = new Play(Play.Prefs("stage02UnlockState=1", "stage03Rank=2", "howToOn=0"), "--screen", "1024x768"))
			{
				play.Do("wait 1");
				Assert.Contains("music Audio/tranceendentalblues_d", play.Output);
				Assert.Contains("sound Audio/SFX/uiShowTitle", play.Output);
				Assert.Contains("text text \"TOUCH TO START\"", play.Output);
				Assert.Equal(LoopHandler.MENU_STATE, LoopHandler.loopMainState);
				Assert.Equal(1024f, LoopHandler.xWidth);
				Assert.Equal(LoopHandler.SCREEN_AR_4_3, LoopHandler.deviceScreenAR);
				Assert.True(LoopHandler.isTablet);
				// Stage 1 is open with no pref of its own. Stage 3 stays locked even though a rank
				// is saved for it.
				Assert.Equal(1, LoopHandler.stage01UnlockState);
				Assert.Equal(1, LoopHandler.stage02UnlockState);
				Assert.Equal(0, LoopHandler.stage03UnlockState);
				Assert.Equal(2, LoopHandler.stage03Rank);
				Assert.Equal(0, LoopHandler.enableHowToPlay);
				Assert.False(LoopHandler.isContent1Unlocked);
			}
		}

		[Fact]
		public void AnOpenStageStartsAfterTheButtonAndTheTransition()
		{
			using (var play = new Play(Play.Prefs("stage02UnlockState=1")))
			{
				// Alpha2 picks stage 2, which the prefs opened. After 0.1 s the start sound has
				// played, but the loop is still in the menu until the transition ends.
				play.Do("wait 1", "key Alpha2", "wait 0.1");
				Assert.Contains("sound Audio/SFX/uiTouchToStart", play.Output);
				Assert.Equal(LoopHandler.MENU_STATE, LoopHandler.loopMainState);
				play.Do("wait 5.5");
				Assert.Equal(LoopHandler.PLAY_STATE, LoopHandler.loopMainState);
				Assert.Equal(StageHandler.STAGE_STANDARD_MODE, StageHandler.stageMode);
				// Stage 2 begins at wave 11, yet the counter prints "1".
				Assert.Equal(11, StageHandler.stageStartWave);
				// Either music track is accepted.
				Assert.Matches("music Audio/(attacker|black_monk)_full_loop", play.Output);
				Assert.Contains("text textWaveCounter \"1\"", play.Output);
				Assert.Equal(StageHandler.UPDATING, StageHandler.stageState);
				play.Do("wait 2");
				Assert.Contains("spawn enemy", play.Output);
			}
		}

		[Fact]
		public void ALockedPickDoesNotStart()
		{
			using (var play = new Play())
			{
				// Prefs() without lines leaves stage 3 and infinity locked, so each pick only
				// shows its locked text.
				play.Do("wait 1", "key Alpha3", "wait 0.1");
				Assert.Contains("text text \"STAGE 3 LOCKED\"", play.Output);
				play.Do("key I", "wait 6");
				Assert.Contains("text text \"INFINITY LOCKED\"", play.Output);
				Assert.Equal(LoopHandler.MENU_STATE, LoopHandler.loopMainState);
				// A stageState of -1 means no stage was started.
				Assert.Equal(-1, StageHandler.stageState);
			}
		}

		[Fact]
		public void HintsPauseOneAtATimeAndAreSavedAsSeen()
		{
			using (var play = new Play())
			{
				// With default prefs, hints are on, and 6 s after Return the first hint has paused
				// the game.
				play.Do("wait 1", "key Return", "wait 6");
				var howTo = (HowToPlayManager)Object.FindObjectsOfType(typeof(HowToPlayManager))[0];
				Assert.True(LoopHandler.gameInPause);
				Assert.Equal(0, howTo.currentHowToID);
				Assert.True(howTo.howToTransformList[0].gameObject.active);
				play.Do("key Return");
				// the second hint is pending: still paused, now showing it
				Assert.True(LoopHandler.gameInPause);
				Assert.Equal(1, howTo.currentHowToID);
				Assert.False(howTo.howToTransformList[0].gameObject.active);
				// Three more Returns dismiss the rest of wave 1's four hints, the same four that
				// Play.Stage1 presses through.
				play.Do("key Return", "key Return", "key Return");
				Assert.False(LoopHandler.gameInPause);
				// Entries 0 to 3 hold 2, the value the next test writes as "-show=2"; the fifth
				// holds 0.
				Assert.Equal(new[] { 2, 2, 2, 2, 0 }, new[] { LoopHandler.howToTextsNeededList[0], LoopHandler.howToTextsNeededList[1],
					LoopHandler.howToTextsNeededList[2], LoopHandler.howToTextsNeededList[3], LoopHandler.howToTextsNeededList[4] });
				// Clearing the wave makes the game save its prefs to prefsFile, which the second
				// run reads back.
				EndWave(play).Do("wait 0.5");
				Assert.Contains("prefs saved", play.Output);
				string prefs = play.prefsFile;
				// Dispose restores Console.Error and resets the engine. The next Play calls
				// GameState.Fresh, so its statics come only from the file.
				play.Dispose();
				using (var again = new Play(prefs))
				{
					again.Do("wait 1", "key Return", "wait 6");
					// The saved hints are not shown again, and the stage is updating straight
					// away.
					Assert.False(LoopHandler.gameInPause);
					Assert.Equal(StageHandler.UPDATING, StageHandler.stageState);
				}
			}
		}

		[Fact]
		public void HintsTurnOffOnceAllAreSeen()
		{
			// The prefs mark hints 4 to 12 as seen; Stage1 then dismisses the first four, and the
			// game saves howToOn=0.
			using (var play = new Play(Play.Prefs("howTo4-show=2", "howTo5-show=2", "howTo6-show=2", "howTo7-show=2", "howTo8-show=2", "howTo9-show=2", "howTo10-show=2", "howTo11-show=2", "howTo12-show=2")))
			{
				play.Stage1();
				Assert.Equal(0, LoopHandler.enableHowToPlay);
				Assert.Contains("prefs howToOn=0", play.Output);
			}
		}

		[Fact]
		public void PauseFreezesPlayAndTheSameKeyResumes()
		{
			using (var play = new Play())
			{
				play.Stage1().Do("wait 3", "key P");
				Assert.True(LoopHandler.gameInPause);
				Assert.Contains("sound Audio/SFX/uiPause", play.Output);
				Assert.Contains("text text \"PAUSE\"", play.Output);
				// The first flea found must stay put through 2 s of pause and move once play
				// resumes.
				Transform enemy = ((MonoBehaviour)Object.FindObjectsOfType(typeof(StellarFlea))[0]).transform;
				Vector3 before = enemy.position;
				float shield = PlayerHandler.shieldLife;
				play.Do("wait 2");
				Assert.Contains("music pause", play.Output);
				Assert.Equal(before, enemy.position);
				play.Do("key P", "wait 1");
				Assert.False(LoopHandler.gameInPause);
				Assert.NotEqual(before, enemy.position);
				// The last music line printed must be a full_loop track, so the stage music is
				// back after the pause.
				Assert.EndsWith("_full_loop", play.Output.Substring(play.Output.LastIndexOf("music ")).Split('\n')[0].Trim());
			}
		}

		[Fact]
		public void AClearedWaveIsSavedThenPlayGoesOnWithTheNextWave()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				// Ending wave 1 pauses the game in the wave-up state, moves to wave 2 and saves
				// prefs. Nothing is posted to a leaderboard mid-stage.
				EndWave(Stage1NoHints(play)).Do("wait 0.2");
				Assert.True(LoopHandler.needWaveUpState);
				Assert.True(LoopHandler.gameInPause);
				Assert.Equal(2, StageHandler.currentWave);
				Assert.Contains("text textWaveCounter \"2\"", play.Output);
				Assert.Contains("prefs saved", play.Output);
				Assert.DoesNotContain("leaderboard", play.Output);
				// After 2.5 s the wave-up pause is over, and within 3 s more the next wave has
				// live enemies.
				play.Do("wait 2.5");
				Assert.False(LoopHandler.needWaveUpState);
				Assert.False(LoopHandler.gameInPause);
				play.Do("wait 3");
				Assert.True(EnemyGenerator.currentLiveEnemyCount > 0);
			}
		}

		[Fact]
		public void DeathOffersAContinueThenEndsTheStageWhenNoneIsLeft()
		{
			using (var play = new Play())
			{
				play.Stage1().Do("wait 1");
				// A zero shield kills the ship; 2 s later the game-over text offers one continue.
				PlayerHandler.shieldLife = 0;
				play.Do("wait 2");
				Assert.Matches("text text \"GAME OVER  RANK [A-F]  CONTINUE x1\"", play.Output);
				Assert.True(LoopHandler.gameInPause);
				Assert.True(StageHandler.playerTransform == null);
				// C spends the continue: a new ship appears, the count drops to 0 and an omega
				// wave is spawned.
				play.Do("key C", "wait 0.5");
				Assert.True(StageHandler.playerTransform != null);
				Assert.Equal(0, StageHandler.playerContinueCount);
				Assert.Contains("spawn omegaWavePrefab", play.Output);
				Assert.False(LoopHandler.gameInPause);
				// no continue left: any key goes back to the menu
				PlayerHandler.shieldLife = 0;
				play.Do("wait 2");
				Assert.Matches("GAME OVER  RANK [A-F]\"", play.Output);
				play.Do("key Space", "wait 1");
				Assert.Equal(LoopHandler.MENU_STATE, LoopHandler.loopMainState);
				Assert.Equal(-1, StageHandler.stageState);
				Assert.Equal(0, EnemyGenerator.currentLiveEnemyCount);
				// Only output after the last GAME OVER is searched, so the menu text and music
				// must follow the final death.
				string end = play.Output.Substring(play.Output.LastIndexOf("GAME OVER"));
				Assert.Contains("text text \"TOUCH TO START\"", end);
				Assert.Contains("music Audio/tranceendentalblues_d", end);
			}
		}

		[Fact]
		public void ClearingTheTenthWaveUnlocksTheNextStageForTheNextRun()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				Stage1NoHints(play);
				// Setting currentWave to 10 makes this clear the stage's tenth wave.
				StageHandler.currentWave = 10;
				EndWave(play).Do("wait 0.5");
				// The leaderboard post and the saved unlocks and rank come within 0.5 s of the
				// clear; the clear text follows after 2 s more.
				Assert.Contains("leaderboard highscores_stage_01 ", play.Output);
				Assert.Contains("prefs stage02UnlockState=1", play.Output);
				Assert.Contains("prefs stage01Rank=1", play.Output);
				Assert.Contains("prefs stageInfinityUnlockState=1", play.Output);
				play.Do("wait 2");
				Assert.Contains("text text \"STAGE CLEAR  RANK A\"", play.Output);
				Assert.True(LoopHandler.needWaveUpState);
				play.Do("wait 6");
				Assert.Equal(LoopHandler.MENU_STATE, LoopHandler.loopMainState);
				Assert.Equal(1, LoopHandler.stage02UnlockState);
				string prefs = play.prefsFile;
				play.Dispose();
				// A new run on the same file reads back the unlock, the rank and the infinity
				// unlock.
				using (var again = new Play(prefs))
				{
					again.Do("wait 1");
					Assert.Equal(1, LoopHandler.stage02UnlockState);
					Assert.Equal(1, LoopHandler.stage01Rank);
					Assert.Equal(1, LoopHandler.stageInfinityUnlockState);
				}
			}
		}
	}
}
