using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	/// <summary>The ship and the bonuses it picks up, in stage 1 as the example plays it.</summary>
	public class ShipTests
	{
		/// <summary>Starts stage 1 and dismisses the first wave's four hints: the ship is live, nothing paused.</summary>
		static void StartStage(Play play)
		{
			play.Stage1();
			Assert.Equal(StageHandler.UPDATING, StageHandler.stageState);
			Assert.False(LoopHandler.gameInPause);
			Assert.Equal(PlayerHandler.LIVE, PlayerHandler.state);
		}

		/// <summary>A copy of one of BonusGenerator's bonus prefabs on the ship, parented as BonusGenerator does.</summary>
		static void PlaceBonus(string field)
		{
			var stage = Play.Stage;
			var prefab = (Transform)typeof(BonusGenerator).GetField(field).GetValue(stage.bonusGeneratorScript);
			var bonus = (Transform)Object.Instantiate(prefab, StageHandler.playerTransform.position, prefab.rotation);
			bonus.parent = stage.bonusGeneratorScript.transform;
		}

		/// <summary>The shots of the ship's vulcan (layer 9) from now on, each with the game time it was fired.</summary>
		static List<KeyValuePair<float, Transform>> RecordVulcan()
		{
			var shots = new List<KeyValuePair<float, Transform>>();
			Action<GameObject> spawned = Engine.onInstantiate;
			Engine.onInstantiate = go =>
			{
				spawned(go);
				if (go.layer == StageHandler.PLAYER_VULCAN) shots.Add(new KeyValuePair<float, Transform>(Time.time, go.transform));
			};
			return shots;
		}

		/// <summary>Puts an EnemySpy on every enemy spawned from now on.</summary>
		static void WatchEnemies(Play play)
		{
			Action<GameObject> spawned = Engine.onInstantiate;
			Engine.onInstantiate = go =>
			{
				spawned(go);
				foreach (Transform t in go.transform.GetComponentsInChildren(typeof(Transform)))
				{
					int layer = t.gameObject.layer;
					if (layer == StageHandler.ENEMY_DEFAULT || layer == StageHandler.ENEMY_FLEA || layer == StageHandler.ENEMY_BRICK || layer == StageHandler.ENEMY_BALL)
						t.gameObject.AddComponent<EnemySpy>().host = play.host;
				}
			};
		}

		/// <summary>The z angle of the shot, -180..180, 0 straight up.</summary>
		static float Angle(Transform shot)
		{
			float z = shot.eulerAngles.z;
			return z > 180f ? z - 360f : z;
		}

		/// <summary>The angle of the last volley's shots.</summary>
		static float LastAim(List<KeyValuePair<float, Transform>> shots)
		{
			return Angle(shots[shots.Count - 1].Value);
		}

		static void Near(float expected, float actual, float tolerance)
		{
			Assert.True(Math.Abs(expected - actual) <= tolerance, "expected " + expected + ", got " + actual);
		}

		// At 1280x720 both sticks are 340 px wide, 68 px in from their side and 85 px high: the left one spans
		// x 68..408 (centre 238), the right one 872..1212 (centre 1042). A finger at a stick's end gives -1 or 1:
		// the left stick sends the ship to -82 * x, the right one (or the mouse on desktop) turns the shots by
		// atan(x / 0.5). The camera looks from behind (turned 180°), so screen right is world -x.
		[Theory]
		[InlineData("desktop", "axis Horizontal 1", -82f, "axis Horizontal 0", "mouse 1212 40", 63.43f, "mouse up")]
		[InlineData("desktop", "axis Horizontal -1", 82f, "axis Horizontal 0", "mouse 872 40", -63.43f, "mouse up")]
		[InlineData("touch", "touch 68 40", 82f, "touch up", "touch 1200 40", 61.71f, "touch up")]
		[InlineData("touch", "touch 300 40", -29.91f, "touch up", "touch 900 40", -59.09f, "touch up")]
		public void ShipMovesWithinItsLimitAndTheShotsFollowTheAim(string platform, string move, float x, string stop, string aim, float angle, string release)
		{
			using (var play = new Play(Play.Prefs(), "--platform", platform))
			{
				StartStage(play);
				List<KeyValuePair<float, Transform>> shots = RecordVulcan();
				play.Do(move, "wait 1.5");
				Near(x, StageHandler.playerTransform.position.x, 0.5f);
				Near(0f, LastAim(shots), 0.1f);
				play.Do(stop, "wait 0.5");
				float stopped = StageHandler.playerTransform.position.x;
				Assert.InRange(stopped, -PlayerHandler.PLAYER_X_LIMIT, PlayerHandler.PLAYER_X_LIMIT);
				play.Do(aim, "wait 0.5");
				Near(angle, LastAim(shots), 0.1f);
				Assert.Equal(stopped, StageHandler.playerTransform.position.x);
				play.Do(release, "wait 0.5");
				Near(0f, LastAim(shots), 0.1f);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		[Fact]
		public void VulcanFiresFasterAndInMoreStreamsWithItsLevel()
		{
			using (var play = new Play())
			{
				StartStage(play);
				List<KeyValuePair<float, Transform>> shots = RecordVulcan();
				// level: frames between volleys at 30 fps (TTL 0.15, 0.12, 0.09 s), shots a volley
				var expected = new Dictionary<int, int[]> { { 1, new[] { 5, 1 } }, { 3, new[] { 4, 1 } }, { 4, new[] { 4, 2 } }, { 6, new[] { 3, 2 } }, { 8, new[] { 3, 3 } }, { 10, new[] { 3, 4 } } };
				for (int level = 1; level <= 10; level++)
				{
					if (level > 1)
					{
						PlaceBonus("bonusVulcanUpPrefab");
						play.Do("wait 0.1");
					}
					Assert.Equal(level, PlayerHandler.vulcanLevel);
					if (!expected.ContainsKey(level)) continue;
					shots.Clear();
					play.Do("wait 1");
					var volleys = new SortedDictionary<float, int>();
					foreach (var shot in shots) volleys[shot.Key] = volleys.ContainsKey(shot.Key) ? volleys[shot.Key] + 1 : 1;
					var times = new List<float>(volleys.Keys);
					Assert.True(times.Count >= 3, "level " + level);
					for (int i = 1; i < times.Count; i++) Assert.Equal(expected[level][0], (int)Math.Round((times[i] - times[i - 1]) * 30f));
					foreach (int n in volleys.Values) Assert.Equal(expected[level][1], n);
				}
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		// Each bonus is placed on the ship 1 s into the first wave; what must be seen follows within the given time.
		// EnemySpy reports "E takes D from W" when a contact or the piercing laser lowers an enemy's life.
		[Theory]
		[InlineData("bonusVulcanUpPrefab", 0.2, "vulcan=2 ")]
		[InlineData("bonusShieldUpPrefab", 0.2, "TextShieldLife \"70%\"")]
		[InlineData("bonusPointsUpPrefab", 0.2, "score=1000/")]
		[InlineData("bonusSonicBoomPrefab", 7, "takes 1 from sonicBoomPrefab(Clone)")]
		[InlineData("bonusNuclearBlastPrefab", 7, "takes 2 from chainExplosionPrefab(Clone)")]
		[InlineData("bonusSeekerMisslePrefab", 7, "takes 3 from seekerMisslePrefab(Clone)")]
		[InlineData("bonusPiercingLaserPrefab", 14, "takes 3 from the piercing laser")]
		[InlineData("bonusElectricRadiancePrefab", 14, "takes 12 from electricRadiancePrefab(Clone)")]
		[InlineData("bonusOmegaWavePrefab", 3, "takes 50 from omegaWavePrefab(Clone)")]
		[InlineData("bonusThetaWavePrefab", 10, "TextCombo \"x2\"")]
		[InlineData("bonusDeltaWavePrefab", 5, "takes 40 from playerPrefab(Clone)")]
		[InlineData("bonusDroneUpPrefab", 8, "takes 3 from vulcanPrefab(Clone) aimed")]
		public void BonusDoesWhatPlayerHandlerSays(string bonus, double seconds, string mustSee)
		{
			using (var play = new Play())
			{
				WatchEnemies(play);
				StartStage(play);
				play.Do("wait 1");
				// A damaged ship, so that the shield's +10 shows.
				if (bonus == "bonusShieldUpPrefab") PlayerHandler.shieldLife = 60;
				// Streams that down fleas within the chain timer of each other.
				if (bonus == "bonusThetaWavePrefab") ((PlayerHandler)StageHandler.playerTransform.GetComponent(typeof(PlayerHandler))).SetVulcanLevel(10);
				PlaceBonus(bonus);
				play.Do("wait " + seconds.ToString(CultureInfo.InvariantCulture), "status");
				Assert.True(play.Output.Contains(mustSee), play.Output.Replace("sound Audio/SFX/player_vulcan_au", ""));
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		// At a steady 60 frames a second a missile this narrow reaches its full width in its first frame, before its 0.02 s
		// birth timer: it goes live all the same, with its seeker searching.
		[Fact]
		public void ANarrowSeekerMissileSearchesAtSixtyFramesASecond()
		{
			using (var play = new Play())
			{
				StartStage(play);
				Transform prefab = ((PlayerHandler)StageHandler.playerTransform.GetComponent(typeof(PlayerHandler))).seekerMisslePrefab;
				prefab.localScale = new Vector3(30f, prefab.localScale.y, prefab.localScale.z);
				PlaceBonus("bonusSeekerMisslePrefab");
				FieldInfo state = typeof(SeekerMissleHandler).GetField("state", BindingFlags.Instance | BindingFlags.NonPublic);
				int seen = 0, live = (int)typeof(SeekerMissleHandler).GetField("LIVE", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
				for (int frame = 0; frame < 90; frame++)
				{
					Engine.Step(1f / 60f);
					foreach (SeekerMissleHandler m in Object.FindObjectsOfType(typeof(SeekerMissleHandler)))
					{
						if ((int)state.GetValue(m) != live) continue;
						seen++;
						Assert.NotEqual(SeekerHandler.DISABLED, m.seekerScript.state);
					}
				}
				Assert.True(seen > 0);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		// With the extra content locked (LoopHandler.isContent1Unlocked stays false) the vulcan stops at level 10 and
		// the drones at 4, however many more are picked up.
		[Theory]
		[InlineData("bonusVulcanUpPrefab", 11)]
		[InlineData("bonusDroneUpPrefab", 6)]
		public void PickupsStopAtTheLockedContentCap(string bonus, int pickups)
		{
			using (var play = new Play())
			{
				StartStage(play);
				for (int i = 0; i < pickups; i++)
				{
					PlaceBonus(bonus);
					play.Do("wait 0.1");
				}
				Assert.False(LoopHandler.isContent1Unlocked);
				if (bonus == "bonusVulcanUpPrefab")
					Assert.Equal(10, PlayerHandler.vulcanLevel);
				else
				{
					Assert.Equal(4, PlayerHandler.droneNumber);
					Assert.Equal(4, Object.FindObjectsOfType(typeof(DroneHandler)).Length);
				}
				Assert.True(play.Errors == "", play.Errors);
			}
		}
	}

	/// <summary>
	/// Rides on an enemy and prints, through the host, each drop of its life: "E takes D from W" for a contact
	/// (W's name, "aimed" when W flies turned), "E takes D from the piercing laser" for a drop in its own Update
	/// while it is the laser's target. It comes after the enemy's script, so it sees the life that script left.
	/// </summary>
	public class EnemySpy : MonoBehaviour
	{
		public Host host;
		MonoBehaviour enemy;
		FieldInfo lifeField;
		int life;

		int Life()
		{
			if (lifeField == null)
			{
				foreach (MonoBehaviour m in gameObject.GetComponents<MonoBehaviour>())
				{
					if (m == this) continue;
					FieldInfo f = m.GetType().GetField("life", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
					if (f != null && f.FieldType == typeof(int)) { enemy = m; lifeField = f; }
				}
				if (lifeField == null) return 0;
				life = (int)lifeField.GetValue(enemy);
			}
			return (int)lifeField.GetValue(enemy);
		}

		void Update()
		{
			int now = Life();
			if (now < life) host.Print(name + " takes " + (life - now) + " from " + (PlayerHandler.piercingLaserTarget == transform ? "the piercing laser" : "?"));
			life = now;
		}

		void OnTriggerEnter(Collider other)
		{
			int now = Life();
			float z = other.transform.eulerAngles.z;
			if (now < life) host.Print(name + " takes " + (life - now) + " from " + other.name + (z > 1f && z < 359f ? " aimed" : ""));
			life = now;
		}
	}
}
