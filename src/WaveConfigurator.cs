/*
 * Keeps the enemy-spawn and bonus-item settings for waves as public static fields, so other code
 * can read and write them without a WaveConfigurator instance, and every instance sees the same
 * values. Each of 19 enemy kinds gets a total, a generation frequency, four level probabilities, a
 * filler flag and a bound. Each of 12 bonus items gets a total, a frequency and a probability.
 * Init sizes the arrays from EnemyGenerator counts and then calls WaveUp with 1. Until Init runs,
 * the arrays are null and the fields without initializers hold zero or false.
 */
using UnityEngine;

// ☆★初期化時に指定。wave_up()でも再び変更する設定↓
[System.Serializable]
public partial class WaveConfigurator : MonoBehaviour
{
	// Enemy Wave Parameters
	// Enemy Maximum Count
	[System.NonSerialized]
	public static int         ENEMY_MAX_COUNT = 10000 ;

	// ¢Enemy Generation
	[System.NonSerialized]
	public static int[]       GENERATION_POINTS_A ;
	/// <summary>
	/// Sized from EnemyGenerator.GENERATION_POINTS_COUNT_B, not the A count, so its length can
	/// differ from GENERATION_POINTS_A. Code that walks one array must not use the other array's
	/// length.
	/// </summary>
	[System.NonSerialized]
	public static int[]       GENERATION_POINTS_B ;
	/// <summary>
	/// Allocated in Init from the same EnemyGenerator.GENERATION_POINTS_COUNT_A as
	/// GENERATION_POINTS_A. Any index valid for one is valid for the other, as long as both come
	/// from the same Init call.
	/// </summary>
	[System.NonSerialized]
	public static float[]     DISPERSION_FACTORS_A ;
	/// <summary>
	/// Declared as an int rather than a bool. It starts at 0, and nothing here limits it to 0 or 1.
	/// </summary>
	[System.NonSerialized]
	public static int         USE_CENTRAL_POINTS_B ;
	/// <summary>
	/// Stays null until Init allocates it with EnemyGenerator.DEFINED_ANT_PATH_COUNT entries.
	/// Indexing it before Init throws a NullReferenceException, and reading it after Init yields
	/// zeros until something writes to it.
	/// </summary>
	[System.NonSerialized]
	public static int[]       ANT_PREFERRED_PATHS ;

	// ¢Global Appearance Probability
	[System.NonSerialized]
	public static int         INTRUDER_ASSAULT_PROB ;
	/// <summary>
	/// These chances are stored as ints. Nothing here sets a scale or clamps them, so any value
	/// written elsewhere is kept as is.
	/// </summary>
	[System.NonSerialized]
	public static int         FLOWER_ASSAULT_PROB ;
	[System.NonSerialized]
	public static int         BRICK_HOLE_PROB ;

	// ¢Enemy Total
	[System.NonSerialized]
	public static int         ENEMY_FLEA_TOTAL ;
	/// <summary>
	/// Each total is a plain static int that starts at 0. Init leaves it alone, so whatever value
	/// is in effect after Init comes from WaveUp or from later writers.
	/// </summary>
	[System.NonSerialized]
	public static int         ENEMY_SLIVER_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_BEETLE_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_FLOWER_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_BALL_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_CHILD_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_RAIDER_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_ANT_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_ANGEL_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_TERROR_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_IMP_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_INTRUDER_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_SPECTRE_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_SLIME_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_SNAKE_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_EYE_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_BRICK_TOTAL ;
	[System.NonSerialized]
	public static int         ENEMY_HOLE_TOTAL ;

	// ¢Enemy Generate Frequency
	[System.NonSerialized]
	public static float       ENEMY_FLEA_GEN_FREQUENCY ;
	/// <summary>
	/// The frequencies are floats, unlike the int totals and probabilities. They start at 0f, and
	/// nothing here rejects negative or zero values.
	/// </summary>
	[System.NonSerialized]
	public static float       ENEMY_SLIVER_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_BEETLE_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_FLOWER_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_BALL_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_DEVOURER_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_DEVOURER_CHILD_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_RAIDER_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_ANT_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_ANGEL_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_TERROR_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_IMP_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_INTRUDER_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_SPECTRE_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_SLIME_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_SNAKE_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_EYE_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_BRICK_GEN_FREQUENCY ;
	[System.NonSerialized]
	public static float       ENEMY_HOLE_GEN_FREQUENCY ;

