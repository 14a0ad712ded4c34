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
				foreach (MonoBehaviour m in Object.FindObjectsOfType(typeof(MonoBehaviour)))
					Assert.True(m.enabled == false || typeof(Component).GetField("awoken", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m).Equals(true), m.name);
			}
		}

		[Fact]
		public void EveryEnemyAndBonusPrefabStartsWithoutError()
		{
			using (var play = new Play())
			{
				play.Do("wait 0.1");
				var stage = (StageHandler)Object.FindObjectsOfType(typeof(StageHandler))[0];
				int made = 0;
				foreach (object generator in new object[] { stage.enemyGeneratorScript, stage.bonusGeneratorScript })
				{
					foreach (FieldInfo f in generator.GetType().GetFields())
					{
						var prefab = f.GetValue(generator) as Transform;
						if (!f.Name.EndsWith("Prefab") || prefab == null) continue;
						var copy = (Transform)Object.Instantiate(prefab, new Vector3(0f, 60f, -85f), Quaternion.identity);
						copy.parent = stage.transform;
						made++;
					}
				}
				play.Do("wait 0.5");
				Assert.Equal(25, made);
				Assert.True(play.Errors == "", play.Errors);
			}
		}
	}
}
