/*
 * Runs the whole game through the Play harness and checks infinity mode, music and sound effects,
 * screen-ratio layout and background animation. Each test starts Play with preferences and
 * optional screen arguments, then scripts keys, axes and waits through Do. It asserts on the text
 * log in Output, on static handler fields and on scene objects. Reflection reads a private wave
 * counter and public constants by name, so these tests depend on those field names.
 */
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	/// <summary>Infinity mode, music and sound, screen ratios and backgrounds.</summary>
	public class StageTests
	{
		static int InfinityWave()
		{
			// The field is private and per instance, so it is read by name from the running stage;
			// if the field is renamed, GetField returns null and the test fails.
			return (int)typeof(StageHandler).GetField("infinityCurrentWave", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Play.Stage);
		}

		/// <summary>An enemy shot on the ship.</summary>
		static void HitShip()
		{
			// The beam prefab is reached through the gravity-ball enemy prefab and spawned right
			// on the ship, so it hits without any enemy needing to aim.
			Transform beam = Play.Stage.enemyGeneratorScript.enemyGravityBallPrefab.GetComponent<GravityBall>().plasmaBeamPrefab;
			Object.Instantiate(beam, StageHandler.playerTransform.position, Quaternion.identity);
		}

		[Fact]
		public void InfinityModeDrawsWavesFromTheBlocksAndPostsToItsLeaderboard()
		{
			using (var play = new Play(Play.Prefs("stageInfinityUnlockState=1", "howToOn=0")))
			{
				// "key I" starts infinity mode, which the unlock preference allows and the mode
				// assertion confirms.
				play.Do("wait 1", "key I", "wait 4.5");
				Assert.Equal(StageHandler.STAGE_INFINITY_MODE, StageHandler.stageMode);
				Assert.Equal(StageHandler.UPDATING, StageHandler.stageState);
				Assert.Contains(InfinityWave(), new[] { 2, 11, 21 });
				// The tenth wave ends: a standard stage would be cleared here.
				StageHandler.currentWave = 10;
				Play.Stage.enemyGeneratorScript.totalEnemyNeeded = 0;
				play.Do("wait 4.5");
				Assert.Equal(LoopHandler.UPDATE_STATE, LoopHandler.loopSubState);
				Assert.Equal(11, StageHandler.currentWave);
				Assert.Contains(InfinityWave(), new[] { 3, 4, 12 });
				Assert.DoesNotContain("STAGE CLEAR", play.Output);
				Assert.DoesNotContain("leaderboard", play.Output);

				StageHandler.playerTransform.GetComponent<PlayerHandler>().SetVulcanLevel(3);
				HitShip();
				play.Do("wait 0.1");
				// One hit from vulcan level 3 costs 20 shield and one vulcan level.
				Assert.Equal(80, PlayerHandler.shieldLife);
				Assert.Equal(2, PlayerHandler.vulcanLevel);
				// With 20 shield left, the next hit empties it, so the second hit ends the game
				// and takes vulcan from 2 to 1.
				PlayerHandler.shieldLife = 20;
				play.Do("wait 2.1");
				HitShip();
				play.Do("wait 1.5");
				Assert.Equal(1, PlayerHandler.vulcanLevel);
				Assert.Equal(LoopHandler.GAME_OVER_STATE, LoopHandler.loopSubState);
				// The game over posts the score to the infinity leaderboard, which was absent
				// after wave 10.
				Assert.Matches(@"\] leaderboard highscores_stage_infinity \d+", play.Output);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		[Fact]
		public void InGameMusicStartsAndPausesAndResumesWithTheGame()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				play.Do("wait 1", "key Return", "wait 2.5");
				AudioSource music = ((AudioManager)Object.FindObjectsOfType(typeof(AudioManager))[0]).ASMusic;
				Assert.Matches(@"\] music Audio/(attacker|black_monk)_full_loop", play.Output);
				Assert.True(music.isPlaying);
				Assert.Contains("] sound Audio/SFX/player_vulcan_au", play.Output);
				// Only the log written after this mark is searched, so lines from before the pause
				// cannot satisfy the pause assertions.
				int mark = play.Output.Length;
				play.Do("key P", "wait 0.5");
				string paused = play.Output.Substring(mark);
				Assert.Contains("] sound Audio/SFX/uiPause", paused);
				Assert.Contains("] music pause", paused);
				Assert.False(music.isPlaying);
				mark = play.Output.Length;
				// On resume, a track starts again at full volume and the ship's vulcan sound
				// returns, showing firing has resumed.
				play.Do("key P", "wait 0.7");
				string resumed = play.Output.Substring(mark);
				Assert.Matches(@"\] music Audio/(attacker|black_monk)_full_loop", resumed);
				Assert.True(music.isPlaying);
				Assert.Equal(1f, music.volume);
				Assert.Contains("] sound Audio/SFX/player_vulcan_au", resumed);
			}
		}

		[Theory]
		[InlineData("ENEMY_HIT", "enemy_hit_au", 2, 3)]
		[InlineData("ENEMY_EXPLOSION", "enemy_explosion_au", 5, 7)]
		[InlineData("PLAYER_VULCAN", "player_vulcan_au", 1, 2)]
		[InlineData("NUCLEAR_BLAST_REACTION", "nuclear_blast_reaction_au", 14, 16)]
		[InlineData("PIERCING_LASER", "piercing_laser_au", 14, 16)]
		public void ARepeatWithinItsLimitIsDropped(string effect, string clip, int framesWithin, int framesAfter)
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				// In game, before the ship fires or any enemy comes.
				play.Do("wait 1", "key Return", "wait 0.5");
				// The effect's number is read from the public static field named in the case.
				int fx = (int)typeof(AudioManager).GetField(effect).GetValue(null);
				int mark = play.Output.Length;
				// Two calls in the same frame and a third after framesWithin frames log the clip
				// once; after framesAfter frames in all, a fourth is logged. For ENEMY_HIT the
				// third comes at 2 frames and is dropped, and the fourth at 3 frames plays, giving
				// 2 matches.
				AudioManager.PlaySoundFX(fx);
				AudioManager.PlaySoundFX(fx);
				play.Do("wait " + (framesWithin * Host.STEP).ToString(CultureInfo.InvariantCulture));
				AudioManager.PlaySoundFX(fx);
				Assert.Single(Regex.Matches(play.Output.Substring(mark), "sound Audio/SFX/" + clip));
				play.Do("wait " + ((framesAfter - framesWithin) * Host.STEP).ToString(CultureInfo.InvariantCulture));
				AudioManager.PlaySoundFX(fx);
				Assert.Equal(2, Regex.Matches(play.Output.Substring(mark), "sound Audio/SFX/" + clip).Count);
			}
		}

		[Theory]
		[InlineData(1024, 768, "SCREEN_AR_4_3", 9700f, 33f, 256f)]
		[InlineData(1440, 960, "SCREEN_AR_3_2", 10200f, 30f, 340f)]
		[InlineData(1280, 800, "SCREEN_AR_16_10", 10285f, 24f, 320f)]
		[InlineData(800, 480, "SCREEN_AR_5_3", 10715f, 24f, 266.67f)]
		[InlineData(1024, 600, "SCREEN_AR_5_3_B", 10970f, 24f, 340f)]
		[InlineData(1280, 720, "SCREEN_AR_16_9", 11445f, 20f, 340f)]
		public void TheScreenRatioSetsBackgroundsCameraTravelAndJoysticks(int width, int height, string ratio, float universeScale, float cameraTravel, float joystickWidth)
		{
			// The ship holds full left for 3 seconds to reach its x limit, so the camera position
			// shows how far this ratio lets it travel.
			using (var play = new Play(Play.Prefs("howToOn=0"), "--screen", width + "x" + height))
			{
				// The ship flies to its limit at screen-left, the camera following it.
				play.Do("wait 1", "key Return", "axis Horizontal -1", "wait 3");
				// The chosen ratio constant, background scale, camera travel and joystick width
				// must all match the same row.
				Assert.Equal((float)typeof(LoopHandler).GetField(ratio).GetValue(null), LoopHandler.deviceScreenAR);
				Assert.Equal(universeScale, Play.Stage.bgStaticUniverseRenderer.transform.localScale.x, 2);
				Assert.Equal(PlayerHandler.PLAYER_X_LIMIT, StageHandler.playerTransform.position.x, 2);
				Assert.Equal(cameraTravel, Camera.main.transform.position.x, 2);
				foreach (Joystick stick in Object.FindObjectsOfType(typeof(Joystick)))
					Assert.Equal(joystickWidth, stick.GetComponent<GUITexture>().pixelInset.width, 2);
			}
		}

		/// <summary>
		/// A window between the ratios takes the nearest one; off its exact ratio, 3:2 and 4:3
		/// backgrounds only grow, the others scale both ways, and the camera travel scales with it.
		/// </summary>
		[Theory]
		[InlineData(1400, 960, "SCREEN_AR_3_2", 10200f)]
		[InlineData(1470, 960, "SCREEN_AR_3_2", 10412.5f)]
		[InlineData(1260, 720, "SCREEN_AR_16_9", 11266.17f)]
		public void AWindowOffItsRatioScalesTheBackgroundsByItsBranch(int width, int height, string ratio, float universeScale)
		{
			using (var play = new Play(Play.Prefs("howToOn=0"), "--screen", width + "x" + height))
			{
				// 1400x960 (about 1.458) lies below 3:2, so the background keeps 10200; 1470x960
				// (1.53125) lies above it and grows to 10200 × 1.53125 / 1.5 = 10412.5; 1260x720
				// (1.75) lies below 16:9 and shrinks to 11445 × 1.75 / 1.7778 ≈ 11266.17.
				play.Do("wait 0.1");
				Assert.Equal((float)typeof(LoopHandler).GetField(ratio).GetValue(null), LoopHandler.deviceScreenAR);
				Assert.Equal(universeScale, Play.Stage.bgStaticUniverseRenderer.transform.localScale.x, 1);
			}
		}

		[Fact]
		public void TheNebulaWavesTheColoursChangeBetweenWavesAndTheVortexFadesInAndOut()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				play.Do("wait 1", "key Return", "wait 1");
				StageHandler stage = Play.Stage;
				Mesh nebula = stage.bgNebulaPlaneRenderer.GetComponent<MeshFilter>().mesh;
				Material universe = stage.bgStaticUniverseRenderer.material;
				Material vortex = stage.bgVortexCylinderRenderer.material;
				// Within 0.1 seconds, vertex 9 of the nebula mesh moves in z while its x stays at
				// 1/7 − 0.5.
				float z = nebula.vertices[9].z;
				play.Do("wait 0.1");
				Assert.NotEqual(z, nebula.vertices[9].z);
				Assert.Equal(1f / 7f - 0.5f, nebula.vertices[9].x, 4);

				// The first wave is configured and the vortex fades in.
				play.Do("wait 3.4");
				Assert.True(stage.bgVortexCylinderRenderer.gameObject.active);
				// Once the first wave is configured, the vortex is shown with an alpha still
				// partway up its fade.
				Assert.InRange(vortex.color.a, 0.01f, 0.2f);
				// Two waves that bring nothing: the colour drawn at the stage start is reached and kept.
				EndWave(play);
				EndWave(play);
				Assert.Equal(3, StageHandler.currentWave);
				Assert.Equal(0.235f, vortex.color.a);
				Color kept = universe.color;
				Assert.Equal(stage.staticUniverseCurrentColor, kept);
				Assert.NotEqual(new Color(0.8f, 0.8f, 0.8f, 1f), kept);
				// The third wave ends: another colour, and the vortex fades out after its hold.
				stage.enemyGeneratorScript.totalEnemyNeeded = 0;
				play.Do("wait 1");
				Assert.NotEqual(kept, stage.staticUniverseNewColor);
				Assert.NotEqual(kept, universe.color);
				play.Do("wait 6");
				Assert.Equal(stage.staticUniverseNewColor, universe.color);
				Assert.False(stage.bgVortexCylinderRenderer.gameObject.active);
				Assert.Equal(0f, vortex.color.a);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		/// <summary>The running wave, before any of its enemies came, ends; the next one is configured.</summary>
		static void EndWave(Play play)
		{
			Assert.Equal(0, EnemyGenerator.currentLiveEnemyCount);
			Play.Stage.enemyGeneratorScript.totalEnemyNeeded = 0;
			// Four seconds let the wave end and the next one be configured; the wave-up flag and
			// text state then show the sequence has finished.
			play.Do("wait 4");
			Assert.False(LoopHandler.needWaveUpState);
			Assert.Equal(WaveUpTextHandler.NONE, Play.Stage.waveUpTextScript.state);
		}
	}
}