	// ¢Enemy Appearance Probability
	[System.NonSerialized]
	public static int         ENEMY_FLEA_LV_01_PROB ;
	/// <summary>
	/// Every enemy kind has four level probabilities, LV_01 to LV_04, in this fixed order down the
	/// list. Nothing here requires the four to add up to any fixed sum.
	/// </summary>
	[System.NonSerialized]
	public static int         ENEMY_FLEA_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_FLEA_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_FLEA_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIVER_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIVER_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIVER_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIVER_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BEETLE_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BEETLE_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BEETLE_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BEETLE_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_FLOWER_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_FLOWER_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_FLOWER_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_FLOWER_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BALL_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BALL_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BALL_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BALL_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_CHILD_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_CHILD_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_CHILD_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_CHILD_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_RAIDER_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_RAIDER_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_RAIDER_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_RAIDER_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANT_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANT_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANT_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANT_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANGEL_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANGEL_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANGEL_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_ANGEL_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_TERROR_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_TERROR_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_TERROR_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_TERROR_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_IMP_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_IMP_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_IMP_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_IMP_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_INTRUDER_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_INTRUDER_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_INTRUDER_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_INTRUDER_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SPECTRE_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SPECTRE_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SPECTRE_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SPECTRE_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIME_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIME_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIME_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SLIME_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SNAKE_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SNAKE_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SNAKE_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_SNAKE_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_EYE_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_EYE_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_EYE_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_EYE_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BRICK_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BRICK_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BRICK_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_BRICK_LV_04_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_HOLE_LV_01_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_HOLE_LV_02_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_HOLE_LV_03_PROB ;
	[System.NonSerialized]
	public static int         ENEMY_HOLE_LV_04_PROB ;

	// ¢Enemy Filler-Mode
	[System.NonSerialized]
	public static bool        ENEMY_FLEA_FILLER ;
	/// <summary>
	/// The filler flags are static bools that start false, and Init sets none of them itself.
	/// </summary>
	[System.NonSerialized]
	public static bool        ENEMY_SLIVER_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_BEETLE_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_FLOWER_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_BALL_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_DEVOURER_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_DEVOURER_CHILD_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_RAIDER_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_ANT_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_ANGEL_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_TERROR_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_IMP_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_INTRUDER_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_SPECTRE_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_SLIME_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_SNAKE_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_EYE_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_BRICK_FILLER ;
	[System.NonSerialized]
	public static bool        ENEMY_HOLE_FILLER ;

	// ¢Enemy Bound
	[System.NonSerialized]
	public static int         ENEMY_FLEA_BOUND ;
	/// <summary>
	/// Each bound is one int per enemy kind, starting at 0, following the same order of kinds as
	/// the totals, frequencies and filler flags above.
	/// </summary>
	[System.NonSerialized]
	public static int         ENEMY_SLIVER_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_BEETLE_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_FLOWER_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_BALL_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_DEVOURER_CHILD_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_RAIDER_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_ANT_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_ANGEL_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_TERROR_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_IMP_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_INTRUDER_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_SPECTRE_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_SLIME_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_SNAKE_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_EYE_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_BRICK_BOUND ;
	[System.NonSerialized]
	public static int         ENEMY_HOLE_BOUND ;



	// Bonus Wave Parameters
	// Bonus Maximum Count
	[System.NonSerialized]
	public static int         MAX_VULCAN_LEVEL = 1 ;
	/// <summary>
	/// Like MAX_VULCAN_LEVEL, this starts at 1 through a static initializer, which runs once when
	/// the type is first used rather than on every Init. A value changed elsewhere therefore stays
	/// in place when Init runs again, unless WaveUp resets it.
	/// </summary>
	[System.NonSerialized]
	public static int         MAX_DRONE_COUNT = 1 ;

