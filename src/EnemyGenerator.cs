/*
 * Spawns the enemies of each wave on a separate timer for each enemy type. Counts, spawn
 * frequencies, level odds and allowed spawn points all come from the static fields of
 * WaveConfigurator. Init allocates the shared static tables and calls WaveUp. WaveUp copies the
 * wave's per-type totals into totalEnemyNeeded and currentLiveEnemyList, frees every B point and,
 * when the wave has ants, builds currentAntsPath out of the A and B point arrays. Update then runs
 * each frame: it adds the clamped frame time to each type's timer and, once a timer passes its
 * frequency, instantiates prefabs as children of this object and sets their level. Clear resets
 * the counters, timers and tables.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;
[Serializable]
public class EnemyGenerator : MonoBehaviour
{
	[NonSerialized]
	public static int ENEMY_FLEA;
	/// <summary>
	/// Spawn positions that share their index with WaveConfigurator.GENERATION_POINTS_A and
	/// DISPERSION_FACTORS_A. Update reads indices 0 to GENERATION_POINTS_COUNT_A - 1. The spectre
	/// spawns use the fixed indices 2, 4 and 6, and the ant paths use 0, 2, 4 and 8.
	/// </summary>
	public Vector3[] generationPointsA;
	/// <summary>
	/// Second set of spawn positions, matched by index to WaveConfigurator.GENERATION_POINTS_B and
	/// to usedGenerationPointsB. WaveUp also strings fixed indices of this array, from 0 to 19,
	/// into the ant paths, so it must hold at least twenty entries.
	/// </summary>
	public Vector3[] generationPointsB;
	[NonSerialized]
	public static int currentLiveEnemyCount;
	[NonSerialized]
	public static int[] currentLiveEnemyList;
	[NonSerialized]
	public static Transform[] usedGenerationPointsB;
	[NonSerialized]
	public static Vector3[] currentAntsPath;
	/// <summary>
	/// Enemies of the wave still to be spawned. WaveUp sets it to the sum of every type's total.
	/// Each counted spawn takes one off, or two for a spectre pair. A type whose spawn condition
	/// fails has its whole remaining total subtracted in one step.
	/// </summary>
	public int totalEnemyNeeded;
	/// <summary>
	/// Seconds accumulated toward the next spawn of each type. Each is compared against the
	/// matching WaveConfigurator _GEN_FREQUENCY, and WaveUp and Clear reset all of them to 0.
	/// </summary>
	private float enemyFleaGenTimer;
	private float enemySliverGenTimer;
	private float enemyBeetleGenTimer;
	private float enemyFlowerGenTimer;
	private float enemyBallGenTimer;
	private float enemyDevourerGenTimer;
	private float enemyDevourerChildGenTimer;
	private float enemyRaiderGenTimer;
	private float enemyAntGenTimer;
	private float enemyAngelGenTimer;
	private float enemyTerrorGenTimer;
	private float enemyImpGenTimer;
	private float enemyIntruderGenTimer;
	private float enemySpectreGenTimer;
	private float enemySlimeGenTimer;
	private float enemySnakeGenTimer;
	private float enemyEyeGenTimer;
	private float enemyBrickGenTimer;
	private float enemyHoleGenTimer;
	/// <summary>
	/// Set in Awake. Every spawned enemy is parented to it, so the enemies of a wave sit under this
	/// object in the hierarchy.
	/// </summary>
	private Transform objectTransform;
	/// <summary>
	/// Prefabs that Update instantiates. Each must carry the component of its type, on a child for
	/// the ant and the intruder, because Update casts the looked-up component and writes its level
	/// without a null check.
	/// </summary>
	public Transform enemyStellarFleaPrefab;
	public Transform enemyLightingSliverPrefab;
	public Transform enemyNebulaBeetlePrefab;
	public Transform enemyAntiMatterFlowerPrefab;
	public Transform enemyGravityBallPrefab;
	public Transform enemyEnergyDevourerPrefab;
	public Transform enemyEnergyDevourerChildPrefab;
	public Transform enemyCosmicRaiderPrefab;
	public Transform enemyAtomicAntPrefab;
	public Transform enemyAngelOfDeathPrefab;
	public Transform enemyStarTerrorPrefab;
	public Transform enemyStarImpPrefab;
	public Transform enemyCelestialIntruderPrefab;
	public Transform enemyInfernalSpectrePrefab;
	public Transform enemyStardustSlimePrefab;
	public Transform enemySolarSnakePrefab;
	public Transform enemyGodEyePrefab;
	public Transform enemyDarkMatterBrickPrefab;
	public Transform enemyBlackHolePrefab;
	[NonSerialized]
	public static int NO_ENEMY = -2;
	[NonSerialized]
	public static int ANY_ENEMY = -1;
	[NonSerialized]
	public static int ENEMY_SLIVER = 1;
	[NonSerialized]
	public static int ENEMY_BEETLE = 2;
	[NonSerialized]
	public static int ENEMY_FLOWER = 3;
	[NonSerialized]
	public static int ENEMY_BALL = 4;
	[NonSerialized]
	public static int ENEMY_DEVOURER = 5;
	[NonSerialized]
	public static int ENEMY_DEVOURER_CHILD = 6;
	[NonSerialized]
	public static int ENEMY_RAIDER = 7;
	[NonSerialized]
	public static int ENEMY_ANT = 8;
	[NonSerialized]
	public static int ENEMY_ANGEL = 9;
	[NonSerialized]
	public static int ENEMY_TERROR = 10;
	[NonSerialized]
	public static int ENEMY_IMP = 11;
	[NonSerialized]
	public static int ENEMY_INTRUDER = 12;
	[NonSerialized]
	public static int ENEMY_SPECTRE = 13;
	[NonSerialized]
	public static int ENEMY_SLIME = 14;
	[NonSerialized]
	public static int ENEMY_SNAKE = 15;
	[NonSerialized]
	public static int ENEMY_EYE = 16;
	[NonSerialized]
	public static int ENEMY_BRICK = 17;
	[NonSerialized]
	public static int ENEMY_HOLE = 18;
	[NonSerialized]
	public static int GENERATION_POINTS_COUNT_A = 9;
	[NonSerialized]
	public static int GENERATION_POINTS_COUNT_B = 20;
	[NonSerialized]
	public static int DEFINED_ENEMY_COUNT = 19;
	[NonSerialized]
	public static int DEFINED_ANT_PATH_COUNT = 10;
	public virtual void Awake()
	{
		// Stored in Awake, which Unity runs before Init can be called from elsewhere, so spawned
		// enemies always have a parent to attach to.
		objectTransform = transform;
	}
	public virtual void Init()
	{
		// Init must run before Update or Clear do anything. The static tables are null until the
		// next two lines, and both methods index them directly. WaveConfigurator's totals must
		// already hold the wave's values, because WaveUp copies them immediately.
		enabled = true;
		currentLiveEnemyList = new int[DEFINED_ENEMY_COUNT];
		usedGenerationPointsB = new Transform[GENERATION_POINTS_COUNT_B];
		WaveUp();
	}
	/// <summary>
	/// Makes one pass over the enemy types in a fixed order: flea, sliver, beetle, flower, ball,
	/// devourer, devourer child, raider, ant, angel, intruder, spectre, brick. Each block checks
	/// its spawn condition, advances its timer, picks points, counts the spawn, rolls a level and
	/// instantiates the prefab. Its else branch removes the type from the wave. Earlier blocks can
	/// claim B points that later blocks in the same frame then find taken.
	/// </summary>
	public virtual void Update()
	{
		// While the game is paused, timers do not advance, so no spawn time builds up during a
		// pause.
		if (LoopHandler.gameInPause)
		{
			return;
		}
		float deltaTime = Time.deltaTime;
		// Caps one frame's step at 0.0625 s. After a hitch, each timer gains at most that amount.
		// Each timer is tested only once per frame, so a type spawns at most once per frame
		// regardless of the frame time.
		if (deltaTime > 0.0625f)
		{
			deltaTime = 0.0625f;
		}
		// Scratch values shared by every type block below. Each block overwrites the values it
		// reads before using them, so nothing carries meaning from one type to the next.
		int levelRoll = 0;
		float centralOffset = 0f;
		Vector3 spawnPosition = default(Vector3);
		Transform spawned = null;
		float dispersionMax = 0f;
		float dispersionMin = 0f;
		Vector3 direction = default(Vector3);
		int targetPointId = 0;
		float angle = 0f;
		int level1Bound = 0;
		int level2Bound = 0;
		int level3Bound = 0;
		int level4Bound = 0;
		// Spawning runs while enemies remain to be placed or the live count is positive, and stops
		// entirely while PlayerHandler.deltaWaveEnabled is set.
		if ((totalEnemyNeeded > 0 || currentLiveEnemyCount > 0) && !PlayerHandler.deltaWaveEnabled)
		{
			// In counted mode, fleas spawn while ENEMY_FLEA_TOTAL is positive. In filler mode the
			// total is ignored, and fleas spawn while the currentLiveEnemyList slot named by
			// ENEMY_FLEA_BOUND is positive. Every block below repeats this test for its own type.
			if ((WaveConfigurator.ENEMY_FLEA_TOTAL > 0 && !WaveConfigurator.ENEMY_FLEA_FILLER) || (WaveConfigurator.ENEMY_FLEA_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_FLEA_BOUND] > 0))
			{
				enemyFleaGenTimer += deltaTime;
				// Subtracting the frequency instead of zeroing the timer keeps the leftover. With
				// a frequency of 2 and a timer of 1.95, a 0.0625 step gives 2.0125: one spawn
				// happens and 0.0125 carries into the next interval.
				if (!(enemyFleaGenTimer < WaveConfigurator.ENEMY_FLEA_GEN_FREQUENCY))
				{
					enemyFleaGenTimer -= WaveConfigurator.ENEMY_FLEA_GEN_FREQUENCY;
					int pointId = 0;
					// Every A point whose setting allows fleas receives one flea in the same tick,
					// so with all nine points allowed, one tick can place nine fleas.
					while (pointId < GENERATION_POINTS_COUNT_A)
					{
						if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_FLEA))
						{
							// A counted spawn takes one from both the type total and
							// totalEnemyNeeded. Once the total is 0, a counted type ends the loop
							// with break, while a filler type continues without counting.
							if (WaveConfigurator.ENEMY_FLEA_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_FLEA_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_FLEA_TOTAL == 0) && !WaveConfigurator.ENEMY_FLEA_FILLER)
								{
									break;
								}
							}
							// levelRoll is 1 to 100 because the integer form of Random.Range
							// excludes its max. The four LV probabilities are summed into
							// cumulative bounds; for example 40, 30, 20 and 10 give bounds 40, 70,
							// 90 and 100, so a roll of 55 falls in the second band and yields
							// level 2.
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_FLEA_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_FLEA_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_FLEA_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_FLEA_LV_04_PROB;
							// A roll above level4Bound places nothing at this point, but the count
							// taken above stays spent. When the four probabilities add up to 100,
							// every roll is at or below level4Bound.
							if (levelRoll <= level4Bound)
							{
								// The x offset is drawn from [-d, d], where d is the point's
								// dispersion factor, and the range is narrowed at the ends of the
								// row: point 0 keeps [-d, 0], point 1 [-d, d/2], point 7 [-d/2, d]
								// and point 8 [0, d]. With d = 4, point 1 draws from -4 to 2.
								dispersionMax = WaveConfigurator.DISPERSION_FACTORS_A[pointId];
								dispersionMin = 0f - WaveConfigurator.DISPERSION_FACTORS_A[pointId];
								if (pointId == 0)
								{
									dispersionMax = 0f;
								}
								else
								{
									if (pointId == 1)
									{
										dispersionMax *= 0.5f;
									}
									else
									{
										if (pointId == 8)
										{
											dispersionMin = 0f;
										}
										else
										{
											if (pointId == 7)
											{
												dispersionMin *= 0.5f;
											}
										}
									}
								}
								// Only x is scattered. y and z come straight from the point, so
								// every flea from one point starts on the same line.
								spawnPosition.x = generationPointsA[pointId].x + Random.Range(dispersionMin, dispersionMax);
								spawnPosition.y = generationPointsA[pointId].y;
								spawnPosition.z = generationPointsA[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyStellarFleaPrefab, spawnPosition, enemyStellarFleaPrefab.rotation);
								spawned.parent = objectTransform;
								StellarFlea flea = null;
								// Only levels 2 to 4 are written. A roll in the first band leaves
								// the component's level as the prefab holds it, and every type
								// below follows the same rule.
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									flea = (StellarFlea)spawned.GetComponent(typeof(StellarFlea));
									flea.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										flea = (StellarFlea)spawned.GetComponent(typeof(StellarFlea));
										flea.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											flea = (StellarFlea)spawned.GetComponent(typeof(StellarFlea));
											flea.level = 4;
										}
									}
								}
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				// Runs when the type can no longer spawn. Any unspent total is removed from
				// totalEnemyNeeded in one step, and a filler type's own slot is zeroed. That zero
				// can in turn stop any other filler type whose _BOUND points at this type.
				if (WaveConfigurator.ENEMY_FLEA_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_FLEA_TOTAL;
					WaveConfigurator.ENEMY_FLEA_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_FLEA_FILLER)
				{
					currentLiveEnemyList[ENEMY_FLEA] = 0;
				}
			}
			// Slivers use the same A points and counting as fleas, but they get no x dispersion
			// and each one is rotated toward a randomly chosen A point.
			if ((WaveConfigurator.ENEMY_SLIVER_TOTAL > 0 && !WaveConfigurator.ENEMY_SLIVER_FILLER) || (WaveConfigurator.ENEMY_SLIVER_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_SLIVER_BOUND] > 0))
			{
				enemySliverGenTimer += deltaTime;
				if (!(enemySliverGenTimer < WaveConfigurator.ENEMY_SLIVER_GEN_FREQUENCY))
				{
					enemySliverGenTimer -= WaveConfigurator.ENEMY_SLIVER_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_A)
					{
						if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_SLIVER))
						{
							if (WaveConfigurator.ENEMY_SLIVER_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_SLIVER_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_SLIVER_TOTAL == 0) && !WaveConfigurator.ENEMY_SLIVER_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_SLIVER_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_SLIVER_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_SLIVER_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_SLIVER_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								// The heading runs from the spawn point toward a random A point,
								// possibly the same one. GameUtility.ComputeOrientedAngleFast
								// turns it into a z rotation, measured against the prefab's down
								// axis (-up).
								targetPointId = Random.Range(0, GENERATION_POINTS_COUNT_A);
								direction.x = generationPointsA[targetPointId].x - generationPointsA[pointId].x;
								direction.y = 0f - generationPointsA[targetPointId].y - generationPointsA[pointId].y;
								direction.z = generationPointsA[targetPointId].z - generationPointsA[pointId].z;
								direction.Normalize();
								angle = GameUtility.ComputeOrientedAngleFast(direction, -enemyLightingSliverPrefab.up);
								spawnPosition.x = generationPointsA[pointId].x;
								spawnPosition.y = generationPointsA[pointId].y;
								spawnPosition.z = generationPointsA[pointId].z;
								// The rotation is built purely around z from the computed angle,
								// replacing the prefab's own rotation, unlike fleas, which keep
								// the prefab rotation.
								spawned = (Transform)Object.Instantiate(enemyLightingSliverPrefab, spawnPosition, Quaternion.Euler(0f, 0f, angle));
								spawned.parent = objectTransform;
								LightingSliver sliver = null;
								// The level bands are tested in rising order against the same
								// cumulative bounds as for fleas, and a first-band roll again
								// leaves the prefab's level untouched.
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									sliver = (LightingSliver)spawned.GetComponent(typeof(LightingSliver));
									sliver.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										sliver = (LightingSliver)spawned.GetComponent(typeof(LightingSliver));
										sliver.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											sliver = (LightingSliver)spawned.GetComponent(typeof(LightingSliver));
											sliver.level = 4;
										}
									}
								}
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				// Same drop-out step as for fleas: the unspent sliver total leaves
				// totalEnemyNeeded and, in filler mode, the sliver slot is zeroed.
				if (WaveConfigurator.ENEMY_SLIVER_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_SLIVER_TOTAL;
					WaveConfigurator.ENEMY_SLIVER_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_SLIVER_FILLER)
				{
					currentLiveEnemyList[ENEMY_SLIVER] = 0;
				}
			}
			// Beetles use B points and skip any point that usedGenerationPointsB marks as taken.
			// Every free, allowed point receives a beetle in the same tick.
			if ((WaveConfigurator.ENEMY_BEETLE_TOTAL > 0 && !WaveConfigurator.ENEMY_BEETLE_FILLER) || (WaveConfigurator.ENEMY_BEETLE_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_BEETLE_BOUND] > 0))
			{
				enemyBeetleGenTimer += deltaTime;
				if (!(enemyBeetleGenTimer < WaveConfigurator.ENEMY_BEETLE_GEN_FREQUENCY))
				{
					enemyBeetleGenTimer -= WaveConfigurator.ENEMY_BEETLE_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_B)
					{
						// The usedGenerationPointsB test is part of the point filter, so an
						// occupied point neither spends a count nor triggers the break on an
						// exhausted total.
						if (((WaveConfigurator.GENERATION_POINTS_B[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_B[pointId] == ENEMY_BEETLE)) && (usedGenerationPointsB[pointId] == null))
						{
							if (WaveConfigurator.ENEMY_BEETLE_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_BEETLE_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_BEETLE_TOTAL == 0) && !WaveConfigurator.ENEMY_BEETLE_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_BEETLE_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_BEETLE_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_BEETLE_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_BEETLE_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								spawnPosition.x = generationPointsB[pointId].x;
								spawnPosition.y = generationPointsB[pointId].y;
								spawnPosition.z = generationPointsB[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyNebulaBeetlePrefab, spawnPosition, enemyNebulaBeetlePrefab.rotation);
								spawned.parent = objectTransform;
								NebulaBeetle beetle = null;
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									beetle = (NebulaBeetle)spawned.GetComponent(typeof(NebulaBeetle));
									beetle.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										beetle = (NebulaBeetle)spawned.GetComponent(typeof(NebulaBeetle));
										beetle.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											beetle = (NebulaBeetle)spawned.GetComponent(typeof(NebulaBeetle));
											beetle.level = 4;
										}
									}
								}
								// Claiming the point here keeps later spawns, in this frame and in
								// later ticks, off this point until the beetle is destroyed and
								// its entry compares equal to null.
								usedGenerationPointsB[pointId] = spawned;
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_BEETLE_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_BEETLE_TOTAL;
					WaveConfigurator.ENEMY_BEETLE_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_BEETLE_FILLER)
				{
					currentLiveEnemyList[ENEMY_BEETLE] = 0;
				}
			}
			// Flowers take free B points like beetles, rotated toward a random A point as slivers
			// are. A separate roll after each flower decides whether the scan continues.
			if ((WaveConfigurator.ENEMY_FLOWER_TOTAL > 0 && !WaveConfigurator.ENEMY_FLOWER_FILLER) || (WaveConfigurator.ENEMY_FLOWER_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_FLOWER_BOUND] > 0))
			{
				enemyFlowerGenTimer += deltaTime;
				if (!(enemyFlowerGenTimer < WaveConfigurator.ENEMY_FLOWER_GEN_FREQUENCY))
				{
					enemyFlowerGenTimer -= WaveConfigurator.ENEMY_FLOWER_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_B)
					{
						if (((WaveConfigurator.GENERATION_POINTS_B[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_B[pointId] == ENEMY_FLOWER)) && (usedGenerationPointsB[pointId] == null))
						{
							if (WaveConfigurator.ENEMY_FLOWER_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_FLOWER_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_FLOWER_TOTAL == 0) && !WaveConfigurator.ENEMY_FLOWER_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_FLOWER_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_FLOWER_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_FLOWER_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_FLOWER_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								targetPointId = Random.Range(0, GENERATION_POINTS_COUNT_A);
								direction.x = generationPointsA[targetPointId].x - generationPointsB[pointId].x;
								direction.y = 0f - generationPointsA[targetPointId].y - generationPointsB[pointId].y;
								direction.z = generationPointsA[targetPointId].z - generationPointsB[pointId].z;
								direction.Normalize();
								angle = GameUtility.ComputeOrientedAngleFast(direction, -enemyAntiMatterFlowerPrefab.up);
								// When USE_CENTRAL_POINTS_B names flowers or ANY_ENEMY, the spawn
								// moves 10 units along x away from x = 0. A point at x = 3 spawns
								// at 13 and one at x = -3 at -13; x = 0 counts as non-negative and
								// gets +10.
								if ((WaveConfigurator.USE_CENTRAL_POINTS_B == ANY_ENEMY) || (WaveConfigurator.USE_CENTRAL_POINTS_B == ENEMY_FLOWER))
								{
									if (!(generationPointsB[pointId].x < 0))
									{
										centralOffset = 10f;
									}
									else
									{
										centralOffset = -10f;
									}
								}
								else
								{
									// Set explicitly because centralOffset is shared scratch, so a
									// value left by an earlier spawn is not reused.
									centralOffset = 0f;
								}
								spawnPosition.x = generationPointsB[pointId].x + centralOffset;
								spawnPosition.y = generationPointsB[pointId].y;
								spawnPosition.z = generationPointsB[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyAntiMatterFlowerPrefab, spawnPosition, Quaternion.Euler(0f, 0f, angle));
								spawned.parent = objectTransform;
								AntiMatterFlower flower = null;
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									flower = (AntiMatterFlower)spawned.GetComponent(typeof(AntiMatterFlower));
									flower.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										flower = (AntiMatterFlower)spawned.GetComponent(typeof(AntiMatterFlower));
										flower.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											flower = (AntiMatterFlower)spawned.GetComponent(typeof(AntiMatterFlower));
											flower.level = 4;
										}
									}
								}
								// The point is claimed by its unshifted index even though the
								// flower itself may sit 10 units away from it.
								usedGenerationPointsB[pointId] = spawned;
								// After each flower, a second roll of 1 to 100 decides whether to
								// continue. A roll above FLOWER_ASSAULT_PROB ends this tick's
								// scan, so with a value of 30 the scan moves on after a flower 30
								// times in 100; at 100 it never stops early.
								if (Random.Range(1, 101) > WaveConfigurator.FLOWER_ASSAULT_PROB)
								{
									break;
								}
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_FLOWER_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_FLOWER_TOTAL;
					WaveConfigurator.ENEMY_FLOWER_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_FLOWER_FILLER)
				{
					currentLiveEnemyList[ENEMY_FLOWER] = 0;
				}
			}
			// Gravity balls are placed exactly as slivers are: at every allowed A point,
			// undispersed, and rotated toward a random A point.
			if ((WaveConfigurator.ENEMY_BALL_TOTAL > 0 && !WaveConfigurator.ENEMY_BALL_FILLER) || (WaveConfigurator.ENEMY_BALL_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_BALL_BOUND] > 0))
			{
				enemyBallGenTimer += deltaTime;
				if (!(enemyBallGenTimer < WaveConfigurator.ENEMY_BALL_GEN_FREQUENCY))
				{
					enemyBallGenTimer -= WaveConfigurator.ENEMY_BALL_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_A)
					{
						if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_BALL))
						{
							if (WaveConfigurator.ENEMY_BALL_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_BALL_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_BALL_TOTAL == 0) && !WaveConfigurator.ENEMY_BALL_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_BALL_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_BALL_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_BALL_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_BALL_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								targetPointId = Random.Range(0, GENERATION_POINTS_COUNT_A);
								direction.x = generationPointsA[targetPointId].x - generationPointsA[pointId].x;
								direction.y = 0f - generationPointsA[targetPointId].y - generationPointsA[pointId].y;
								direction.z = generationPointsA[targetPointId].z - generationPointsA[pointId].z;
								direction.Normalize();
								angle = GameUtility.ComputeOrientedAngleFast(direction, -enemyGravityBallPrefab.up);
								spawnPosition.x = generationPointsA[pointId].x;
								spawnPosition.y = generationPointsA[pointId].y;
								spawnPosition.z = generationPointsA[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyGravityBallPrefab, spawnPosition, Quaternion.Euler(0f, 0f, angle));
								spawned.parent = objectTransform;
								GravityBall ball = null;
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									ball = (GravityBall)spawned.GetComponent(typeof(GravityBall));
									ball.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										ball = (GravityBall)spawned.GetComponent(typeof(GravityBall));
										ball.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											ball = (GravityBall)spawned.GetComponent(typeof(GravityBall));
											ball.level = 4;
										}
									}
								}
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				// Drop-out step for balls, identical in effect to the one for fleas.
				if (WaveConfigurator.ENEMY_BALL_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_BALL_TOTAL;
					WaveConfigurator.ENEMY_BALL_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_BALL_FILLER)
				{
					currentLiveEnemyList[ENEMY_BALL] = 0;
				}
			}
			// Devourers take at most one free B point per tick, because the break right after the
			// spawn ends the scan. They follow the same central x offset rule as flowers.
			if ((WaveConfigurator.ENEMY_DEVOURER_TOTAL > 0 && !WaveConfigurator.ENEMY_DEVOURER_FILLER) || (WaveConfigurator.ENEMY_DEVOURER_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_DEVOURER_BOUND] > 0))
			{
				enemyDevourerGenTimer += deltaTime;
				if (!(enemyDevourerGenTimer < WaveConfigurator.ENEMY_DEVOURER_GEN_FREQUENCY))
				{
					enemyDevourerGenTimer -= WaveConfigurator.ENEMY_DEVOURER_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_B)
					{
						if (((WaveConfigurator.GENERATION_POINTS_B[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_B[pointId] == ENEMY_DEVOURER)) && (usedGenerationPointsB[pointId] == null))
						{
							if (WaveConfigurator.ENEMY_DEVOURER_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_DEVOURER_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_DEVOURER_TOTAL == 0) && !WaveConfigurator.ENEMY_DEVOURER_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_DEVOURER_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_DEVOURER_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_DEVOURER_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_DEVOURER_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								// The offset is decided per spawn from USE_CENTRAL_POINTS_B, which
								// may name a single type, so flowers and devourers can be shifted
								// independently.
								if ((WaveConfigurator.USE_CENTRAL_POINTS_B == ANY_ENEMY) || (WaveConfigurator.USE_CENTRAL_POINTS_B == ENEMY_DEVOURER))
								{
									if (!(generationPointsB[pointId].x < 0))
									{
										centralOffset = 10f;
									}
									else
									{
										centralOffset = -10f;
									}
								}
								else
								{
									centralOffset = 0f;
								}
								spawnPosition.x = generationPointsB[pointId].x + centralOffset;
								spawnPosition.y = generationPointsB[pointId].y;
								spawnPosition.z = generationPointsB[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyEnergyDevourerPrefab, spawnPosition, enemyEnergyDevourerPrefab.rotation);
								spawned.parent = objectTransform;
								EnergyDevourer devourer = null;
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									devourer = (EnergyDevourer)spawned.GetComponent(typeof(EnergyDevourer));
									devourer.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										devourer = (EnergyDevourer)spawned.GetComponent(typeof(EnergyDevourer));
										devourer.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											devourer = (EnergyDevourer)spawned.GetComponent(typeof(EnergyDevourer));
											devourer.level = 4;
										}
									}
								}
								// The claim is recorded before the break, so the next tick's scan
								// starts again at point 0 and moves past this point while it stays
								// occupied.
								usedGenerationPointsB[pointId] = spawned;
								break;
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_DEVOURER_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_DEVOURER_TOTAL;
					WaveConfigurator.ENEMY_DEVOURER_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_DEVOURER_FILLER)
				{
					currentLiveEnemyList[ENEMY_DEVOURER] = 0;
				}
			}
			// Devourer children are placed like fleas: at every allowed A point, with the same
			// end-narrowed x dispersion and the prefab's own rotation.
			if ((WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL > 0 && !WaveConfigurator.ENEMY_DEVOURER_CHILD_FILLER) || (WaveConfigurator.ENEMY_DEVOURER_CHILD_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_DEVOURER_CHILD_BOUND] > 0))
			{
				enemyDevourerChildGenTimer += deltaTime;
				if (!(enemyDevourerChildGenTimer < WaveConfigurator.ENEMY_DEVOURER_CHILD_GEN_FREQUENCY))
				{
					enemyDevourerChildGenTimer -= WaveConfigurator.ENEMY_DEVOURER_CHILD_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_A)
					{
						if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_DEVOURER_CHILD))
						{
							if (WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL == 0) && !WaveConfigurator.ENEMY_DEVOURER_CHILD_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_DEVOURER_CHILD_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_DEVOURER_CHILD_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_DEVOURER_CHILD_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_DEVOURER_CHILD_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								// Same dispersion table as for fleas, read again from
								// DISPERSION_FACTORS_A, so both types scatter identically at each
								// point.
								dispersionMax = WaveConfigurator.DISPERSION_FACTORS_A[pointId];
								dispersionMin = 0f - WaveConfigurator.DISPERSION_FACTORS_A[pointId];
								if (pointId == 0)
								{
									dispersionMax = 0f;
								}
								else
								{
									if (pointId == 1)
									{
										dispersionMax *= 0.5f;
									}
									else
									{
										if (pointId == 8)
										{
											dispersionMin = 0f;
										}
										else
										{
											if (pointId == 7)
											{
												dispersionMin *= 0.5f;
											}
										}
									}
								}
								spawnPosition.x = generationPointsA[pointId].x + Random.Range(dispersionMin, dispersionMax);
								spawnPosition.y = generationPointsA[pointId].y;
								spawnPosition.z = generationPointsA[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyEnergyDevourerChildPrefab, spawnPosition, enemyEnergyDevourerChildPrefab.rotation);
								spawned.parent = objectTransform;
								EnergyDevourerChild devourerChild = null;
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									devourerChild = (EnergyDevourerChild)spawned.GetComponent(typeof(EnergyDevourerChild));
									devourerChild.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										devourerChild = (EnergyDevourerChild)spawned.GetComponent(typeof(EnergyDevourerChild));
										devourerChild.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											devourerChild = (EnergyDevourerChild)spawned.GetComponent(typeof(EnergyDevourerChild));
											devourerChild.level = 4;
										}
									}
								}
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL;
					WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_DEVOURER_CHILD_FILLER)
				{
					currentLiveEnemyList[ENEMY_DEVOURER_CHILD] = 0;
				}
			}
			// Raiders scan B points without reading or writing usedGenerationPointsB. The first
			// allowed point receives one raider per tick, and the break then ends the scan.
			if ((WaveConfigurator.ENEMY_RAIDER_TOTAL > 0 && !WaveConfigurator.ENEMY_RAIDER_FILLER) || (WaveConfigurator.ENEMY_RAIDER_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_RAIDER_BOUND] > 0))
			{
				enemyRaiderGenTimer += deltaTime;
				if (!(enemyRaiderGenTimer < WaveConfigurator.ENEMY_RAIDER_GEN_FREQUENCY))
				{
					enemyRaiderGenTimer -= WaveConfigurator.ENEMY_RAIDER_GEN_FREQUENCY;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_B)
					{
						if ((WaveConfigurator.GENERATION_POINTS_B[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_B[pointId] == ENEMY_RAIDER))
						{
							if (WaveConfigurator.ENEMY_RAIDER_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_RAIDER_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_RAIDER_TOTAL == 0) && !WaveConfigurator.ENEMY_RAIDER_FILLER)
								{
									break;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_RAIDER_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_RAIDER_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_RAIDER_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_RAIDER_LV_04_PROB;
							if (levelRoll <= level4Bound)
							{
								spawnPosition.x = generationPointsB[pointId].x;
								spawnPosition.y = generationPointsB[pointId].y;
								spawnPosition.z = generationPointsB[pointId].z;
								spawned = (Transform)Object.Instantiate(enemyCosmicRaiderPrefab, spawnPosition, enemyCosmicRaiderPrefab.rotation);
								spawned.parent = objectTransform;
								// The component is fetched once, before the level bands, because
								// the generator reference is written to it in every case and not
								// only when a level is set.
								CosmicRaider raider = (CosmicRaider)spawned.GetComponent(typeof(CosmicRaider));
								if (levelRoll > level1Bound && levelRoll <= level2Bound)
								{
									raider.level = 2;
								}
								else
								{
									if (levelRoll > level2Bound && levelRoll <= level3Bound)
									{
										raider.level = 3;
									}
									else
									{
										if (levelRoll > level3Bound && levelRoll <= level4Bound)
										{
											raider.level = 4;
										}
									}
								}
								// The raider receives a reference back to this generator.
								raider.enemyGeneratorScript = this;
								break;
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_RAIDER_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_RAIDER_TOTAL;
					WaveConfigurator.ENEMY_RAIDER_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_RAIDER_FILLER)
				{
					currentLiveEnemyList[ENEMY_RAIDER] = 0;
				}
			}
			// Ants spawn one per tick, always at the first waypoint of currentAntsPath, which
			// WaveUp builds. Their condition and drop-out step match the other types.
			if ((WaveConfigurator.ENEMY_ANT_TOTAL > 0 && !WaveConfigurator.ENEMY_ANT_FILLER) || (WaveConfigurator.ENEMY_ANT_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_ANT_BOUND] > 0))
			{
				enemyAntGenTimer += deltaTime;
				if (!(enemyAntGenTimer < WaveConfigurator.ENEMY_ANT_GEN_FREQUENCY))
				{
					enemyAntGenTimer -= WaveConfigurator.ENEMY_ANT_GEN_FREQUENCY;
					if (WaveConfigurator.ENEMY_ANT_TOTAL > 0)
					{
						totalEnemyNeeded--;
						WaveConfigurator.ENEMY_ANT_TOTAL--;
					}
					else
					{
						if ((WaveConfigurator.ENEMY_ANT_TOTAL == 0) && !WaveConfigurator.ENEMY_ANT_FILLER)
						{
							// This return, like the one for levelRoll a few lines below, leaves
							// Update for the whole frame. In a frame where either fires, the
							// angel, intruder, spectre and brick blocks are not reached.
							return;
						}
					}
					levelRoll = Random.Range(1, 101);
					level1Bound = WaveConfigurator.ENEMY_ANT_LV_01_PROB;
					level2Bound = level1Bound + WaveConfigurator.ENEMY_ANT_LV_02_PROB;
					level3Bound = level2Bound + WaveConfigurator.ENEMY_ANT_LV_03_PROB;
					level4Bound = level3Bound + WaveConfigurator.ENEMY_ANT_LV_04_PROB;
					if (levelRoll > level4Bound)
					{
						return;
					}
					// Element 0 is the start point WaveUp put at the head of the chosen path.
					spawnPosition.x = currentAntsPath[0].x;
					spawnPosition.y = currentAntsPath[0].y;
					spawnPosition.z = currentAntsPath[0].z;
					spawned = (Transform)Object.Instantiate(enemyAtomicAntPrefab, spawnPosition, enemyAtomicAntPrefab.rotation);
					spawned.parent = objectTransform;
					AtomicAnt ant = null;
					if (levelRoll > level1Bound && levelRoll <= level2Bound)
					{
						// The AtomicAnt component is looked up on the spawned object and its
						// children rather than only on the root.
						ant = (AtomicAnt)spawned.GetComponentInChildren(typeof(AtomicAnt));
						ant.level = 2;
					}
					else
					{
						if (levelRoll > level2Bound && levelRoll <= level3Bound)
						{
							ant = (AtomicAnt)spawned.GetComponentInChildren(typeof(AtomicAnt));
							ant.level = 3;
						}
						else
						{
							if (levelRoll > level3Bound && levelRoll <= level4Bound)
							{
								ant = (AtomicAnt)spawned.GetComponentInChildren(typeof(AtomicAnt));
								ant.level = 4;
							}
						}
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_ANT_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_ANT_TOTAL;
					WaveConfigurator.ENEMY_ANT_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_ANT_FILLER)
				{
					currentLiveEnemyList[ENEMY_ANT] = 0;
				}
			}
			if ((WaveConfigurator.ENEMY_ANGEL_TOTAL > 0 && !WaveConfigurator.ENEMY_ANGEL_FILLER) || (WaveConfigurator.ENEMY_ANGEL_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_ANGEL_BOUND] > 0))
			{
				enemyAngelGenTimer += deltaTime;
				if (!(enemyAngelGenTimer < WaveConfigurator.ENEMY_ANGEL_GEN_FREQUENCY))
				{
					enemyAngelGenTimer -= WaveConfigurator.ENEMY_ANGEL_GEN_FREQUENCY;
					// Allowed, free B points are gathered first so that the angel can be placed on
					// one chosen uniformly. With no candidates, the tick passes without counting
					// or spawning, and the timer has still been reduced.
					UnityScript.Lang.Array candidates = new UnityScript.Lang.Array();
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_B)
					{
						if (((WaveConfigurator.GENERATION_POINTS_B[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_B[pointId] == ENEMY_ANGEL)) && (usedGenerationPointsB[pointId] == null))
						{
							candidates.Add(pointId);
						}
						pointId++;
					}
					if (candidates.length > 0)
					{
						if (WaveConfigurator.ENEMY_ANGEL_TOTAL > 0)
						{
							totalEnemyNeeded--;
							WaveConfigurator.ENEMY_ANGEL_TOTAL--;
						}
						else
						{
							if ((WaveConfigurator.ENEMY_ANGEL_TOTAL == 0) && !WaveConfigurator.ENEMY_ANGEL_FILLER)
							{
								// As with the ant, these returns end the whole Update for the
								// frame, so the blocks that follow wait until the next frame.
								return;
							}
						}
						levelRoll = Random.Range(1, 101);
						level1Bound = WaveConfigurator.ENEMY_ANGEL_LV_01_PROB;
						level2Bound = level1Bound + WaveConfigurator.ENEMY_ANGEL_LV_02_PROB;
						level3Bound = level2Bound + WaveConfigurator.ENEMY_ANGEL_LV_03_PROB;
						level4Bound = level3Bound + WaveConfigurator.ENEMY_ANGEL_LV_04_PROB;
						if (levelRoll > level4Bound)
						{
							return;
						}
						// Random.Range with the candidate count as its exclusive max gives a valid
						// index from 0 to length - 1. The element is unboxed back to the point
						// index.
						int chosenPointId = (int)candidates[Random.Range(0, candidates.length)];
						spawnPosition.x = generationPointsB[chosenPointId].x;
						spawnPosition.y = generationPointsB[chosenPointId].y;
						spawnPosition.z = generationPointsB[chosenPointId].z;
						spawned = (Transform)Object.Instantiate(enemyAngelOfDeathPrefab, spawnPosition, enemyAngelOfDeathPrefab.rotation);
						spawned.parent = objectTransform;
						AngelOfDeath angel = (AngelOfDeath)spawned.GetComponent(typeof(AngelOfDeath));
						if (levelRoll > level1Bound && levelRoll <= level2Bound)
						{
							angel.level = 2;
						}
						else
						{
							if (levelRoll > level2Bound && levelRoll <= level3Bound)
							{
								angel.level = 3;
							}
							else
							{
								if (levelRoll > level3Bound && levelRoll <= level4Bound)
								{
									angel.level = 4;
								}
							}
						}
						// The angel claims its point like a beetle and also receives a reference
						// back to this generator.
						usedGenerationPointsB[chosenPointId] = spawned;
						angel.enemyGeneratorScript = this;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_ANGEL_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_ANGEL_TOTAL;
					WaveConfigurator.ENEMY_ANGEL_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_ANGEL_FILLER)
				{
					currentLiveEnemyList[ENEMY_ANGEL] = 0;
				}
			}
			// Each tick first decides between two shapes. An assault, with odds of
			// INTRUDER_ASSAULT_PROB in 100, places one intruder at every allowed A point;
			// otherwise a single intruder goes to one A point chosen at random from the allowed
			// ones.
			if ((WaveConfigurator.ENEMY_INTRUDER_TOTAL > 0 && !WaveConfigurator.ENEMY_INTRUDER_FILLER) || (WaveConfigurator.ENEMY_INTRUDER_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_INTRUDER_BOUND] > 0))
			{
				enemyIntruderGenTimer += deltaTime;
				if (!(enemyIntruderGenTimer < WaveConfigurator.ENEMY_INTRUDER_GEN_FREQUENCY))
				{
					enemyIntruderGenTimer -= WaveConfigurator.ENEMY_INTRUDER_GEN_FREQUENCY;
					bool assault = false;
					if (Random.Range(1, 101) <= WaveConfigurator.INTRUDER_ASSAULT_PROB)
					{
						assault = true;
					}
					CelestialIntruder intruder = null;
					if (assault)
					{
						int pointId = 0;
						while (pointId < GENERATION_POINTS_COUNT_A)
						{
							if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_INTRUDER))
							{
								if (WaveConfigurator.ENEMY_INTRUDER_TOTAL > 0)
								{
									totalEnemyNeeded--;
									WaveConfigurator.ENEMY_INTRUDER_TOTAL--;
								}
								else
								{
									if ((WaveConfigurator.ENEMY_INTRUDER_TOTAL == 0) && !WaveConfigurator.ENEMY_INTRUDER_FILLER)
									{
										break;
									}
								}
								levelRoll = Random.Range(1, 101);
								level1Bound = WaveConfigurator.ENEMY_INTRUDER_LV_01_PROB;
								level2Bound = level1Bound + WaveConfigurator.ENEMY_INTRUDER_LV_02_PROB;
								level3Bound = level2Bound + WaveConfigurator.ENEMY_INTRUDER_LV_03_PROB;
								level4Bound = level3Bound + WaveConfigurator.ENEMY_INTRUDER_LV_04_PROB;
								if (levelRoll <= level4Bound)
								{
									spawnPosition.x = generationPointsA[pointId].x;
									spawnPosition.y = generationPointsA[pointId].y;
									spawnPosition.z = generationPointsA[pointId].z;
									spawned = (Transform)Object.Instantiate(enemyCelestialIntruderPrefab, spawnPosition, enemyCelestialIntruderPrefab.rotation);
									spawned.parent = objectTransform;
									// The CelestialIntruder component is found among the spawned
									// object's children, the same lookup used for ants.
									intruder = (CelestialIntruder)spawned.GetComponentInChildren(typeof(CelestialIntruder));
									if (levelRoll > level1Bound && levelRoll <= level2Bound)
									{
										intruder.level = 2;
									}
									else
									{
										if (levelRoll > level2Bound && levelRoll <= level3Bound)
										{
											intruder.level = 3;
										}
										else
										{
											if (levelRoll > level3Bound && levelRoll <= level4Bound)
											{
												intruder.level = 4;
											}
										}
									}
									// Each intruder is told which A point index it started from
									// and receives a reference back to this generator.
									intruder.startPointAId = pointId;
									intruder.enemyGeneratorScript = this;
								}
							}
							pointId++;
						}
					}
					else
					{
						// This branch does not test usedGenerationPointsB: A points carry no
						// occupancy, so the candidates are filtered by the point setting alone.
						UnityScript.Lang.Array candidates = new UnityScript.Lang.Array();
						int pointId = 0;
						while (pointId < GENERATION_POINTS_COUNT_A)
						{
							if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_INTRUDER))
							{
								candidates.Add(pointId);
							}
							pointId++;
						}
						if (candidates.length > 0)
						{
							if (WaveConfigurator.ENEMY_INTRUDER_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_INTRUDER_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_INTRUDER_TOTAL == 0) && !WaveConfigurator.ENEMY_INTRUDER_FILLER)
								{
									// These returns end Update for the frame, just as in the ant
									// and angel blocks.
									return;
								}
							}
							levelRoll = Random.Range(1, 101);
							level1Bound = WaveConfigurator.ENEMY_INTRUDER_LV_01_PROB;
							level2Bound = level1Bound + WaveConfigurator.ENEMY_INTRUDER_LV_02_PROB;
							level3Bound = level2Bound + WaveConfigurator.ENEMY_INTRUDER_LV_03_PROB;
							level4Bound = level3Bound + WaveConfigurator.ENEMY_INTRUDER_LV_04_PROB;
							if (levelRoll > level4Bound)
							{
								return;
							}
							int chosenPointId = (int)candidates[Random.Range(0, candidates.length)];
							spawnPosition.x = generationPointsA[chosenPointId].x;
							spawnPosition.y = generationPointsA[chosenPointId].y;
							spawnPosition.z = generationPointsA[chosenPointId].z;
							spawned = (Transform)Object.Instantiate(enemyCelestialIntruderPrefab, spawnPosition, enemyCelestialIntruderPrefab.rotation);
							spawned.parent = objectTransform;
							intruder = (CelestialIntruder)spawned.GetComponentInChildren(typeof(CelestialIntruder));
							if (levelRoll > level1Bound && levelRoll <= level2Bound)
							{
								intruder.level = 2;
							}
							else
							{
								if (levelRoll > level2Bound && levelRoll <= level3Bound)
								{
									intruder.level = 3;
								}
								else
								{
									if (levelRoll > level3Bound && levelRoll <= level4Bound)
									{
										intruder.level = 4;
									}
								}
							}
							intruder.startPointAId = chosenPointId;
							intruder.enemyGeneratorScript = this;
						}
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_INTRUDER_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_INTRUDER_TOTAL;
					WaveConfigurator.ENEMY_INTRUDER_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_INTRUDER_FILLER)
				{
					currentLiveEnemyList[ENEMY_INTRUDER] = 0;
				}
			}
			// Spectres roll their level before taking any count, because the level decides whether
			// one or two are spawned and therefore how much is counted.
			if ((WaveConfigurator.ENEMY_SPECTRE_TOTAL > 0 && !WaveConfigurator.ENEMY_SPECTRE_FILLER) || (WaveConfigurator.ENEMY_SPECTRE_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_SPECTRE_BOUND] > 0))
			{
				enemySpectreGenTimer += deltaTime;
				if (!(enemySpectreGenTimer < WaveConfigurator.ENEMY_SPECTRE_GEN_FREQUENCY))
				{
					enemySpectreGenTimer -= WaveConfigurator.ENEMY_SPECTRE_GEN_FREQUENCY;
					levelRoll = Random.Range(1, 101);
					level1Bound = WaveConfigurator.ENEMY_SPECTRE_LV_01_PROB;
					level2Bound = level1Bound + WaveConfigurator.ENEMY_SPECTRE_LV_02_PROB;
					level3Bound = level2Bound + WaveConfigurator.ENEMY_SPECTRE_LV_03_PROB;
					level4Bound = level3Bound + WaveConfigurator.ENEMY_SPECTRE_LV_04_PROB;
					if (levelRoll > level4Bound)
					{
						return;
					}
					if (WaveConfigurator.ENEMY_SPECTRE_TOTAL > 0)
					{
						// Levels 1 and 2, with a roll up to level2Bound, count as one enemy;
						// levels 3 and 4 count as two. levelRoll > 0 holds for every roll.
						if (levelRoll > 0 && levelRoll <= level2Bound)
						{
							totalEnemyNeeded--;
						}
						else
						{
							totalEnemyNeeded -= 2;
						}
						if (levelRoll > 0 && levelRoll <= level2Bound)
						{
							WaveConfigurator.ENEMY_SPECTRE_TOTAL--;
						}
						else
						{
							WaveConfigurator.ENEMY_SPECTRE_TOTAL -= 2;
						}
						// Both values are clamped at 0, so a pair drawn when only one spectre
						// remains (total 1, minus 2) ends at 0 instead of -1.
						if (totalEnemyNeeded < 0)
						{
							totalEnemyNeeded = 0;
						}
						if (WaveConfigurator.ENEMY_SPECTRE_TOTAL < 0)
						{
							WaveConfigurator.ENEMY_SPECTRE_TOTAL = 0;
						}
					}
					else
					{
						if ((WaveConfigurator.ENEMY_SPECTRE_TOTAL == 0) && !WaveConfigurator.ENEMY_SPECTRE_FILLER)
						{
							return;
						}
					}
					int sinDir = 0;
					InfernalSpectre spectre = null;
					// Levels 1 and 2 place a single spectre at A point 4, with a random sinDir of
					// 0 or 1.
					if (levelRoll > 0 && levelRoll <= level1Bound)
					{
						spawnPosition.x = generationPointsA[4].x;
						spawnPosition.y = generationPointsA[4].y;
						spawnPosition.z = generationPointsA[4].z;
						spawned = (Transform)Object.Instantiate(enemyInfernalSpectrePrefab, spawnPosition, enemyInfernalSpectrePrefab.rotation);
						spawned.parent = objectTransform;
						spectre = (InfernalSpectre)spawned.GetComponent(typeof(InfernalSpectre));
						spectre.level = 1;
						sinDir = Random.Range(0, 2);
						spectre.sinDir = sinDir;
					}
					else
					{
						if (levelRoll > level1Bound && levelRoll <= level2Bound)
						{
							spawnPosition.x = generationPointsA[4].x;
							spawnPosition.y = generationPointsA[4].y;
							spawnPosition.z = generationPointsA[4].z;
							spawned = (Transform)Object.Instantiate(enemyInfernalSpectrePrefab, spawnPosition, enemyInfernalSpectrePrefab.rotation);
							spawned.parent = objectTransform;
							spectre = (InfernalSpectre)spawned.GetComponent(typeof(InfernalSpectre));
							spectre.level = 2;
							sinDir = Random.Range(0, 2);
							spectre.sinDir = sinDir;
						}
						else
						{
							if (levelRoll > level2Bound && levelRoll <= level3Bound)
							{
								// Level 3 places a pair at A points 2 and 6 that share one sinDir,
								// drawn once before the loop.
								sinDir = Random.Range(0, 2);
								int spawnIndex = 0;
								while (spawnIndex < 2)
								{
									if (spawnIndex == 0)
									{
										spawnPosition.x = generationPointsA[2].x;
										spawnPosition.y = generationPointsA[2].y;
										spawnPosition.z = generationPointsA[2].z;
									}
									else
									{
										spawnPosition.x = generationPointsA[6].x;
										spawnPosition.y = generationPointsA[6].y;
										spawnPosition.z = generationPointsA[6].z;
									}
									spawned = (Transform)Object.Instantiate(enemyInfernalSpectrePrefab, spawnPosition, enemyInfernalSpectrePrefab.rotation);
									spawned.parent = objectTransform;
									spectre = (InfernalSpectre)spawned.GetComponent(typeof(InfernalSpectre));
									spectre.level = 3;
									spectre.sinDir = sinDir;
									spawnIndex++;
								}
							}
							else
							{
								if (levelRoll > level3Bound && levelRoll <= level4Bound)
								{
									int spawnIndex = 0;
									while (spawnIndex < 2)
									{
										if (spawnIndex == 0)
										{
											spawnPosition.x = generationPointsA[2].x;
											spawnPosition.y = generationPointsA[2].y;
											spawnPosition.z = generationPointsA[2].z;
										}
										else
										{
											spawnPosition.x = generationPointsA[6].x;
											spawnPosition.y = generationPointsA[6].y;
											spawnPosition.z = generationPointsA[6].z;
										}
										spawned = (Transform)Object.Instantiate(enemyInfernalSpectrePrefab, spawnPosition, enemyInfernalSpectrePrefab.rotation);
										spawned.parent = objectTransform;
										spectre = (InfernalSpectre)spawned.GetComponent(typeof(InfernalSpectre));
										spectre.level = 4;
										// Level 4 draws sinDir separately for each spectre of the
										// pair, so the two may differ.
										sinDir = Random.Range(0, 2);
										spectre.sinDir = sinDir;
										spawnIndex++;
									}
								}
							}
						}
					}
				}
			}
			else
			{
				// Drop-out step for spectres. Any remaining total leaves totalEnemyNeeded in one
				// step, already expressed in enemies rather than spawn events.
				if (WaveConfigurator.ENEMY_SPECTRE_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_SPECTRE_TOTAL;
					WaveConfigurator.ENEMY_SPECTRE_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_SPECTRE_FILLER)
				{
					currentLiveEnemyList[ENEMY_SPECTRE] = 0;
				}
			}
			// Bricks are considered at every allowed A point in a tick, but a separate roll can
			// leave any point as a gap.
			if ((WaveConfigurator.ENEMY_BRICK_TOTAL > 0 && !WaveConfigurator.ENEMY_BRICK_FILLER) || (WaveConfigurator.ENEMY_BRICK_FILLER && currentLiveEnemyList[WaveConfigurator.ENEMY_BRICK_BOUND] > 0))
			{
				enemyBrickGenTimer += deltaTime;
				if (!(enemyBrickGenTimer < WaveConfigurator.ENEMY_BRICK_GEN_FREQUENCY))
				{
					enemyBrickGenTimer -= WaveConfigurator.ENEMY_BRICK_GEN_FREQUENCY;
					// Counts level-4 bricks placed during this tick only; it starts again at 0 on
					// every tick.
					int level4BrickCount = 0;
					int pointId = 0;
					while (pointId < GENERATION_POINTS_COUNT_A)
					{
						if ((WaveConfigurator.GENERATION_POINTS_A[pointId] == ANY_ENEMY) || (WaveConfigurator.GENERATION_POINTS_A[pointId] == ENEMY_BRICK))
						{
							if (WaveConfigurator.ENEMY_BRICK_TOTAL > 0)
							{
								totalEnemyNeeded--;
								WaveConfigurator.ENEMY_BRICK_TOTAL--;
							}
							else
							{
								if ((WaveConfigurator.ENEMY_BRICK_TOTAL == 0) && !WaveConfigurator.ENEMY_BRICK_FILLER)
								{
									break;
								}
							}
							// A holeRoll at or below BRICK_HOLE_PROB leaves the point empty, after
							// its count has already been spent. If eight level-4 bricks are
							// already down when the scan reaches the last point (index
							// GENERATION_POINTS_COUNT_A - 1, which is 8), that point is also left
							// empty, so one tick never yields nine level-4 bricks.
							int holeRoll = Random.Range(1, 101);
							if ((holeRoll > WaveConfigurator.BRICK_HOLE_PROB) && ((level4BrickCount != 8) || (pointId != GENERATION_POINTS_COUNT_A - 1)))
							{
								levelRoll = Random.Range(1, 101);
								level1Bound = WaveConfigurator.ENEMY_BRICK_LV_01_PROB;
								level2Bound = level1Bound + WaveConfigurator.ENEMY_BRICK_LV_02_PROB;
								level3Bound = level2Bound + WaveConfigurator.ENEMY_BRICK_LV_03_PROB;
								level4Bound = level3Bound + WaveConfigurator.ENEMY_BRICK_LV_04_PROB;
								if (levelRoll <= level4Bound)
								{
									spawnPosition.x = generationPointsA[pointId].x;
									spawnPosition.y = generationPointsA[pointId].y;
									spawnPosition.z = generationPointsA[pointId].z;
									spawned = (Transform)Object.Instantiate(enemyDarkMatterBrickPrefab, spawnPosition, enemyDarkMatterBrickPrefab.rotation);
									spawned.parent = objectTransform;
									DarkMatterBrick brick = null;
									if (levelRoll > level1Bound && levelRoll <= level2Bound)
									{
										brick = (DarkMatterBrick)spawned.GetComponent(typeof(DarkMatterBrick));
										brick.level = 2;
									}
									else
									{
										if (levelRoll > level2Bound && levelRoll <= level3Bound)
										{
											brick = (DarkMatterBrick)spawned.GetComponent(typeof(DarkMatterBrick));
											brick.level = 3;
										}
										else
										{
											if (levelRoll > level3Bound && levelRoll <= level4Bound)
											{
												// Counted only when a level-4 brick is actually
												// created, so gaps and lower levels leave the
												// counter unchanged.
												level4BrickCount++;
												brick = (DarkMatterBrick)spawned.GetComponent(typeof(DarkMatterBrick));
												brick.level = 4;
											}
										}
									}
								}
							}
						}
						pointId++;
					}
				}
			}
			else
			{
				if (WaveConfigurator.ENEMY_BRICK_TOTAL > 0)
				{
					totalEnemyNeeded -= WaveConfigurator.ENEMY_BRICK_TOTAL;
					WaveConfigurator.ENEMY_BRICK_TOTAL = 0;
				}
				if (WaveConfigurator.ENEMY_BRICK_FILLER)
				{
					currentLiveEnemyList[ENEMY_BRICK] = 0;
				}
			}
		}
	}
	/// <summary>
	/// Zeroes every timer and counter, empties the occupancy table and drops the ant path;
	/// WaveConfigurator is left untouched. enabled takes the value of softMode, so Clear(false)
	/// also stops Update until Init enables it again. The static arrays must already exist, so Init
	/// has to have run first.
	/// </summary>
	public virtual void Clear(bool softMode)
	{
		enabled = softMode;
		currentLiveEnemyCount = 0;
		totalEnemyNeeded = 0;
		enemyFleaGenTimer = 0f;
		enemySliverGenTimer = 0f;
		enemyBeetleGenTimer = 0f;
		enemyFlowerGenTimer = 0f;
		enemyBallGenTimer = 0f;
		enemyDevourerGenTimer = 0f;
		enemyDevourerChildGenTimer = 0f;
		enemyRaiderGenTimer = 0f;
		enemyAntGenTimer = 0f;
		enemyAngelGenTimer = 0f;
		enemyTerrorGenTimer = 0f;
		enemyImpGenTimer = 0f;
		enemyIntruderGenTimer = 0f;
		enemySpectreGenTimer = 0f;
		enemySlimeGenTimer = 0f;
		enemySnakeGenTimer = 0f;
		enemyEyeGenTimer = 0f;
		enemyBrickGenTimer = 0f;
		enemyHoleGenTimer = 0f;
		int i = 0;
		// Walks only DEFINED_ENEMY_COUNT slots, which matches the length Init allocates.
		while (i < DEFINED_ENEMY_COUNT)
		{
			currentLiveEnemyList[i] = 0;
			i++;
		}
		i = 0;
		while (i < GENERATION_POINTS_COUNT_B)
		{
			usedGenerationPointsB[i] = null;
			i++;
		}
		// After this, the ant path stays null until a WaveUp for a wave that has ants builds a new
		// one.
		currentAntsPath = null;
	}
	/// <summary>
	/// Starts a wave from the current totals in WaveConfigurator. It resets the counters and
	/// timers, seeds one slot per type, frees every B point and, when ants take part, picks one of
	/// ten fixed waypoint routes by weighted roll. It leaves enabled unchanged, and it needs the
	/// arrays that Init allocates.
	/// </summary>
	public virtual void WaveUp()
	{
		currentLiveEnemyCount = 0;
		// Sums the totals of all nineteen types into a single count. For example, a wave of 10
		// fleas and 5 beetles with every other total at 0 gives 15.
		totalEnemyNeeded = WaveConfigurator.ENEMY_FLEA_TOTAL + WaveConfigurator.ENEMY_SLIVER_TOTAL + WaveConfigurator.ENEMY_BEETLE_TOTAL + WaveConfigurator.ENEMY_FLOWER_TOTAL + WaveConfigurator.ENEMY_BALL_TOTAL + WaveConfigurator.ENEMY_DEVOURER_TOTAL + WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL + WaveConfigurator.ENEMY_RAIDER_TOTAL + WaveConfigurator.ENEMY_ANT_TOTAL + WaveConfigurator.ENEMY_ANGEL_TOTAL + WaveConfigurator.ENEMY_TERROR_TOTAL + WaveConfigurator.ENEMY_IMP_TOTAL + WaveConfigurator.ENEMY_INTRUDER_TOTAL + WaveConfigurator.ENEMY_SPECTRE_TOTAL + WaveConfigurator.ENEMY_SLIME_TOTAL + WaveConfigurator.ENEMY_SNAKE_TOTAL + WaveConfigurator.ENEMY_EYE_TOTAL + WaveConfigurator.ENEMY_BRICK_TOTAL + WaveConfigurator.ENEMY_HOLE_TOTAL;
		enemyFleaGenTimer = 0f;
		enemySliverGenTimer = 0f;
		enemyBeetleGenTimer = 0f;
		enemyFlowerGenTimer = 0f;
		enemyBallGenTimer = 0f;
		enemyDevourerGenTimer = 0f;
		enemyDevourerChildGenTimer = 0f;
		enemyRaiderGenTimer = 0f;
		enemyAntGenTimer = 0f;
		enemyAngelGenTimer = 0f;
		enemyTerrorGenTimer = 0f;
		enemyImpGenTimer = 0f;
		enemyIntruderGenTimer = 0f;
		enemySpectreGenTimer = 0f;
		enemySlimeGenTimer = 0f;
		enemySnakeGenTimer = 0f;
		enemyEyeGenTimer = 0f;
		enemyBrickGenTimer = 0f;
		enemyHoleGenTimer = 0f;
		// Each slot starts at its type's total. The filler tests in Update read these slots
		// through their _BOUND index, so a filler bound to a type whose total is 0 does not spawn
		// at all.
		currentLiveEnemyList[ENEMY_FLEA] = WaveConfigurator.ENEMY_FLEA_TOTAL;
		currentLiveEnemyList[ENEMY_SLIVER] = WaveConfigurator.ENEMY_SLIVER_TOTAL;
		currentLiveEnemyList[ENEMY_BEETLE] = WaveConfigurator.ENEMY_BEETLE_TOTAL;
		currentLiveEnemyList[ENEMY_FLOWER] = WaveConfigurator.ENEMY_FLOWER_TOTAL;
		currentLiveEnemyList[ENEMY_BALL] = WaveConfigurator.ENEMY_BALL_TOTAL;
		currentLiveEnemyList[ENEMY_DEVOURER] = WaveConfigurator.ENEMY_DEVOURER_TOTAL;
		currentLiveEnemyList[ENEMY_DEVOURER_CHILD] = WaveConfigurator.ENEMY_DEVOURER_CHILD_TOTAL;
		currentLiveEnemyList[ENEMY_RAIDER] = WaveConfigurator.ENEMY_RAIDER_TOTAL;
		currentLiveEnemyList[ENEMY_ANT] = WaveConfigurator.ENEMY_ANT_TOTAL;
		currentLiveEnemyList[ENEMY_ANGEL] = WaveConfigurator.ENEMY_ANGEL_TOTAL;
		currentLiveEnemyList[ENEMY_TERROR] = WaveConfigurator.ENEMY_TERROR_TOTAL;
		currentLiveEnemyList[ENEMY_IMP] = WaveConfigurator.ENEMY_IMP_TOTAL;
		currentLiveEnemyList[ENEMY_INTRUDER] = WaveConfigurator.ENEMY_INTRUDER_TOTAL;
		currentLiveEnemyList[ENEMY_SPECTRE] = WaveConfigurator.ENEMY_SPECTRE_TOTAL;
		currentLiveEnemyList[ENEMY_SLIME] = WaveConfigurator.ENEMY_SLIME_TOTAL;
		currentLiveEnemyList[ENEMY_SNAKE] = WaveConfigurator.ENEMY_SNAKE_TOTAL;
		currentLiveEnemyList[ENEMY_EYE] = WaveConfigurator.ENEMY_EYE_TOTAL;
		currentLiveEnemyList[ENEMY_BRICK] = WaveConfigurator.ENEMY_BRICK_TOTAL;
		currentLiveEnemyList[ENEMY_HOLE] = WaveConfigurator.ENEMY_HOLE_TOTAL;
		// Every B point starts the wave free, whatever enemies were registered on it before.
		for (int i = 0; i < GENERATION_POINTS_COUNT_B; i++)
		{
			usedGenerationPointsB[i] = null;
		}
		// A path is chosen only when the wave has ants, counted or as filler. Otherwise
		// currentAntsPath keeps its previous value.
		if (WaveConfigurator.ENEMY_ANT_TOTAL > 0 || WaveConfigurator.ENEMY_ANT_FILLER)
		{
			// pathRoll is 1 to 100 and is matched against the cumulative weights in
			// ANT_PREFERRED_PATHS. With weights 50, 50 and zeros after them, rolls 1 to 50 take
			// path 1 and 51 to 100 take path 2. A roll above path10Bound matches no branch and
			// leaves the path empty.
			int pathRoll = Random.Range(1, 101);
			UnityScript.Lang.Array path = new UnityScript.Lang.Array();
			Vector3 startPoint = default(Vector3);
			Vector3 endPoint = default(Vector3);
			int path1Bound = WaveConfigurator.ANT_PREFERRED_PATHS[0];
			int path2Bound = path1Bound + WaveConfigurator.ANT_PREFERRED_PATHS[1];
			int path3Bound = path2Bound + WaveConfigurator.ANT_PREFERRED_PATHS[2];
			int path4Bound = path3Bound + WaveConfigurator.ANT_PREFERRED_PATHS[3];
			int path5Bound = path4Bound + WaveConfigurator.ANT_PREFERRED_PATHS[4];
			int path6Bound = path5Bound + WaveConfigurator.ANT_PREFERRED_PATHS[5];
			int path7Bound = path6Bound + WaveConfigurator.ANT_PREFERRED_PATHS[6];
			int path8Bound = path7Bound + WaveConfigurator.ANT_PREFERRED_PATHS[7];
			int path9Bound = path8Bound + WaveConfigurator.ANT_PREFERRED_PATHS[8];
			int path10Bound = path9Bound + WaveConfigurator.ANT_PREFERRED_PATHS[9];
			// Each route starts at an A point, passes through a fixed sequence of B points and
			// ends at an A point's x and z, with y set to -StageHandler.AREA_Y_LIMIT.
			if (pathRoll > 0 && pathRoll <= path1Bound)
			{
				startPoint = generationPointsA[4];
				endPoint = generationPointsA[8];
				endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
				path.Add(startPoint);
				path.Add(generationPointsB[0]);
				path.Add(generationPointsB[10]);
				path.Add(generationPointsB[11]);
				path.Add(generationPointsB[3]);
				path.Add(generationPointsB[14]);
				path.Add(generationPointsB[17]);
				path.Add(endPoint);
			}
			else
			{
				if (pathRoll > path1Bound && pathRoll <= path2Bound)
				{
					// This route starts and ends on the x and z of A point 8, only the end being
					// lowered to -AREA_Y_LIMIT.
					startPoint = generationPointsA[8];
					endPoint = generationPointsA[8];
					endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
					path.Add(startPoint);
					path.Add(generationPointsB[4]);
					path.Add(generationPointsB[5]);
					path.Add(generationPointsB[10]);
					path.Add(generationPointsB[17]);
					path.Add(endPoint);
				}
				else
				{
					if (pathRoll > path2Bound && pathRoll <= path3Bound)
					{
						startPoint = generationPointsA[0];
						endPoint = generationPointsA[2];
						// This route is the only one whose end lies 10 units below -AREA_Y_LIMIT.
						endPoint.y = 0f - StageHandler.AREA_Y_LIMIT - 10f;
						path.Add(startPoint);
						path.Add(generationPointsB[0]);
						path.Add(generationPointsB[6]);
						path.Add(generationPointsB[14]);
						path.Add(generationPointsB[19]);
						path.Add(generationPointsB[18]);
						path.Add(generationPointsB[11]);
						path.Add(generationPointsB[15]);
						path.Add(endPoint);
					}
					else
					{
						if (pathRoll > path3Bound && pathRoll <= path4Bound)
						{
							// Like the second route, this one begins and ends on the same A point,
							// here point 0.
							startPoint = generationPointsA[0];
							endPoint = generationPointsA[0];
							endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
							path.Add(startPoint);
							path.Add(generationPointsB[0]);
							path.Add(generationPointsB[4]);
							path.Add(generationPointsB[19]);
							path.Add(generationPointsB[15]);
							path.Add(endPoint);
						}
						else
						{
							if (pathRoll > path4Bound && pathRoll <= path5Bound)
							{
								startPoint = generationPointsA[0];
								endPoint = generationPointsA[4];
								endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
								path.Add(startPoint);
								path.Add(generationPointsB[0]);
								path.Add(generationPointsB[15]);
								path.Add(generationPointsB[16]);
								path.Add(generationPointsB[1]);
								path.Add(generationPointsB[4]);
								path.Add(generationPointsB[19]);
								path.Add(endPoint);
							}
							else
							{
								if (pathRoll > path5Bound && pathRoll <= path6Bound)
								{
									startPoint = generationPointsA[8];
									endPoint = generationPointsA[4];
									endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
									path.Add(startPoint);
									path.Add(generationPointsB[4]);
									path.Add(generationPointsB[19]);
									path.Add(generationPointsB[18]);
									path.Add(generationPointsB[3]);
									path.Add(generationPointsB[0]);
									path.Add(generationPointsB[10]);
									path.Add(generationPointsB[12]);
									path.Add(endPoint);
								}
								else
								{
									if (pathRoll > path6Bound && pathRoll <= path7Bound)
									{
										startPoint = generationPointsA[0];
										endPoint = generationPointsA[4];
										endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
										path.Add(startPoint);
										path.Add(generationPointsB[0]);
										path.Add(generationPointsB[4]);
										path.Add(generationPointsB[19]);
										path.Add(generationPointsB[17]);
										path.Add(generationPointsB[7]);
										path.Add(generationPointsB[5]);
										path.Add(generationPointsB[15]);
										path.Add(endPoint);
									}
									else
									{
										if (pathRoll > path7Bound && pathRoll <= path8Bound)
										{
											startPoint = generationPointsA[0];
											endPoint = generationPointsA[8];
											endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
											path.Add(startPoint);
											path.Add(generationPointsB[0]);
											path.Add(generationPointsB[15]);
											path.Add(generationPointsB[18]);
											path.Add(generationPointsB[13]);
											path.Add(generationPointsB[11]);
											path.Add(generationPointsB[1]);
											path.Add(generationPointsB[4]);
											path.Add(generationPointsB[19]);
											path.Add(endPoint);
										}
										else
										{
											if (pathRoll > path8Bound && pathRoll <= path9Bound)
											{
												// This is the longest route, with ten B waypoints
												// between its start at A point 8 and its end below A
												// point 0.
												startPoint = generationPointsA[8];
												endPoint = generationPointsA[0];
												endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
												path.Add(startPoint);
												path.Add(generationPointsB[4]);
												path.Add(generationPointsB[19]);
												path.Add(generationPointsB[18]);
												path.Add(generationPointsB[3]);
												path.Add(generationPointsB[2]);
												path.Add(generationPointsB[17]);
												path.Add(generationPointsB[16]);
												path.Add(generationPointsB[1]);
												path.Add(generationPointsB[0]);
												path.Add(generationPointsB[15]);
												path.Add(endPoint);
											}
											else
											{
												if (pathRoll > path9Bound && pathRoll <= path10Bound)
												{
													startPoint = generationPointsA[0];
													endPoint = generationPointsA[4];
													endPoint.y = 0f - StageHandler.AREA_Y_LIMIT;
													path.Add(startPoint);
													path.Add(generationPointsB[0]);
													path.Add(generationPointsB[4]);
													path.Add(generationPointsB[9]);
													path.Add(generationPointsB[5]);
													path.Add(generationPointsB[10]);
													path.Add(generationPointsB[14]);
													path.Add(generationPointsB[19]);
													path.Add(generationPointsB[15]);
													path.Add(endPoint);
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			// ToBuiltin turns the collected waypoints into a plain Vector3[] that Update indexes.
			// An empty path yields a zero-length array.
			currentAntsPath = (Vector3[])path.ToBuiltin(typeof(Vector3));
		}
	}
}
