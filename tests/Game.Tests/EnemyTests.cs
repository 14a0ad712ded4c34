using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Game.Tests
{
	/// <summary>The enemies, hitting them and scoring, and the ship taking damage, in stage 1 as the example plays it.</summary>
	public class EnemyTests
	{
		/// <summary>Starts stage 1 and has it bring that wave first: the wave is configured once the start texts are done.</summary>
		static void StartStage(Play play, int wave)
		{
			play.Do("wait 1", "key Return", "wait 2");
			Assert.Equal(StageHandler.WAITING, StageHandler.stageState);
			StageHandler.currentWave = wave;
		}

		static object Get(object o, string field)
		{
			return o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static).GetValue(o);
		}

		static void Set(object o, string field, object value)
		{
			o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, value);
		}

		static int Constant(Type kind, string name) { return (int)kind.GetField(name).GetValue(null); }

		/// <summary>Runs frame by frame, calling step before each, until done or the time is up; false if the time ran out.</summary>
		static bool Until(Play play, float seconds, Func<bool> done, Action step = null)
		{
			for (float end = Time.time + seconds; Time.time < end; )
			{
				if (done()) return true;
				if (step != null) step();
				play.Do("wait " + Host.STEP.ToString("R", CultureInfo.InvariantCulture));
			}
			return done();
		}

		static MonoBehaviour FirstLive(Type kind)
		{
			foreach (MonoBehaviour m in Object.FindObjectsOfType(kind))
				if ((int)Get(m, "state") == Constant(kind, "LIVE")) return m;
			return null;
		}

		/// <summary>The game time as the output prints it before each line.</summary>
		static string Now() { return "[" + Time.time.ToString("F2", CultureInfo.InvariantCulture) + "]"; }

		static PlayerHandler Ship() { return (PlayerHandler)StageHandler.playerTransform.GetComponent(typeof(PlayerHandler)); }

		/// <summary>Keeps the ship under the target, or that far aside towards the middle, as a player chasing it would.</summary>
		static void Chase(Component target, float aside)
		{
			if (StageHandler.playerTransform == null || !target) return;
			Vector3 p = StageHandler.playerTransform.position;
			float x = target.transform.position.x;
			p.x = Mathf.Clamp(x > 0f ? x - aside : x + aside, -PlayerHandler.PLAYER_X_LIMIT, PlayerHandler.PLAYER_X_LIMIT);
			StageHandler.playerTransform.position = p;
		}

		/// <summary>Records what touches the ship, with the shield it cost and the game time as the output prints it.</summary>
		public class HitLog : MonoBehaviour
		{
			public readonly List<string> hits = new List<string>();
			int shield;

			void Update() { shield = PlayerHandler.shieldLife; }

			// The ship's PlayerHandler, added before, has taken the contact already.
			void OnTriggerEnter(Collider other)
			{
				hits.Add(Now() + " " + other.gameObject.name + " -" + (shield - PlayerHandler.shieldLife));
				shield = PlayerHandler.shieldLife;
			}
		}

		[Theory]
		[InlineData(typeof(StellarFlea), 1)]
		[InlineData(typeof(LightingSliver), 13)]
		[InlineData(typeof(NebulaBeetle), 5)]
		[InlineData(typeof(AntiMatterFlower), 2)]
		[InlineData(typeof(GravityBall), 7)]
		[InlineData(typeof(EnergyDevourer), 10)]
		[InlineData(typeof(EnergyDevourerChild), 10)]
		[InlineData(typeof(CosmicRaider), 6)]
		[InlineData(typeof(AtomicAnt), 21)]
		[InlineData(typeof(AngelOfDeath), 32)]
		[InlineData(typeof(CelestialIntruder), 28)]
		[InlineData(typeof(InfernalSpectre), 33)]
		[InlineData(typeof(DarkMatterBrick), 9)]
		public void EachEnemyKindComesMovesAndDiesToShots(Type kind, int wave)
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				StartStage(play, wave);
				MonoBehaviour enemy = null;
				Assert.True(Until(play, 25f, () => (enemy = FirstLive(kind)) != null), kind.Name + " never came");
				Assert.Contains("] spawn enemy" + kind.Name + "Prefab", play.Output);
				// A live enemy has left its born tag for the untagged state.
				Assert.Equal("Untagged", enemy.tag);
				// The ship's shield is kept full: the enemy is under test here, not the ship.
				Action shieldUp = () => PlayerHandler.shieldLife = 100;
				Vector3 start = enemy.transform.position;
				float moved = 0f, scoreBefore = 0f, scoreAfter = 0f;
				Assert.True(Until(play, 15f, () => (moved = (enemy.transform.position - start).magnitude) > 1f, shieldUp), kind.Name + " never moved");
				// Then the ship chases it with its vulcan at level 10. The flower, the devourer and the brick only take weapon
				// damage: for them the ship keeps aside and sends an omega wave, as its bonus does, once they are in its reach.
				Ship().SetVulcanLevel(10);
				bool weaponOnly = kind == typeof(AntiMatterFlower) || kind == typeof(EnergyDevourer) || kind == typeof(DarkMatterBrick);
				bool sent = false;
				Assert.True(Until(play, 20f, () => (int)Get(enemy, "state") == Constant(kind, "DEAD"), () =>
				{
					shieldUp();
					Chase(enemy, weaponOnly ? 30f : 0f);
					if (weaponOnly && !sent && (enemy.transform.position - StageHandler.playerTransform.position).magnitude < 90f)
					{
						sent = true;
						Transform omega = (Transform)Object.Instantiate(Ship().omegaWavePrefab, StageHandler.playerTransform.position, Quaternion.identity);
						omega.parent = StageHandler.playerTransform.parent;
					}
					scoreBefore = ScoreHandler.currentScore;
				}), kind.Name + " never died");
				scoreAfter = ScoreHandler.currentScore;
				Assert.True(Math.Abs(enemy.transform.position.y) < StageHandler.AREA_Y_LIMIT, kind.Name + " left the area");
				Assert.True(scoreAfter - scoreBefore >= Constant(kind, "ENEMY_SCORE"), kind.Name + " scored " + (scoreAfter - scoreBefore));
				Assert.Contains("] sound Audio/SFX/enemy_explosion_au", play.Output);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		[Theory]
		[InlineData("enemyStellarFleaPrefab(Clone)", 1, 0f)]
		[InlineData("stingPrefab(Clone)", 5, 40f)]
		[InlineData("plasmaBeamPrefab(Clone)", 28, 0f)]
		[InlineData("laserBeamPrefab(Clone)", 15, 40f)]
		public void EnemyBodiesAndShotsCostTheShipTwenty(string hitter, int wave, float shipX)
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				StartStage(play, wave);
				var log = StageHandler.playerTransform.gameObject.AddComponent<HitLog>();
				Vector3 p = StageHandler.playerTransform.position;
				p.x = shipX;
				StageHandler.playerTransform.position = p;
				string hit = null;
				// The shield is filled up again after each hit, so the ship lives on until that hitter comes.
				Assert.True(Until(play, 40f, () => (hit = log.hits.Find(h => h.Contains("] " + hitter) && h.EndsWith(" -20"))) != null,
					() => PlayerHandler.shieldLife = 100), string.Join("\n", log.hits));
				string at = hit.Substring(0, hit.IndexOf(']') + 1);
				Assert.Contains(at + " text textShieldDamagePrefab(Clone) \"-20%\"", play.Output);
				Assert.Contains(at + " text TextShieldLife \"80%\"", play.Output);
				Assert.Contains(at + " sound Audio/SFX/player_hit_au", play.Output);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		[Fact]
		public void TheDefenseLineCostsShieldAndTheShipExplodesAtZero()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				StartStage(play, 1);
				var log = StageHandler.playerTransform.gameObject.AddComponent<HitLog>();
				int before = 0;
				// A flea that gets past the ship crosses the defense line: 5 off the shield and the line flashes.
				Assert.True(Until(play, 20f, () => PlayerHandler.shieldLife == before - 5 && log.hits.TrueForAll(h => !h.StartsWith(Now())),
					() => before = PlayerHandler.shieldLife));
				Assert.Equal(ShieldDefenseLineHandler.DAMAGE_ANIM, ShieldDefenseLineHandler.animState);
				string at = Now();
				Assert.Contains(at + " text textShieldDamagePrefab(Clone) \"-5%\"", play.Output);
				Assert.Contains(at + " sound Audio/SFX/barrier_hit_au", play.Output);
				// Held at 20, the next flea on the ship takes the shield to 0: it explodes.
				Assert.True(Until(play, 20f, () => PlayerHandler.shieldLife == 0, () => PlayerHandler.shieldLife = 20));
				at = Now();
				Assert.Contains(at + " sound Audio/SFX/player_explosion_au", play.Output);
				Assert.DoesNotContain(at + " sound Audio/SFX/player_hit_au", play.Output);
				Assert.Equal(PlayerHandler.DEAD, PlayerHandler.state);
				Assert.Contains(at + " enemyStellarFleaPrefab(Clone) -20", log.hits);
				play.Do("wait 2");
				Assert.True(StageHandler.playerTransform == null);
				Assert.Contains("] text text \"GAME OVER", play.Output);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		[Fact]
		public void AKillAddsItsScoreAndChainsDuringAThetaWave()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				StartStage(play, 1);
				// A flea shot down adds its 3; outside a theta wave no chain and no label.
				Assert.True(Until(play, 20f, () => ScoreHandler.currentScore > 0));
				Assert.Equal(StellarFlea.ENEMY_SCORE, ScoreHandler.currentScore);
				Assert.False(ScoreHandler.textComboTransform.gameObject.active);
				// Three fleas, the ship aside so that its own vulcan misses them, and a shot of level 3 under each in turn. During
				// a theta wave each kill within the chain timer of the last lengthens the chain and counts its score that many
				// times; the label pops up where the enemy died and shows the chain.
				Ship().SetVulcanLevel(3);
				var fleas = new List<MonoBehaviour>();
				Assert.True(Until(play, 10f, () =>
				{
					fleas.Clear();
					foreach (StellarFlea f in Object.FindObjectsOfType(typeof(StellarFlea)))
						if ((int)Get(f, "state") == StellarFlea.LIVE && Math.Abs(f.transform.position.x) < 60f && f.transform.position.y < StageHandler.AREA_MAX_Y_HIT_LIMIT) fleas.Add(f);
					return fleas.Count >= 3;
				}, () => StageHandler.playerTransform.position = new Vector3(PlayerHandler.PLAYER_X_LIMIT, StageHandler.playerTransform.position.y, StageHandler.playerTransform.position.z)));
				PlayerHandler.thetaWaveEnabled = true;
				for (int chain = 1; chain <= 3; chain++)
				{
					float before = ScoreHandler.currentScore;
					Transform flea = fleas[chain - 1].transform;
					((Transform)Object.Instantiate(Ship().vulcanPrefab, flea.position - new Vector3(0f, 15f, 0f), Quaternion.identity)).parent = flea.parent;
					Assert.True(Until(play, 0.5f, () => ScoreHandler.currentScore > before));
					Assert.Equal(before + StellarFlea.ENEMY_SCORE * chain, ScoreHandler.currentScore);
					Assert.True(ScoreHandler.textComboTransform.gameObject.active);
					Vector3 label = ScoreHandler.textComboTransform.position;
					Assert.Contains(Object.FindObjectsOfType(typeof(StellarFlea)), f => (int)Get(f, "state") == StellarFlea.DEAD && ((Component)f).transform.position == label);
					play.Do("wait " + Host.STEP.ToString("R", CultureInfo.InvariantCulture));
					Assert.Contains("] text TextCombo \"x" + chain + "\"", play.Output);
				}
				// With no kill for the chain timer's 0.75 s, the chain is recorded once and ends.
				PlayerHandler.thetaWaveEnabled = false;
				play.Do("wait 1.5");
				Assert.Equal(1, ScoreHandler.maxComboCount);
				Assert.Equal(3, ScoreHandler.maxHitComboCount);
				Assert.Equal(0, ScoreHandler.currentHitComboCount);
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		/// <summary>Fires one shot from just below the enemy and tells what it did to it, as its life and sounds show.</summary>
		static string Shoot(Play play, MonoBehaviour enemy, Transform shotPrefab)
		{
			int life = (int)Get(enemy, "life");
			int from = play.Output.Length;
			((Transform)Object.Instantiate(shotPrefab, enemy.transform.position - new Vector3(0f, 15f, 0f), Quaternion.identity)).parent = enemy.transform.parent;
			play.Do("wait 0.2");
			string heard = play.Output.Substring(from);
			int now = (int)Get(enemy, "life");
			if (now == life && heard.Contains("] sound Audio/SFX/enemy_nullify_au")) return "nullified";
			if (now < life && heard.Contains("] sound Audio/SFX/enemy_hit_au")) return "damaged";
			return "life " + life + " -> " + now + ": " + heard;
		}

		[Theory]
		[InlineData(typeof(AntiMatterFlower), false, "nullified", "damaged")]
		[InlineData(typeof(EnergyDevourer), false, "nullified", "damaged")]
		[InlineData(typeof(DarkMatterBrick), false, "nullified", "damaged")]
		[InlineData(typeof(AngelOfDeath), false, "damaged", "damaged")]
		[InlineData(typeof(AngelOfDeath), true, "nullified", "nullified")]
		[InlineData(typeof(NebulaBeetle), true, "nullified", "nullified")]
		public void AVulcanShotOrAWeaponIsNullifiedOrDamagesByKind(Type kind, bool charging, string vulcan, string weapon)
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				StartStage(play, 1);
				play.Do("wait 3");
				Assert.Equal(StageHandler.UPDATING, StageHandler.stageState);
				// The ship fires up the right edge, out of the way; the enemy is placed as the generator places its own.
				Vector3 p = StageHandler.playerTransform.position;
				p.x = PlayerHandler.PLAYER_X_LIMIT;
				StageHandler.playerTransform.position = p;
				EnemyGenerator generator = Play.Stage.enemyGeneratorScript;
				Transform prefab = null;
				foreach (FieldInfo f in typeof(EnemyGenerator).GetFields())
				{
					var t = f.GetValue(generator) as Transform;
					if (t != null && f.Name.EndsWith("Prefab") && t.GetComponent(kind) != null) prefab = t;
				}
				var copy = (Transform)Object.Instantiate(prefab, new Vector3(-30f, 20f, -85f), Quaternion.identity);
				copy.parent = generator.transform;
				var enemy = (MonoBehaviour)copy.GetComponent(kind);
				if (enemy.GetType().GetField("enemyGeneratorScript") != null) Set(enemy, "enemyGeneratorScript", generator);
				Assert.True(Until(play, 2f, () => (int)Get(enemy, "state") == Constant(kind, "LIVE")));
				// The angel charges its laser, the beetle aims its sting.
				if (charging)
					Assert.True(Until(play, 20f, () => kind == typeof(AngelOfDeath) ? (int)Get(enemy, "enemyAIState") == AngelOfDeath.CHARGING
						: (int)Get(enemy, "enemyShootState") == NebulaBeetle.SS_AIM));
				Assert.Equal(vulcan, Shoot(play, enemy, Ship().vulcanPrefab));
				Assert.Equal(weapon, Shoot(play, enemy, ((DroneHandler)Ship().dronePrefab.GetComponent(typeof(DroneHandler))).vulcanPrefab));
				Assert.True(play.Errors == "", play.Errors);
			}
		}

		[Fact]
		public void ABeetleStingShrugsOffTheVulcanAndDiesToAWeapon()
		{
			using (var play = new Play(Play.Prefs("howToOn=0")))
			{
				StartStage(play, 5);
				NebulaBeetleSting sting = null;
				Assert.True(Until(play, 20f, () => (sting = Array.Find((NebulaBeetleSting[])Object.FindObjectsOfType(typeof(NebulaBeetleSting)),
					s => s.collider != null && s.collider.enabled && s.transform.position.y < 20f)) != null));
				// Each shot comes head-on into the sting's flight, a frame's way ahead of it.
				Func<Transform, Transform> meet = prefab => (Transform)Object.Instantiate(prefab, sting.transform.position + sting.transform.up * 8f,
					Quaternion.FromToRotation(Vector3.up, -sting.transform.up));
				int from = play.Output.Length;
				meet(Ship().vulcanPrefab);
				play.Do("wait 0.1");
				Assert.Contains("] sound Audio/SFX/enemy_nullify_au", play.Output.Substring(from));
				Assert.True(sting.collider != null);
				float score = ScoreHandler.currentScore;
				meet(((DroneHandler)Ship().dronePrefab.GetComponent(typeof(DroneHandler))).vulcanPrefab);
				play.Do("wait 0.1");
				Assert.Equal(score + NebulaBeetleSting.ENEMY_SCORE, ScoreHandler.currentScore);
				Assert.True(sting.collider == null);
				// It fades with its trail and goes.
				Assert.True(Until(play, 2f, () => !sting));
				Assert.True(play.Errors == "", play.Errors);
			}
		}
	}
}