	// ¢Bonus Item Total
	[System.NonSerialized]
	public static int         BONUS_VULCAN_UP_TOTAL ;
	/// <summary>
	/// The bonus totals are static ints that start at 0. The twelve bonus items keep the same order
	/// across the total, frequency and probability groups.
	/// </summary>
	[System.NonSerialized]
	public static int         BONUS_SHIELD_UP_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_POINTS_UP_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_SONIC_BOOM_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_NUCLEAR_BLAST_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_SEEKER_MISSLE_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_PIERCING_LASER_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_ELECTRIC_RADIANCE_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_OMEGA_WAVE_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_THETA_WAVE_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_DELTA_WAVE_TOTAL ;
	[System.NonSerialized]
	public static int         BONUS_DRONE_UP_TOTAL ;

	// ¢Bonus Item Appearance Frequency
	[System.NonSerialized]
	public static float       BONUS_VULCAN_UP_FREQUENCY ;
	/// <summary>
	/// Bonus frequencies are floats, matching the enemy generation frequencies. Nothing here bounds
	/// them.
	/// </summary>
	[System.NonSerialized]
	public static float       BONUS_SHIELD_UP_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_POINTS_UP_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_SONIC_BOOM_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_NUCLEAR_BLAST_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_SEEKER_MISSLE_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_PIERCING_LASER_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_ELECTRIC_RADIANCE_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_OMEGA_WAVE_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_THETA_WAVE_FREQUENCY ;
	[System.NonSerialized]
	public static float       BONUS_DELTA_WAVE_FREQUENCY ;
	/// <summary>
	/// As with the other bonus frequencies, this one stays 0f until something writes to it.
	/// </summary>
	[System.NonSerialized]
	public static float       BONUS_DRONE_UP_FREQUENCY ;

	// ¢Bonus Item Appearance Probability
	[System.NonSerialized]
	public static int         BONUS_VULCAN_UP_PROB ;
	/// <summary>
	/// Bonus probabilities are ints like the global and enemy-level ones. Nothing here clamps them
	/// or requires them to add up to a total.
	/// </summary>
	[System.NonSerialized]
	public static int         BONUS_SHIELD_UP_PROB ;
	[System.NonSerialized]
	public static int         BONUS_POINTS_UP_PROB ;
	[System.NonSerialized]
	public static int         BONUS_SONIC_BOOM_PROB ;
	[System.NonSerialized]
	public static int         BONUS_NUCLEAR_BLAST_PROB ;
	[System.NonSerialized]
	public static int         BONUS_SEEKER_MISSLE_PROB ;
	[System.NonSerialized]
	public static int         BONUS_PIERCING_LASER_PROB ;
	[System.NonSerialized]
	public static int         BONUS_ELECTRIC_RADIANCE_PROB ;
	[System.NonSerialized]
	public static int         BONUS_OMEGA_WAVE_PROB ;
	[System.NonSerialized]
	public static int         BONUS_THETA_WAVE_PROB ;
	[System.NonSerialized]
	public static int         BONUS_DELTA_WAVE_PROB ;
	/// <summary>
	/// This is the last of the twelve bonus probabilities. It starts at 0 like the rest of the
	/// group.
	/// </summary>
	[System.NonSerialized]
	public static int         BONUS_DRONE_UP_PROB ;


	/// <summary>
	/// Init is virtual, so an override that skips the base call leaves all four arrays null and
	/// never calls WaveUp(1). Each call creates new arrays, and the static fields are replaced for
	/// every reader. Anything that kept a reference to an earlier array keeps the old contents
	/// instead.
	/// </summary>
	public virtual void Init()
	{
		// The sizes are read from EnemyGenerator when Init runs. A count of 0 gives an empty
		// array, and a negative count makes the new expression throw an OverflowException before
		// any later line runs.
		GENERATION_POINTS_A = new int[EnemyGenerator.GENERATION_POINTS_COUNT_A];
		GENERATION_POINTS_B = new int[EnemyGenerator.GENERATION_POINTS_COUNT_B];

		// This array uses the A count again rather than a count of its own, which keeps it the
		// same length as GENERATION_POINTS_A.
		DISPERSION_FACTORS_A = new float[EnemyGenerator.GENERATION_POINTS_COUNT_A];
		
		// Every new array starts with all entries 0, so any preferred-path values must be written
		// after this allocation.
		ANT_PREFERRED_PATHS = new int[EnemyGenerator.DEFINED_ANT_PATH_COUNT];

		// This call comes last, after all four arrays exist, so WaveUp always finds them allocated
		// and sized. Putting it earlier would let it run while the arrays are null or still hold
		// their previous contents.
		WaveUp(1);
	}
 }
