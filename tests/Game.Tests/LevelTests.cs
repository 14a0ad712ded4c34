/*
 * Starts the game through Play and checks two things about startup. Both levels load with no error
 * lines and every enabled behaviour has been woken. Each enemy and bonus prefab the generators
 * hold can also be copied into a running stage and run half a second without errors.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
	public class LevelTests
	{
		[Fact]
		public void BothLevelsLoadAndEverySceneObjectWakes()
		{
			using (var play = new Play())
			{
				play.Do("wait 1", "status");
				Assert.Contains("] level 0", play.Output);
				Assert.Contains("] level 1", play.Output);
				Assert.Contains("] status state=", play.Output);
				Assert.True(play.Errors == "", play.Errors);
				Assert.NotNull(Camera.main);
				// The engine's private "awoken" flag on Component is read by reflection; a
				// disabled behaviour passes without it.
				foreach (MonoBehaviour m in Object.FindObjectsOfType(typeof(MonoBehaviour)))
					Assert.True(m.enabled == false || typeof(Component).GetField("awoken", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m).Equals(true), m.name);
			}
		}

		[Fact]
		public void EveryEnemyAndBonusPrefabStartsWithoutError()
		{
			using (var play = new Play())
			{
				// A stage in play, its hints dismissed, as the generators see it when they spawn.
				play.Stage1();
				Assert.Equal(StageHandler.UPDATING, StageHandler.stageState);
				var stage = Play.Stage;
				// The ants' shared path is set before any copy is made, so an ant copy has three
				// points to follow.
				EnemyGenerator.currentAntsPath = new Vector3[] { new Vector3(60f, 80f, -85f), new Vector3(0f, 40f, -85f), new Vector3(-60f, 80f, -85f) };
				int made = 0;
				foreach (object generator in new object[] { stage.enemyGeneratorScript, stage.bonusGeneratorScript })
				{
					foreach (FieldInfo f in generator.GetType().GetFields())
					{
						var prefab = f.GetValue(generator) as Transform;
						// Only fields named "...Prefab" that hold a Transform are copied and
						// counted; any other field is skipped.
						if (!f.Name.EndsWith("Prefab") || prefab == null) continue;
						var copy = (Transform)Object.Instantiate(prefab, new Vector3(0f, 60f, -85f), Quaternion.identity);
						copy.parent = stage.transform;
						foreach (MonoBehaviour m in copy.GetComponentsInChildren(typeof(MonoBehaviour)))
						{
							// These copies are made here rather than by a generator, so any
							// behaviour with a public enemyGeneratorScript field gets the stage's
							// enemy generator set by hand.
							FieldInfo generatorField = m.GetType().GetField("enemyGeneratorScript");
							if (generatorField != null) generatorField.SetValue(m, stage.enemyGeneratorScript);
						}
						made++;
					}
				}
				play.Do("wait 0.5");
				// Counts the prefab fields found across both generators; adding or removing one
				// changes this number.
				Assert.Equal(25, made);
				Assert.True(play.Errors == "", play.Errors);
			}
		}
	}
}
