/*
 * Checks how StageHandler turns damage suffered over counted waves into a letter rank, and when a
 * wave ends a stage. Each case builds a handler through Stage, feeds damage into UpdateStageStats,
 * then reads GetTotalRankToString or IsStageFinalWave.
 */
using Xunit;

namespace Game.Tests
{
	public class StageRankTests
	{
		static StageHandler Stage(int mode, int startWave, int currentWave)
		{
			// StageHandler keeps mode, waves and totals in static fields, so each case resets
			// shared state first; otherwise values left by an earlier test would change the rank.
			GameState.Fresh();
			StageHandler.stageMode = mode;
			StageHandler.stageStartWave = startWave;
			StageHandler.currentWave = currentWave;
			return new StageHandler();
		}

		[Theory]
		// stage 1 (offset 1), 10 waves cleared: A up to 160, B 260, C 410, D 610, E 860
		[InlineData(1, 160, "A")]
		[InlineData(1, 161, "B")]
		[InlineData(1, 260, "B")]
		[InlineData(1, 410, "C")]
		[InlineData(1, 610, "D")]
		[InlineData(1, 860, "E")]
		[InlineData(1, 861, "F")]
		// stage 5 (offset 29) allows more damage for the same rank
		[InlineData(41, 440, "A")]
		[InlineData(41, 441, "B")]
		public void ClearedStageRankFollowsDamagePerWave(int startWave, int damage, string rank)
		{
			// A current wave of start + 10 stands for ten cleared waves, so 160 damage is 16 per
			// wave at stage 1, and 440 is 44 per wave at stage 5.
			StageHandler stage = Stage(StageHandler.STAGE_STANDARD_MODE, startWave, startWave + 10);
			StageHandler.stageCurrentDamageSuffered = damage;
			ScoreHandler.currentScore = 500;
			stage.UpdateStageStats(false);
			Assert.Equal(rank, stage.GetTotalRankToString());
			Assert.Equal(500, StageHandler.stageTotalScore);
			Assert.Equal(damage, StageHandler.stageTotalDamageSuffered);
		}

		[Fact]
		public void GameOverCountsTheWaveInProgress()
		{
			// Wave 3 in progress: 3 waves count on game over, 2 after a cleared wave.
			StageHandler stage = Stage(StageHandler.STAGE_STANDARD_MODE, 1, 3);
			// On game over, 48 over 3 waves is 16 per wave, an A; after a cleared wave, 48 over 2
			// waves is 24 per wave, which falls in B.
			StageHandler.stageCurrentDamageSuffered = 48;
			stage.UpdateStageStats(true);
			Assert.Equal("A", stage.GetTotalRankToString());
			// The total is cleared so the second call starts from zero, as the first did.
			StageHandler.stageTotalDamageSuffered = 0;
			stage.UpdateStageStats(false);
			Assert.Equal("B", stage.GetTotalRankToString());
		}

		[Fact]
		public void InfinityWavesPastAHundredCountFromTheLastHundred()
		{
			// Wave 117 just cleared in infinity mode: 16 waves count, start wave 1 gives offset 1.
			StageHandler stage = Stage(StageHandler.STAGE_INFINITY_MODE, 1, 117);
			// 256 over 16 waves is 16 per wave, exactly the A limit at offset 1.
			StageHandler.stageCurrentDamageSuffered = 16 * 16;
			stage.UpdateStageStats(false);
			Assert.Equal("A", stage.GetTotalRankToString());
			Assert.False(stage.IsStageFinalWave());
		}

		[Fact]
		public void NoRankBeforeAnyStatsAreTaken()
		{
			Assert.Equal("", Stage(StageHandler.STAGE_STANDARD_MODE, 1, 1).GetTotalRankToString());
		}

		[Theory]
		[InlineData(11, true)]
		[InlineData(21, true)]
		[InlineData(51, true)]
		[InlineData(10, false)]
		[InlineData(12, false)]
		public void StandardStageEndsAfterEachTenthWave(int currentWave, bool final)
		{
			// With start wave 1, waves 11, 21 and 51 are final, while 10 and 12 are not.
			Assert.Equal(final, Stage(StageHandler.STAGE_STANDARD_MODE, 1, currentWave).IsStageFinalWave());
		}

		[Fact]
		public void InfinityModeHasNoFinalWave()
		{
			Assert.False(Stage(StageHandler.STAGE_INFINITY_MODE, 1, 11).IsStageFinalWave());
		}
	}
}
