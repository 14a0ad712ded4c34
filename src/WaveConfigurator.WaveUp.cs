/*
 * Fills WaveConfigurator's per-wave tuning fields from a wave number. WaveUp calls Clear, then
 * picks exactly one branch by currentWave. That branch writes the vulcan and drone caps, a
 * TOTAL/FREQUENCY/PROB triple for each bonus kind it uses, and, for each enemy type in the wave, a
 * total, a generation frequency, four level weights and the slots of GENERATION_POINTS_A (indices
 * 0–8) or GENERATION_POINTS_B (indices 0–19) that name it. Apart from the Random.Range draw in
 * waves 9 and 10, the method reads only ENEMY_MAX_COUNT and EnemyGenerator constants, so the
 * result depends on the wave number, that field and the draw. Any field a branch does not write
 * keeps whatever Clear leaves in it.
 */
using UnityEngine;

public partial class WaveConfigurator : MonoBehaviour {

	/// <summary>
	/// Covers waves 1 to 53 with an if/else-if chain on currentWave. For 0, negative numbers or
	/// anything above 53 no branch matches, and the only effect is the Clear call. No branch reads
	/// a field it writes, so the order of assignments inside a branch does not change the result,
	/// except that a later write to the same field or slot replaces an earlier one. Because the
	/// method is virtual, a subclass can replace the whole table; an override that does not call
	/// Clear starts from whatever the fields already hold.
	/// </summary>
	public virtual void WaveUp(int currentWave){
		// Runs before any branch writes, so whatever Clear sets is the starting state and each
		// branch's assignments take precedence over it. Every field a branch leaves out ends up
		// with the value Clear leaves, for example wave 1's BONUS_POINTS_UP fields and every
		// GENERATION_POINTS_B slot in wave 1.
		Clear ();

        // Wave 1 uses one enemy type from one A slot and only two bonus kinds. MAX_DRONE_COUNT is
        // 0 and no BONUS_DRONE_UP fields are written. Wave 1 is also the only branch in the method
        // that writes no BONUS_POINTS_UP group.
        if (currentWave == 1) {
			// MAX_VULCAN_LEVEL and MAX_DRONE_COUNT are written at the top of every branch. Across
			// the method they mostly rise, from 3/0 here to 13/6 in waves 42–53. Waves 11, 21, 31
			// and 41 lower one or both from the previous wave: 7/1 to 4/1, 7/2 to 4/1, 8/4 to 6/2
			// and 11/5 to 10/4.
			MAX_VULCAN_LEVEL = 3;
			MAX_DRONE_COUNT = 0;

			// Each bonus kind is set as a TOTAL, FREQUENCY and PROB triple. Every PROB written in
			// all 53 branches is 100, so bonus kinds differ between waves only by their TOTAL and
			// FREQUENCY values. Here that is five vulcan pickups at FREQUENCY 4 and five shield
			// pickups at FREQUENCY 2.
			BONUS_VULCAN_UP_TOTAL 		= 5;
			BONUS_VULCAN_UP_FREQUENCY	= 4f;
			BONUS_VULCAN_UP_PROB 		= 100;

			BONUS_SHIELD_UP_TOTAL 		= 5;
			BONUS_SHIELD_UP_FREQUENCY	= 2f;
			BONUS_SHIELD_UP_PROB 		= 100;



			// Each GENERATION_POINTS_A slot is given the EnemyGenerator constant of one enemy
			// type. Here only index 4 of the nine A slots is assigned. Writing an index past an
			// array's length throws IndexOutOfRangeException. The largest indices used anywhere in
			// this method are 8 for A and 19 for B, and ANT_PREFERRED_PATHS goes up to 9.
			GENERATION_POINTS_A[4]		= EnemyGenerator.ENEMY_FLEA;
			// DISPERSION_FACTORS_A shares its index with GENERATION_POINTS_A: the factor at index
			// 4 belongs to the slot at index 4. In this method dispersion is written only inside
			// flea and devourer-child blocks, including the ANY_ENEMY slots written by the flea
			// blocks of waves 48 and 49. The only values used are 5, 10, 15 and 30.
			DISPERSION_FACTORS_A[4]		= 10;

			// The flea gets a fixed literal total of 27 rather than ENEMY_MAX_COUNT, and no FILLER
			// flag or BOUND type is written for it in this wave.
			ENEMY_FLEA_TOTAL			= 27;
			ENEMY_FLEA_GEN_FREQUENCY	= 0.8f;
			// The four level weights LV_01 to LV_04 of every type in this method that is not
			// flagged FILLER add up to exactly 100; here all 100 sits on level 1. Filler types
			// sometimes add up to less, such as the 50 given to the wave 3 flowers.
			ENEMY_FLEA_LV_01_PROB		= 100;
			ENEMY_FLEA_LV_02_PROB		= 0;
			ENEMY_FLEA_LV_03_PROB		= 0;
			ENEMY_FLEA_LV_04_PROB		= 0;


        } else if (currentWave == 2) {
			// Wave 2 raises the caps to vulcan 4 and drone 1. It adds points and drone pickups and
			// is the first wave to write the B array, with one flower slot at B12.
			MAX_VULCAN_LEVEL = 4;
			MAX_DRONE_COUNT = 1;

			BONUS_VULCAN_UP_TOTAL 		= 4;
			BONUS_VULCAN_UP_FREQUENCY	= 4f;
			BONUS_VULCAN_UP_PROB 		= 100;

			BONUS_SHIELD_UP_TOTAL 		= 4;
			BONUS_SHIELD_UP_FREQUENCY	= 2f;
			BONUS_SHIELD_UP_PROB 		= 100;

			// From wave 2 on every branch writes BONUS_POINTS_UP_TOTAL as 1. Only its FREQUENCY
			// changes, ranging from 15 (wave 20) to 47 (wave 21) across the branches.
			BONUS_POINTS_UP_TOTAL 		= 1;
			BONUS_POINTS_UP_FREQUENCY	= 22.5f;
			BONUS_POINTS_UP_PROB 		= 100;

			// Two drone pickups are set against a drone cap of 1. The cap and the pickup count are
			// separate fields and no branch keeps them equal: wave 30 has four of each, while
			// waves 47 to 50 have eight pickups against a cap of 6.
			BONUS_DRONE_UP_TOTAL 		= 2;
			BONUS_DRONE_UP_FREQUENCY	= 7.5f;
			BONUS_DRONE_UP_PROB 		= 100;



			// The flea now uses two slots, A3 and A5, each with dispersion 5, and its total rises
			// from wave 1's 27 to 60 at FREQUENCY 0.85.
			GENERATION_POINTS_A[3]		= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[3]		= 5;

			// Slot A5 mirrors A3 around the centre index 4 with the same dispersion. Many branches
			// pair slots symmetrically this way: 1/7, 2/6, 3/5 and 0/8.
			GENERATION_POINTS_A[5]		= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[5]		= 5;

			ENEMY_FLEA_TOTAL			= 60;
			ENEMY_FLEA_GEN_FREQUENCY	= 0.85f;
			ENEMY_FLEA_LV_01_PROB		= 100;
			ENEMY_FLEA_LV_02_PROB		= 0;
			ENEMY_FLEA_LV_03_PROB		= 0;
			ENEMY_FLEA_LV_04_PROB		= 0;



			// B slots get no dispersion value, because the method has no DISPERSION_FACTORS array
			// for B. A flower slot needs only its GENERATION_POINTS_B entry plus the flower fields
			// below.
			GENERATION_POINTS_B[12]		= EnemyGenerator.ENEMY_FLOWER;

			// Two flowers from the single B12 slot, all at level 1, with FREQUENCY 7.5.
			ENEMY_FLOWER_TOTAL			= 2;
			ENEMY_FLOWER_GEN_FREQUENCY	= 7.5f;
			ENEMY_FLOWER_LV_01_PROB		= 100;
			ENEMY_FLOWER_LV_02_PROB		= 0;
			ENEMY_FLOWER_LV_03_PROB		= 0;
			ENEMY_FLOWER_LV_04_PROB		= 0;


        } else if (currentWave == 3) {
			// Wave 3 drops the drone pickups but keeps the drone cap at 1, adds sonic boom
			// pickups, and brings in the first filler type, the flower.
			MAX_VULCAN_LEVEL = 5;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 			= 4;
			BONUS_VULCAN_UP_FREQUENCY		= 4f;
			BONUS_VULCAN_UP_PROB 			= 100;

			BONUS_SHIELD_UP_TOTAL 			= 4;
			BONUS_SHIELD_UP_FREQUENCY		= 3f;
			BONUS_SHIELD_UP_PROB 			= 100;

			BONUS_POINTS_UP_TOTAL 			= 1;
			BONUS_POINTS_UP_FREQUENCY		= 22f;
			BONUS_POINTS_UP_PROB 			= 100;

			// Five sonic boom pickups at FREQUENCY 4, the same spacing as the vulcan pickups in
			// this wave.
			BONUS_SONIC_BOOM_TOTAL 			= 5;
			BONUS_SONIC_BOOM_FREQUENCY		= 4f;
			BONUS_SONIC_BOOM_PROB 			= 100;



			// The same two flea slots as wave 2 now use dispersion 15 each. The fixed flea total
			// rises to 100, and FREQUENCY drops to 0.5.
			GENERATION_POINTS_A[3]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[3]			= 15;

			GENERATION_POINTS_A[5]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[5]			= 15;

			ENEMY_FLEA_TOTAL				= 100;
			ENEMY_FLEA_GEN_FREQUENCY		= 0.5f;
			ENEMY_FLEA_LV_01_PROB			= 100;
			ENEMY_FLEA_LV_02_PROB			= 0;
			ENEMY_FLEA_LV_03_PROB			= 0;
			ENEMY_FLEA_LV_04_PROB			= 0;



			// The three flower B slots are written out of index order (10, 7, 14). Each assignment
			// targets a different index, so their order has no effect.
			GENERATION_POINTS_B[10]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[7]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[14]			= EnemyGenerator.ENEMY_FLOWER;

			// The flower total is ENEMY_MAX_COUNT rather than a literal, so its value is whatever
			// that field holds when WaveUp runs. Every type in this method given ENEMY_MAX_COUNT
			// is also flagged FILLER and given a BOUND type in the same branch.
			ENEMY_FLOWER_TOTAL 				= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY		= 2f;
			// Only the level 1 weight is set, at 50, so the four flower weights add up to 50. The
			// non-filler types in this method add up to 100.
			ENEMY_FLOWER_LV_01_PROB			= 50;
			ENEMY_FLOWER_LV_02_PROB			= 0;
			ENEMY_FLOWER_LV_03_PROB			= 0;
			ENEMY_FLOWER_LV_04_PROB			= 0;

			// FILLER marks the flower and BOUND names the flea, which has a fixed total of 100 in
			// this same branch. Throughout the method, a filler's BOUND type has a fixed total in
			// its wave, except in wave 37. There the flower is bound to the flea, which is itself
			// a filler bound to the ant.
			ENEMY_FLOWER_FILLER = true;
			ENEMY_FLOWER_BOUND	= EnemyGenerator.ENEMY_FLEA;


        } else if (currentWave == 4) {
			// Wave 4 keeps wave 3's caps and most of its bonuses. The points FREQUENCY moves to 27
			// and sonic booms go up to six. The sliver arrives as a filler and flowers are not
			// written.
			MAX_VULCAN_LEVEL = 5;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL			= 4;
			BONUS_VULCAN_UP_FREQUENCY		= 4f;
			BONUS_VULCAN_UP_PROB			= 100;

			BONUS_SHIELD_UP_TOTAL			= 4;
			BONUS_SHIELD_UP_FREQUENCY		= 3f;
			BONUS_SHIELD_UP_PROB			= 100;

			BONUS_POINTS_UP_TOTAL			= 1;
			BONUS_POINTS_UP_FREQUENCY		= 27f;
			BONUS_POINTS_UP_PROB			= 100;

			BONUS_SONIC_BOOM_TOTAL			= 6;
			BONUS_SONIC_BOOM_FREQUENCY		= 4f;
			BONUS_SONIC_BOOM_PROB			= 100;


			// Sliver slots A0 and A8 get no dispersion, because dispersion is written only for
			// flea and devourer-child slots.
			GENERATION_POINTS_A[0]			= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]			= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL				= ENEMY_MAX_COUNT;
			// Assigned the int literal 4. Other branches assign float literals such as 1.5f to
			// this same field, so the int is converted implicitly and stored as 4.0.
			ENEMY_SLIVER_GEN_FREQUENCY		= 4;
			// Only 25 weight, on level 1, so the sliver's four weights add up to 25. Its BOUND is
			// the flea, which has a fixed total of 90 below.
			ENEMY_SLIVER_LV_01_PROB			= 25;
			ENEMY_SLIVER_LV_02_PROB			= 0;
			ENEMY_SLIVER_LV_03_PROB			= 0;
			ENEMY_SLIVER_LV_04_PROB			= 0;
			ENEMY_SLIVER_FILLER				= true;
			ENEMY_SLIVER_BOUND				= EnemyGenerator.ENEMY_FLEA;



			// Three flea slots at A2, A4 and A6 with dispersions 5, 10 and 5, widest at the
			// centre. Together with the sliver's A0 and A8, this wave uses the five even A
			// indices.
			GENERATION_POINTS_A[2]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[2]			= 5;

			GENERATION_POINTS_A[4]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[4]			= 10;

			GENERATION_POINTS_A[6]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[6]			= 5;

			ENEMY_FLEA_TOTAL				= 90;
			ENEMY_FLEA_GEN_FREQUENCY		= 1f;
			ENEMY_FLEA_LV_01_PROB			= 100;
			ENEMY_FLEA_LV_02_PROB			= 0;
			ENEMY_FLEA_LV_03_PROB			= 0;
			ENEMY_FLEA_LV_04_PROB			= 0;



        } else if (currentWave == 5) {
			// Wave 5 raises the vulcan cap to 6 and drops shield pickups from four to three. Drone
			// pickups return, and sonic booms are not written.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;

			BONUS_VULCAN_UP_TOTAL			= 4;
			BONUS_VULCAN_UP_FREQUENCY		= 4f;
			BONUS_VULCAN_UP_PROB			= 100;

			BONUS_SHIELD_UP_TOTAL			= 3;
			BONUS_SHIELD_UP_FREQUENCY		= 3f;
			BONUS_SHIELD_UP_PROB			= 100;

			BONUS_POINTS_UP_TOTAL			= 1;
			BONUS_POINTS_UP_FREQUENCY		= 18f;
			BONUS_POINTS_UP_PROB			= 100;

			BONUS_DRONE_UP_TOTAL			= 2;
			BONUS_DRONE_UP_FREQUENCY		= 7.5f;
			BONUS_DRONE_UP_PROB				= 100;


			// Two beetle slots, B2 and B12, with a fixed total of 6. The beetle is the BOUND of
			// both fillers in this wave.
			GENERATION_POINTS_B[2]			= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[12]			= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL				= 6;
			ENEMY_BEETLE_GEN_FREQUENCY		= 3f;
			ENEMY_BEETLE_LV_01_PROB			= 100;
			ENEMY_BEETLE_LV_02_PROB			= 0;
			ENEMY_BEETLE_LV_03_PROB			= 0;
			ENEMY_BEETLE_LV_04_PROB			= 0;



			// The flower uses B6 and B8, so it shares no B slot with the beetles. Its four weights
			// add up to 75.
			GENERATION_POINTS_B[6]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]			= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY		= 2f;
			ENEMY_FLOWER_LV_01_PROB			= 75;
			ENEMY_FLOWER_LV_02_PROB			= 0;
			ENEMY_FLOWER_LV_03_PROB			= 0;
			ENEMY_FLOWER_LV_04_PROB			= 0;
			ENEMY_FLOWER_FILLER				= true;
			ENEMY_FLOWER_BOUND				= EnemyGenerator.ENEMY_BEETLE;




			// A second filler bound to the same beetle, using A0 and A8 with dispersion 5 and
			// weights adding up to 50. Both fillers therefore point at the one type with a fixed
			// total of 6.
			GENERATION_POINTS_A[0]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[0]			= 5;

			GENERATION_POINTS_A[8]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[8]			= 5;

			ENEMY_FLEA_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY		= 3f;
			ENEMY_FLEA_LV_01_PROB			= 50;
			ENEMY_FLEA_LV_02_PROB			= 0;
			ENEMY_FLEA_LV_03_PROB			= 0;
			ENEMY_FLEA_LV_04_PROB			= 0;
			ENEMY_FLEA_FILLER				= true;
			ENEMY_FLEA_BOUND				= EnemyGenerator.ENEMY_BEETLE;


        } else if (currentWave == 6) {
			// Wave 6 brings in seeker missile pickups and the raider. Its only fixed-total enemy
			// is the raider, which the sliver filler below is bound to.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;

			BONUS_VULCAN_UP_TOTAL 			= 4;
			BONUS_VULCAN_UP_FREQUENCY		= 4f;
			BONUS_VULCAN_UP_PROB 			= 100;

			BONUS_SHIELD_UP_TOTAL 			= 3;
			BONUS_SHIELD_UP_FREQUENCY		= 3f;
			BONUS_SHIELD_UP_PROB 			= 100;

			BONUS_POINTS_UP_TOTAL 			= 1;
			BONUS_POINTS_UP_FREQUENCY		= 27f;
			BONUS_POINTS_UP_PROB 			= 100;

			// The field name is spelled MISSLE, and every branch uses that spelling. A new
			// assignment must match it exactly or it will not compile.
			BONUS_SEEKER_MISSLE_TOTAL 		= 6;
			BONUS_SEEKER_MISSLE_FREQUENCY	= 4f;
			BONUS_SEEKER_MISSLE_PROB 		= 100;



			// One raider slot, B0, with a fixed total of 15 and weights of 90 on level 1 and 10 on
			// level 2. This is the first wave to give any type a level 2 weight.
			GENERATION_POINTS_B[0]			= EnemyGenerator.ENEMY_RAIDER;

			ENEMY_RAIDER_TOTAL 			 	= 15;
			ENEMY_RAIDER_GEN_FREQUENCY 		= 2f;
			ENEMY_RAIDER_LV_01_PROB			= 90;
			ENEMY_RAIDER_LV_02_PROB			= 10;
			ENEMY_RAIDER_LV_03_PROB			= 0;
			ENEMY_RAIDER_LV_04_PROB			= 0;




			// A single sliver slot at A0 with FREQUENCY 3, assigned as an int literal and
			// converted like wave 4's. Its weights add up to 50, and it is bound to the raider.
			GENERATION_POINTS_A[0]			= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY		= 3;
			ENEMY_SLIVER_LV_01_PROB			= 30;
			ENEMY_SLIVER_LV_02_PROB			= 20;
			ENEMY_SLIVER_LV_03_PROB			= 0;
			ENEMY_SLIVER_LV_04_PROB			= 0;
			ENEMY_SLIVER_FILLER				= true;
			ENEMY_SLIVER_BOUND				= EnemyGenerator.ENEMY_RAIDER;



        } else if (currentWave == 7) {
			// Wave 7 uses only balls. There are three A slots (1, 4, 7), a fixed total of 36, no
			// filler, and no B slot or dispersion.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL			= 4;
			BONUS_VULCAN_UP_FREQUENCY		= 4f;
			BONUS_VULCAN_UP_PROB			= 100;

			BONUS_SHIELD_UP_TOTAL			= 3;
			BONUS_SHIELD_UP_FREQUENCY		= 3f;
			BONUS_SHIELD_UP_PROB			= 100;

			BONUS_POINTS_UP_TOTAL			= 1;
			BONUS_POINTS_UP_FREQUENCY		= 27f;
			BONUS_POINTS_UP_PROB			= 100;

			// The seeker missile triple is identical to wave 6, so the weapon pickups carry over
			// unchanged even though the enemy set is replaced.
			BONUS_SEEKER_MISSLE_TOTAL		= 6;
			BONUS_SEEKER_MISSLE_FREQUENCY	= 4f;
			BONUS_SEEKER_MISSLE_PROB		= 100;




			// Slots 1, 4 and 7 are spaced three apart across the nine A indices. The ball's
			// FREQUENCY is 2.5, and all its weight is on level 1.
			GENERATION_POINTS_A[1]			= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[4]			= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[7]			= EnemyGenerator.ENEMY_BALL;

			ENEMY_BALL_TOTAL 				= 36;
			ENEMY_BALL_GEN_FREQUENCY		= 2.5f;
			ENEMY_BALL_LV_01_PROB			= 100;
			ENEMY_BALL_LV_02_PROB			= 0;
			ENEMY_BALL_LV_03_PROB			= 0;
			ENEMY_BALL_LV_04_PROB			= 0;


        } else if (currentWave == 8) {
			// Wave 8 adds delta wave pickups. It replaces the seeker missiles with a single sonic
			// boom at a long FREQUENCY of 17.5.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 			= 4;
			BONUS_VULCAN_UP_FREQUENCY		= 4f;
			BONUS_VULCAN_UP_PROB 			= 100;

			BONUS_SHIELD_UP_TOTAL 			= 3;
			BONUS_SHIELD_UP_FREQUENCY		= 3f;
			BONUS_SHIELD_UP_PROB 			= 100;

			BONUS_POINTS_UP_TOTAL 			= 1;
			BONUS_POINTS_UP_FREQUENCY		= 24f;
			BONUS_POINTS_UP_PROB 			= 100;

			BONUS_SONIC_BOOM_TOTAL 			= 1;
			BONUS_SONIC_BOOM_FREQUENCY		= 17.5f;
			BONUS_SONIC_BOOM_PROB 			= 100;

			BONUS_DELTA_WAVE_TOTAL 			= 3;
			BONUS_DELTA_WAVE_FREQUENCY		= 4.5f;
			BONUS_DELTA_WAVE_PROB 			= 100;




			// The flea comes from the centre slot A4 alone with dispersion 30, the largest
			// dispersion in the method; wave 31 also uses it. Its generation FREQUENCY of 0.35 is
			// the smallest value written to any GEN_FREQUENCY field here.
			GENERATION_POINTS_A[4]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[4]			= 30;

			ENEMY_FLEA_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY		= 0.35f;
			// This filler's weights are 40/40/20 and add up to a full 100, unlike the fillers of
			// waves 3 to 6. Its BOUND is the flower, which has a fixed total of 24 below.
			ENEMY_FLEA_LV_01_PROB			= 40;
			ENEMY_FLEA_LV_02_PROB			= 40;
			ENEMY_FLEA_LV_03_PROB			= 20;
			ENEMY_FLEA_LV_04_PROB			= 0;
			ENEMY_FLEA_FILLER				= true;
			ENEMY_FLEA_BOUND				= EnemyGenerator.ENEMY_FLOWER;




			// Six flower B slots written in two runs, 1/6/11 and then 3/8/13; each run steps by
			// five. The flower has a fixed total of 24 at FREQUENCY 1 with an even level 1/2
			// split.
			GENERATION_POINTS_B[1]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[6]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[11]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[3]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[13]			= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL				= 24;
			ENEMY_FLOWER_GEN_FREQUENCY		= 1f;
			ENEMY_FLOWER_LV_01_PROB			= 50;
			ENEMY_FLOWER_LV_02_PROB			= 50;
			ENEMY_FLOWER_LV_03_PROB			= 0;
			ENEMY_FLOWER_LV_04_PROB			= 0;



        } else if (currentWave == 9) {
			// Wave 9 raises the vulcan cap to 7. It is the first of two waves whose weapon bonus
			// is chosen at random when the wave starts.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 1;

			BONUS_VULCAN_UP_TOTAL 				= 4;
			BONUS_VULCAN_UP_FREQUENCY			= 4f;
			BONUS_VULCAN_UP_PROB 				= 100;

			BONUS_SHIELD_UP_TOTAL 				= 3;
			BONUS_SHIELD_UP_FREQUENCY			= 3f;
			BONUS_SHIELD_UP_PROB 				= 100;

			BONUS_POINTS_UP_TOTAL 				= 1;
			BONUS_POINTS_UP_FREQUENCY			= 19.5f;
			BONUS_POINTS_UP_PROB 				= 100;

			BONUS_DRONE_UP_TOTAL 				= 2;
			BONUS_DRONE_UP_FREQUENCY			= 7.5f;
			BONUS_DRONE_UP_PROB 				= 100;


			// Unity's integer Random.Range(1,3) excludes its upper bound, so powerUpChoice is 1 or
			// 2 and exactly one case runs. Case 1 gives five sonic booms and case 2 gives five
			// seeker missiles, and the other kind keeps whatever Clear leaves. Adding a third
			// option needs Range(1,4) and a case 3. The variable is local to this else-if block,
			// so wave 10 can reuse the name.
			int powerUpChoice = Random.Range(1,3);
			switch(powerUpChoice){
				case 1:
					BONUS_SONIC_BOOM_TOTAL 		= 5;
					BONUS_SONIC_BOOM_FREQUENCY	= 4f;
					BONUS_SONIC_BOOM_PROB 		= 100;
				break;
				case 2:
					BONUS_SEEKER_MISSLE_TOTAL 		= 5;
					BONUS_SEEKER_MISSLE_FREQUENCY	= 4f;
					BONUS_SEEKER_MISSLE_PROB 		= 100;
				break;
			}
			// Written after the switch, so the four delta wave pickups are set whichever case the
			// draw picked.
			BONUS_DELTA_WAVE_TOTAL 				= 4;
			BONUS_DELTA_WAVE_FREQUENCY			= 5f;
			BONUS_DELTA_WAVE_PROB 				= 100;




			// Four flea slots at A1, A2, A6 and A7 with dispersions 5, 15, 15 and 5, mirrored
			// around the centre. They leave A0, A4 and A8 free, and the bricks below take A0 and
			// A8.
			GENERATION_POINTS_A[1]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[1]			= 5;

			GENERATION_POINTS_A[2]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[2]			= 15;

			GENERATION_POINTS_A[6]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[6]			= 15;

			GENERATION_POINTS_A[7]			= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[7]			= 5;

			ENEMY_FLEA_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY		= 1.25f;
			// Filler weights of 40/35/25 add up to 100, spreading fleas over the first three
			// levels. The flea is bound to the flower, which has a fixed total of 18 below.
			ENEMY_FLEA_LV_01_PROB			= 40;
			ENEMY_FLEA_LV_02_PROB			= 35;
			ENEMY_FLEA_LV_03_PROB			= 25;
			ENEMY_FLEA_LV_04_PROB			= 0;
			ENEMY_FLEA_FILLER				= true;
			ENEMY_FLEA_BOUND				= EnemyGenerator.ENEMY_FLOWER;




			// Bricks sit on the outer slots A0 and A8 as a second filler, also bound to the
			// flower.
			GENERATION_POINTS_A[0]			= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[8]			= EnemyGenerator.ENEMY_BRICK;


		ENEMY_BRICK_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_BRICK_GEN_FREQUENCY		= 3f;
			ENEMY_BRICK_LV_01_PROB			= 100;
			ENEMY_BRICK_LV_02_PROB			= 0;
			ENEMY_BRICK_LV_03_PROB			= 0;
			ENEMY_BRICK_LV_04_PROB			= 0;
			ENEMY_BRICK_FILLER				= true;
			ENEMY_BRICK_BOUND				= EnemyGenerator.ENEMY_FLOWER;

			// BRICK_HOLE_PROB is written in every branch that uses the brick (waves 9, 18, 23, 29,
			// 36, 38 and 51) and in no other branch. Here it is 25. A new brick wave that leaves
			// it out gets the value Clear leaves.
			BRICK_HOLE_PROB					= 25;



			// Flowers at B2, B7 and B12, five apart, with a fixed total of 18. This one type is
			// the BOUND of both fillers in this wave.
			GENERATION_POINTS_B[2]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[7]			= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[12]			= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL				= 18;
			ENEMY_FLOWER_GEN_FREQUENCY		= 1.25f;
			ENEMY_FLOWER_LV_01_PROB			= 50;
			ENEMY_FLOWER_LV_02_PROB			= 50;
			ENEMY_FLOWER_LV_03_PROB			= 0;
			ENEMY_FLOWER_LV_04_PROB			= 0;



        } else if (currentWave == 10) {
			// Wave 10 keeps wave 9's caps. It repeats the random weapon choice and cuts delta wave
			// pickups to one at FREQUENCY 20.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 1;

			BONUS_VULCAN_UP_TOTAL 				= 4;
			BONUS_VULCAN_UP_FREQUENCY			= 4f;
			BONUS_VULCAN_UP_PROB 				= 100;

			BONUS_SHIELD_UP_TOTAL 				= 3;
			BONUS_SHIELD_UP_FREQUENCY			= 3f;
			BONUS_SHIELD_UP_PROB 				= 100;

			BONUS_POINTS_UP_TOTAL 				= 1;
			BONUS_POINTS_UP_FREQUENCY			= 25f;
			BONUS_POINTS_UP_PROB 				= 100;

			BONUS_DRONE_UP_TOTAL 				= 2;
			BONUS_DRONE_UP_FREQUENCY			= 9f;
			BONUS_DRONE_UP_PROB 				= 100;


			// The same two-way draw as wave 9. It is made afresh on each call, so separate runs
			// through wave 10 can offer different weapon pickups.
			int powerUpChoice = Random.Range(1,3);
			switch(powerUpChoice){
				case 1:
					BONUS_SONIC_BOOM_TOTAL 		= 5;
					BONUS_SONIC_BOOM_FREQUENCY	= 4f;
					BONUS_SONIC_BOOM_PROB 		= 100;
				break;
				case 2:
					BONUS_SEEKER_MISSLE_TOTAL 		= 5;
					BONUS_SEEKER_MISSLE_FREQUENCY	= 4f;
					BONUS_SEEKER_MISSLE_PROB 		= 100;
				break;
			}
			BONUS_DELTA_WAVE_TOTAL 				= 1;
			BONUS_DELTA_WAVE_FREQUENCY			= 20f;
			BONUS_DELTA_WAVE_PROB 				= 100;




			// Sliver at A0 and A8 with weights 20/20/15/10, adding up to 65. This is the first
			// wave in the table to give any type a level 4 weight.
			GENERATION_POINTS_A[0]			= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]			= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY		= 4f;
			ENEMY_SLIVER_LV_01_PROB			= 20;
			ENEMY_SLIVER_LV_02_PROB			= 20;
			ENEMY_SLIVER_LV_03_PROB			= 15;
			ENEMY_SLIVER_LV_04_PROB			= 10;
			ENEMY_SLIVER_FILLER				= true;
			ENEMY_SLIVER_BOUND				= EnemyGenerator.ENEMY_DEVOURER;




			// Devourer children at A1 and A7, each with dispersion 15. They form a second filler
			// alongside the sliver, and both are bound to the devourer.
			GENERATION_POINTS_A[1]			= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[1]			= 15;

			GENERATION_POINTS_A[7]			= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[7]			= 15;

			ENEMY_DEVOURER_CHILD_TOTAL			= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY	= 3.5f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB		= 100;
			ENEMY_DEVOURER_CHILD_LV_02_PROB		= 0;
			ENEMY_DEVOURER_CHILD_LV_03_PROB		= 0;
			ENEMY_DEVOURER_CHILD_LV_04_PROB		= 0;
			ENEMY_DEVOURER_CHILD_FILLER			= true;
			ENEMY_DEVOURER_CHILD_BOUND			= EnemyGenerator.ENEMY_DEVOURER;


			// A single devourer slot at B7 with a fixed total of 2. It is the only fixed-total
			// type in the wave and the BOUND of both fillers.
			GENERATION_POINTS_B[7]			= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL				= 2;
			ENEMY_DEVOURER_GEN_FREQUENCY		= 4f;
			ENEMY_DEVOURER_LV_01_PROB			= 100;
			ENEMY_DEVOURER_LV_02_PROB			= 0;
			ENEMY_DEVOURER_LV_03_PROB			= 0;
			ENEMY_DEVOURER_LV_04_PROB			= 0;



        } else if (currentWave == 11) {
			// Wave 11 drops the vulcan cap from 7 to 4. The raider is its only enemy, and it adds
			// piercing laser pickups.
			MAX_VULCAN_LEVEL = 4;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 4f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 34.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			// One drone pickup at FREQUENCY 33, written as an int literal and converted
			// implicitly.
			BONUS_DRONE_UP_TOTAL 					= 1;
			BONUS_DRONE_UP_FREQUENCY				= 33;
			BONUS_DRONE_UP_PROB 					= 100;


			// First piercing laser group: three pickups at FREQUENCY 7.
			BONUS_PIERCING_LASER_TOTAL 				= 3;
			BONUS_PIERCING_LASER_FREQUENCY			= 7f;
			BONUS_PIERCING_LASER_PROB 				= 100;



			// The raider is the only enemy, from B0, with no A slot written. Its fixed total of 15
			// matches wave 6, but the level 2 weight rises from 10 to 20.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_RAIDER;

			ENEMY_RAIDER_TOTAL						= 15;
			ENEMY_RAIDER_GEN_FREQUENCY				= 2.25f;
			ENEMY_RAIDER_LV_01_PROB					= 80;
			ENEMY_RAIDER_LV_02_PROB					= 20;
			ENEMY_RAIDER_LV_03_PROB					= 0;
			ENEMY_RAIDER_LV_04_PROB					= 0;



        } else if (currentWave == 12) {
			// Wave 12 brings in a single omega wave pickup and returns to six sonic booms. Its
			// only enemy is the flea.
			MAX_VULCAN_LEVEL = 5;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 4f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 34.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;


			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 26f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 6;
			BONUS_SONIC_BOOM_FREQUENCY				= 4f;
			BONUS_SONIC_BOOM_PROB 					= 100;



			// Five flea slots on the even A indices with dispersions 5, 5, 15, 5 and 5, widest at
			// the centre. The total is a fixed 150 with no filler, and level 2 carries the larger
			// weight, 60.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[0]					= 5;

			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[2]					= 5;

			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[4]					= 15;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[6]					= 5;

			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[8]					= 5;

			ENEMY_FLEA_TOTAL						= 150;
			ENEMY_FLEA_GEN_FREQUENCY				= 1.25f;
			ENEMY_FLEA_LV_01_PROB					= 40;
			ENEMY_FLEA_LV_02_PROB					= 60;
			ENEMY_FLEA_LV_03_PROB					= 0;
			ENEMY_FLEA_LV_04_PROB					= 0;


        } else if (currentWave == 13) {
			// Wave 13 replaces the sonic booms with six seeker missiles. It combines a fixed-total
			// sliver, a centre flea filler and a few flowers.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 4f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 6;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 4f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;




			// Four sliver slots, A0, A2, A6 and A8, with a fixed total of 45. This gives the flea
			// filler a BOUND with a known count.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= 45;
			ENEMY_SLIVER_GEN_FREQUENCY				= 2f;
			ENEMY_SLIVER_LV_01_PROB					= 75;
			ENEMY_SLIVER_LV_02_PROB					= 25;
			ENEMY_SLIVER_LV_03_PROB					= 0;
			ENEMY_SLIVER_LV_04_PROB					= 0;


			// The flea takes the one even slot the slivers leave, A4, with dispersion 10. It is a
			// filler bound to the sliver, with weights split 45/45.
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[4]					= 10;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 0.85f;
			ENEMY_FLEA_LV_01_PROB					= 45;
			ENEMY_FLEA_LV_02_PROB					= 45;
			ENEMY_FLEA_LV_03_PROB					= 0;
			ENEMY_FLEA_LV_04_PROB					= 0;
			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_SLIVER;



			// Two flower slots, B10 and B14, with a fixed total of 6 and an even level 1/2 split.
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= 6;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1.5f;
			ENEMY_FLOWER_LV_01_PROB					= 50;
			ENEMY_FLOWER_LV_02_PROB					= 50;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;



        } else if (currentWave == 14) {
			// Wave 14 is the one branch from wave 2 onward that writes a drone pickup total of 1
			// at a short FREQUENCY of 9. Besides the base pickups it adds no other bonus kind.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 4f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 24f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 1;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;




			// Sliver on the outer A slots as a filler bound to the beetle, with weights adding up
			// to 90.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 2f;
			ENEMY_SLIVER_LV_01_PROB					= 45;
			ENEMY_SLIVER_LV_02_PROB					= 45;
			ENEMY_SLIVER_LV_03_PROB					= 0;
			ENEMY_SLIVER_LV_04_PROB					= 0;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_BEETLE;



			// A single flower slot at B17, also a filler bound to the beetle, at FREQUENCY 3.5.
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 3.5f;
			ENEMY_FLOWER_LV_01_PROB					= 50;
			ENEMY_FLOWER_LV_02_PROB					= 50;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_BEETLE;




			// Beetles at B2, B7 and B12 with a fixed total of 9. The beetle is the BOUND of both
			// fillers above.
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= 9;
			ENEMY_BEETLE_GEN_FREQUENCY				= 3f;
			ENEMY_BEETLE_LV_01_PROB					= 100;
			ENEMY_BEETLE_LV_02_PROB					= 0;
			ENEMY_BEETLE_LV_03_PROB					= 0;
			ENEMY_BEETLE_LV_04_PROB					= 0;


        } else if (currentWave == 15) {
			// Wave 15 adds electric radiance pickups. It combines flowers and a centre flea filler
			// with one angel.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 1;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 4f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 20f;
			BONUS_POINTS_UP_PROB 					= 100;

			// First electric radiance group: five pickups at FREQUENCY 4.
			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 5;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 4f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;




			// Flower slots B15, B16, B18 and B19; B17 is skipped. The flower has a fixed total of
			// 12.
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[16]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[18]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= 12;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1f;
			ENEMY_FLOWER_LV_01_PROB					= 50;
			ENEMY_FLOWER_LV_02_PROB					= 50;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;



			// A single flea slot at A4 with dispersion 5 as a filler bound to the angel. Its
			// weights add up to 80.
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[4]					= 5;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 1f;
			ENEMY_FLEA_LV_01_PROB					= 40;
			ENEMY_FLEA_LV_02_PROB					= 30;
			ENEMY_FLEA_LV_03_PROB					= 10;
			ENEMY_FLEA_LV_04_PROB					= 0;
			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_ANGEL;


			// The angel is given all fifteen of B0 to B14, leaving B15 to B19 to the flowers
			// above, so the two types share no B slot. Only one angel is set, at FREQUENCY 5.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 1;
			ENEMY_ANGEL_GEN_FREQUENCY				= 5f;
			ENEMY_ANGEL_LV_01_PROB					= 100;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 0;
			ENEMY_ANGEL_LV_04_PROB					= 0;



        } else if (currentWave == 16) {
			// Wave 16 raises the caps to vulcan 7 and drone 2. Its enemies are a raider with a
			// sliver filler bound to it.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 30f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;




			// Sliver at A3 and A5 with FREQUENCY 1.5 and weights adding up to 60.
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 1.5f;
			ENEMY_SLIVER_LV_01_PROB					= 40;
			ENEMY_SLIVER_LV_02_PROB					= 20;
			ENEMY_SLIVER_LV_03_PROB					= 0;
			ENEMY_SLIVER_LV_04_PROB					= 0;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_RAIDER;


			// Raider from B4 alone with a fixed total of 22 and weights 50/30/20.
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_RAIDER;

			ENEMY_RAIDER_TOTAL						= 22;
			ENEMY_RAIDER_GEN_FREQUENCY				= 1.5f;
			ENEMY_RAIDER_LV_01_PROB					= 50;
			ENEMY_RAIDER_LV_02_PROB					= 30;
			ENEMY_RAIDER_LV_03_PROB					= 20;
			ENEMY_RAIDER_LV_04_PROB					= 0;



        } else if (currentWave == 17) {
			// Wave 17 keeps wave 16's caps. It adds single omega wave, sonic boom and seeker
			// missile pickups at FREQUENCY 15, 10 and 20.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 10f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 15f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 10f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 1;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 20f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;




			// Balls at A0, A4 and A8 with a fixed total of 45, split evenly between levels 1 and
			// 2.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BALL;

			ENEMY_BALL_TOTAL						= 45;
			ENEMY_BALL_GEN_FREQUENCY				= 2f;
			ENEMY_BALL_LV_01_PROB					= 50;
			ENEMY_BALL_LV_02_PROB					= 50;
			ENEMY_BALL_LV_03_PROB					= 0;
			ENEMY_BALL_LV_04_PROB					= 0;



			// Sliver at A3 and A5, between the ball slots, as a filler bound to the ball. Its
			// weights add up to 70.
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 3f;
			ENEMY_SLIVER_LV_01_PROB					= 20;
			ENEMY_SLIVER_LV_02_PROB					= 40;
			ENEMY_SLIVER_LV_03_PROB					= 10;
			ENEMY_SLIVER_LV_04_PROB					= 0;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_BALL;


        } else if (currentWave == 18) {
			// Wave 18 uses only bricks. It pairs an omega wave pickup with four electric radiance
			// pickups.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 37f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 4;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 7f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;


			// All nine A slots name the brick. The fixed total is 180 at FREQUENCY 2, split evenly
			// between levels 1 and 2.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BRICK;

			ENEMY_BRICK_TOTAL						= 180;
			ENEMY_BRICK_GEN_FREQUENCY				= 2f;
			ENEMY_BRICK_LV_01_PROB					= 50;
			ENEMY_BRICK_LV_02_PROB					= 50;
			ENEMY_BRICK_LV_03_PROB					= 0;
			ENEMY_BRICK_LV_04_PROB					= 0;

			// Hole probability 50, the highest BRICK_HOLE_PROB in the method.
			BRICK_HOLE_PROB							= 50;


        } else if (currentWave == 19) {
			// Wave 19 keeps the caps at 7/2. It brings back delta wave and piercing laser pickups
			// and runs three fillers bound to one devourer.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 25f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 30f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 4;
			BONUS_PIERCING_LASER_FREQUENCY			= 5f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 27f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;



			// USE_CENTRAL_POINTS_B is given an EnemyGenerator type constant, not a bool, and here
			// it names the flower. It is written only in waves 19, 26, 30 and 50, and the other
			// three name the devourer.
			USE_CENTRAL_POINTS_B = EnemyGenerator.ENEMY_FLOWER;
			// Six flower B slots in the same 1/6/11 and 3/8/13 runs as wave 8. Here the flower is
			// a filler bound to the devourer, with all weight on level 1.
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 2f;
			ENEMY_FLOWER_LV_01_PROB					= 100;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_DEVOURER;


			// Devourer children at A0 and A8 with dispersion 5. Their weights add up to 75, all on
			// level 1.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[0]					= 5;

			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[8]					= 5;

			ENEMY_DEVOURER_CHILD_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY		= 3f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB			= 75;
			ENEMY_DEVOURER_CHILD_LV_02_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_03_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_04_PROB			= 0;
			ENEMY_DEVOURER_CHILD_FILLER				= true;
			ENEMY_DEVOURER_CHILD_BOUND				= EnemyGenerator.ENEMY_DEVOURER;


			// One devourer slot at B7, which the flower runs do not use. Its fixed total is 2, and
			// it is the BOUND of all three fillers.
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 2;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 100;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 0;
			ENEMY_DEVOURER_LV_04_PROB				= 0;



			// Sliver at A2 and A6 with no level 1 weight, and weights adding up to 60.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 3f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 40;
			ENEMY_SLIVER_LV_03_PROB					= 20;
			ENEMY_SLIVER_LV_04_PROB					= 0;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_DEVOURER;



        } else if (currentWave == 20) {
			// Wave 20 writes seven bonus kinds besides the base three. Most are single pickups
			// staggered in FREQUENCY: sonic boom 4, seeker missile 11, piercing laser 18, electric
			// radiance 25 and delta wave 30.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 15f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 30f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 4f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 1;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 11f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 18f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 25f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;



			// Seven flower slots written out of index order. FILLER is true while the total is a
			// fixed 21 instead of ENEMY_MAX_COUNT, the only filler in the method with a literal
			// total.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= 21;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1f;
			ENEMY_FLOWER_LV_01_PROB					= 50;
			ENEMY_FLOWER_LV_02_PROB					= 50;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_ANGEL;


			// Ten angel slots, none shared with the flowers above. Slots B16, B17 and B18 are
			// written by neither type. Two angels are set, weighted 25/75 towards level 2.
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 2;
			ENEMY_ANGEL_GEN_FREQUENCY				= 5f;
			ENEMY_ANGEL_LV_01_PROB					= 25;
			ENEMY_ANGEL_LV_02_PROB					= 75;
			ENEMY_ANGEL_LV_03_PROB					= 0;
			ENEMY_ANGEL_LV_04_PROB					= 0;



        } else if (currentWave == 21) {
			// Wave 21 drops the caps back to vulcan 4 and drone 1. Ants are its only enemy.
			MAX_VULCAN_LEVEL = 4;
			MAX_DRONE_COUNT = 1;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 47f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 1;
			BONUS_DRONE_UP_FREQUENCY				= 35f;
			BONUS_DRONE_UP_PROB 					= 100;


			// First nuclear blast group: four pickups at FREQUENCY 7.
			BONUS_NUCLEAR_BLAST_TOTAL 				= 4;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 7f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 36f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;



			// ANT_PREFERRED_PATHS has indices 0 to 9. Here every entry is 10, so the ten weights
			// add up to 100. Ants are never given a GENERATION_POINTS slot in any branch, so this
			// array is the only placement field this method writes for them.
			ANT_PREFERRED_PATHS[0]					= 10;
			ANT_PREFERRED_PATHS[1]					= 10;
			ANT_PREFERRED_PATHS[2]					= 10;
			ANT_PREFERRED_PATHS[3]					= 10;
			ANT_PREFERRED_PATHS[4]					= 10;
			ANT_PREFERRED_PATHS[5]					= 10;
			ANT_PREFERRED_PATHS[6]					= 10;
			ANT_PREFERRED_PATHS[7]					= 10;
			ANT_PREFERRED_PATHS[8]					= 10;
			ANT_PREFERRED_PATHS[9]					= 10;
			// A fixed total of 100 ants at FREQUENCY 0.5, all at level 2.
			ENEMY_ANT_TOTAL							= 100;
			ENEMY_ANT_GEN_FREQUENCY					= 0.5f;
			ENEMY_ANT_LV_01_PROB					= 0;
			ENEMY_ANT_LV_02_PROB					= 100;
			ENEMY_ANT_LV_03_PROB					= 0;
			ENEMY_ANT_LV_04_PROB					= 0;



        } else if (currentWave == 22) {
			// Wave 22 brings the caps back up to 7/2. It adds the first theta wave pickup and
			// three drone pickups at FREQUENCY 5.5.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 3;
			BONUS_DRONE_UP_FREQUENCY				= 5.5f;
			BONUS_DRONE_UP_PROB 					= 100;

			// First theta wave group: a single pickup at FREQUENCY 9.
			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 4f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 2;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 11f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;



			// Sliver at A2, A4 and A6 with a fixed total of 60, split between levels 2 and 3. The
			// sliver is the BOUND of both fillers below.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= 60;
			ENEMY_SLIVER_GEN_FREQUENCY				= 1.5f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 50;
			ENEMY_SLIVER_LV_03_PROB					= 50;
			ENEMY_SLIVER_LV_04_PROB					= 0;




			// Flea at A1 and A7 with dispersion 10, as a filler whose weights add up to 70.
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[1]					= 10;

			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[7]					= 10;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 0.75f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 50;
			ENEMY_FLEA_LV_03_PROB					= 20;
			ENEMY_FLEA_LV_04_PROB					= 0;

			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_SLIVER;




			// Flowers at B6, B8 and B12 as a second filler bound to the sliver, all at level 2.
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 2f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 100;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_SLIVER;



        } else if (currentWave == 23) {
			// Wave 23 combines theta wave, delta wave, seeker missile and two nuclear blast
			// pickups. Its enemies are fixed-total fleas and flowers plus a brick filler.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 33.4f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 3;
			BONUS_DRONE_UP_FREQUENCY				= 5.5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 23.5f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 1;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 4f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 				= 2;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 13f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;



			// Flea at A1 and A7 with dispersion 5 and a fixed total of 112. It is the brick's
			// BOUND below.
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[1]					= 5;

			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[7]					= 5;

			ENEMY_FLEA_TOTAL						= 112;
			ENEMY_FLEA_GEN_FREQUENCY				= 0.65f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 50;
			ENEMY_FLEA_LV_03_PROB					= 50;
			ENEMY_FLEA_LV_04_PROB					= 0;



			// Eight flower slots in runs of four (1/6/11/16 and 3/8/13/18) with a fixed total of
			// 32, all at level 2.
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[16]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[18]					= EnemyGenerator.ENEMY_FLOWER;
			ENEMY_FLOWER_TOTAL						= 32;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 100;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;



			// A single brick slot at the centre A4 as a filler bound to the flea. Its weights add
			// up to 70.
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BRICK;

			ENEMY_BRICK_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_BRICK_GEN_FREQUENCY				= 2.5f;
			ENEMY_BRICK_LV_01_PROB					= 0;
			ENEMY_BRICK_LV_02_PROB					= 50;
			ENEMY_BRICK_LV_03_PROB					= 20;
			ENEMY_BRICK_LV_04_PROB					= 0;

			ENEMY_BRICK_FILLER						= true;
			ENEMY_BRICK_BOUND						= EnemyGenerator.ENEMY_FLEA;


			// Hole probability 40 for the bricks of this wave.
			BRICK_HOLE_PROB							= 40;


        } else if (currentWave == 24) {
			// Wave 24 keeps the caps at 7/2. It adds three piercing laser pickups, with a sliver
			// filler and a flower filler both bound to the beetle.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 5f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 11f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 3;
			BONUS_PIERCING_LASER_FREQUENCY			= 7f;
			BONUS_PIERCING_LASER_PROB 				= 100;




			// Sliver on the outer A slots with weights 40/40 on levels 2 and 3, adding up to 80.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 2f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 40;
			ENEMY_SLIVER_LV_03_PROB					= 40;
			ENEMY_SLIVER_LV_04_PROB					= 0;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_BEETLE;




			// Flowers at B2, B7 and B12 as a filler bound to the beetle, all at level 2.
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1.5f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 100;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_BEETLE;





			// Beetles at B0, B10, B4 and B14, which the flowers do not use. The fixed total is 12,
			// all at level 2.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= 12;
			ENEMY_BEETLE_GEN_FREQUENCY				= 3f;
			ENEMY_BEETLE_LV_01_PROB					= 0;
			ENEMY_BEETLE_LV_02_PROB					= 100;
			ENEMY_BEETLE_LV_03_PROB					= 0;
			ENEMY_BEETLE_LV_04_PROB					= 0;


        } else if (currentWave == 25) {
			// Wave 25 slows shield pickups to FREQUENCY 7. It combines a flower filler, a
			// single-path ant stream and two angels.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 7f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 10f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 30f;
			BONUS_DELTA_WAVE_PROB 					= 100;


			BONUS_NUCLEAR_BLAST_TOTAL 				= 2;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 7f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 21f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 28f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;



			// Flowers at B5 and B10 as a filler bound to the angel.
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1.5f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 100;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_ANGEL;



			// All ant weight goes on path index 3 and every other index gets 0. Compared with wave
			// 21's even spread, this sends the ants along one path.
			ANT_PREFERRED_PATHS[0]					= 0;
			ANT_PREFERRED_PATHS[1]					= 0;
			ANT_PREFERRED_PATHS[2]					= 0;
			ANT_PREFERRED_PATHS[3]					= 100;
			ANT_PREFERRED_PATHS[4]					= 0;
			ANT_PREFERRED_PATHS[5]					= 0;
			ANT_PREFERRED_PATHS[6]					= 0;
			ANT_PREFERRED_PATHS[7]					= 0;
			ANT_PREFERRED_PATHS[8]					= 0;
			ANT_PREFERRED_PATHS[9]					= 0;
			ENEMY_ANT_TOTAL							= 80;
			ENEMY_ANT_GEN_FREQUENCY					= 0.5f;
			ENEMY_ANT_LV_01_PROB					= 0;
			ENEMY_ANT_LV_02_PROB					= 100;
			ENEMY_ANT_LV_03_PROB					= 0;
			ENEMY_ANT_LV_04_PROB					= 0;




			// Angels at B6, B7, B8, B11, B12 and B13, which the flowers do not use. Two angels are
			// set, weighted 85/15 between levels 2 and 3.
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 2;
			ENEMY_ANGEL_GEN_FREQUENCY				= 7.5f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 85;
			ENEMY_ANGEL_LV_03_PROB					= 15;
			ENEMY_ANGEL_LV_04_PROB					= 0;


        } else if (currentWave == 26) {
			// Wave 26 raises the vulcan cap to 8. It runs three fillers bound to the devourer.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 2;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 10f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 25f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 2;
			BONUS_PIERCING_LASER_FREQUENCY			= 7f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 21f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 				= 1;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 28f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;




			// A single flea slot at A0 with dispersion 5, as a filler split evenly between levels
			// 2 and 3.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[0]					= 5;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 1.5f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 50;
			ENEMY_FLEA_LV_03_PROB					= 50;
			ENEMY_FLEA_LV_04_PROB					= 0;

			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_DEVOURER;




			// Flowers at B2, B7, B12 and B17 as a filler bound to the devourer. B7 is a flower
			// slot in this wave, unlike waves 10 and 19.
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 2f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 100;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_DEVOURER;




			// Devourer children at A6 and A8 with dispersion 5, all at level 2.
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[6]					= 5;

			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[8]					= 5;

			ENEMY_DEVOURER_CHILD_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY		= 2.5f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_02_PROB			= 100;
			ENEMY_DEVOURER_CHILD_LV_03_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_04_PROB			= 0;
			ENEMY_DEVOURER_CHILD_FILLER				= true;
			ENEMY_DEVOURER_CHILD_BOUND				= EnemyGenerator.ENEMY_DEVOURER;




			// The devourer is named in USE_CENTRAL_POINTS_B and placed at B6 rather than B7, which
			// the flowers hold here. Three devourers are set, split evenly between levels 1 and 2.
			USE_CENTRAL_POINTS_B = EnemyGenerator.ENEMY_DEVOURER;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 3;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 50;
			ENEMY_DEVOURER_LV_02_PROB				= 50;
			ENEMY_DEVOURER_LV_03_PROB				= 0;
			ENEMY_DEVOURER_LV_04_PROB				= 0;



        } else if (currentWave == 27) {
			// Wave 27 raises the drone cap to 3 while trimming vulcan pickups to three and shield
			// pickups to two.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 3;


			BONUS_VULCAN_UP_TOTAL 					= 3;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 2;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 2;
			BONUS_DRONE_UP_FREQUENCY				= 10f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 15f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 2;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;


			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 21f;
			BONUS_PIERCING_LASER_PROB 				= 100;




			// B4 is given ANY_ENEMY, not a single type. The angel block below writes B4 again
			// with the same value.
			GENERATION_POINTS_B[4]					= EnemyGenerator.ANY_ENEMY;

			// The raider gets a total of 30 but no slot in this branch names ENEMY_RAIDER. B4 is
			// the only B slot left unset to the angel, and it holds ANY_ENEMY.
			ENEMY_RAIDER_TOTAL 			 			= 30;
			ENEMY_RAIDER_GEN_FREQUENCY 				= 1f;
			ENEMY_RAIDER_LV_01_PROB					= 10;
			ENEMY_RAIDER_LV_02_PROB					= 40;
			ENEMY_RAIDER_LV_03_PROB					= 50;
			ENEMY_RAIDER_LV_04_PROB					= 0;




			// The sliver block names no ENEMY_SLIVER slot. A0 and A8 get ANY_ENEMY here, and the
			// ball block below writes the same value to them again. The sliver's weights add up to
			// 75, all on level 3.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 2.5f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 0;
			ENEMY_SLIVER_LV_03_PROB					= 75;
			ENEMY_SLIVER_LV_04_PROB					= 0;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_ANGEL;




			// Fourteen B slots name the angel, with B4 set to ANY_ENEMY again. One angel is set,
			// at FREQUENCY 34.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 1;
			ENEMY_ANGEL_GEN_FREQUENCY				= 34f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 100;
			ENEMY_ANGEL_LV_03_PROB					= 0;
			ENEMY_ANGEL_LV_04_PROB					= 0;



			// Balls take A1 to A7 while A0 and A8 keep ANY_ENEMY. Nine balls are set, at FREQUENCY
			// 35.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_BALL_TOTAL 						= 9;
			ENEMY_BALL_GEN_FREQUENCY				= 35f;
			ENEMY_BALL_LV_01_PROB					= 0;
			ENEMY_BALL_LV_02_PROB					= 90;
			ENEMY_BALL_LV_03_PROB					= 10;
			ENEMY_BALL_LV_04_PROB					= 0;



        } else if (currentWave == 28) {
			// Wave 28 writes ten bonus kinds, each at a single pickup or a small count. Its
			// enemies are an intruder and a ball that use only ANY_ENEMY slots, plus one angel.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 3;


			BONUS_VULCAN_UP_TOTAL 					= 3;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 2;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 32f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 3;
			BONUS_DRONE_UP_FREQUENCY				= 5.5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 15f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 12f;
			BONUS_THETA_WAVE_PROB 					= 100;


			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 4f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 1;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 11f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 18f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 25f;
			BONUS_SONIC_BOOM_PROB 					= 100;




			// All nine A slots get ANY_ENEMY here, and the ball block below writes them again with
			// the same value. The intruder has no slot of its own in this wave.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_INTRUDER_TOTAL					= 30;
			ENEMY_INTRUDER_GEN_FREQUENCY			= 1f;
			ENEMY_INTRUDER_LV_01_PROB				= 100;
			ENEMY_INTRUDER_LV_02_PROB				= 0;
			ENEMY_INTRUDER_LV_03_PROB				= 0;
			ENEMY_INTRUDER_LV_04_PROB				= 0;
			// INTRUDER_ASSAULT_PROB is written in every branch that uses the intruder: 0 in waves
			// 28, 32 and 36, 1 in wave 48, and 100 in waves 49 and 50.
			INTRUDER_ASSAULT_PROB 					= 0;



			// Eight angel slots: 1, 2, 3, 7, 10, 14, 15 and 19. Wave 32 reuses the same set.
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 1;
			ENEMY_ANGEL_GEN_FREQUENCY				= 20f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 75;
			ENEMY_ANGEL_LV_03_PROB					= 25;
			ENEMY_ANGEL_LV_04_PROB					= 0;



			// These nine writes repeat the ANY_ENEMY values above, so removing either group leaves
			// the same array. The ball's nine are set at FREQUENCY 33 with no slot of its own.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_BALL_TOTAL 						= 9;
			ENEMY_BALL_GEN_FREQUENCY				= 33f;
			ENEMY_BALL_LV_01_PROB					= 0;
			ENEMY_BALL_LV_02_PROB					= 90;
			ENEMY_BALL_LV_03_PROB					= 10;
			ENEMY_BALL_LV_04_PROB					= 0;


        } else if (currentWave == 29) {
			// Wave 29 uses only bricks, and no drone pickup group is written. Electric radiance is
			// the main extra pickup, with four at FREQUENCY 7.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 3;


			BONUS_VULCAN_UP_TOTAL 					= 3;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 2;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 32f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 20f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 4;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 7f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;



			// All nine A slots name the brick. The fixed total is 180, as in wave 18, but the
			// weights move up to 50/30/20 over levels 2 to 4.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BRICK;

			ENEMY_BRICK_TOTAL						= 180;
			ENEMY_BRICK_GEN_FREQUENCY				= 2f;
			ENEMY_BRICK_LV_01_PROB					= 0;
			ENEMY_BRICK_LV_02_PROB					= 50;
			ENEMY_BRICK_LV_03_PROB					= 30;
			ENEMY_BRICK_LV_04_PROB					= 20;

			BRICK_HOLE_PROB							= 30;


        } else if (currentWave == 30) {
			// Wave 30 raises the drone cap to 4 and gives four drone pickups to match. Its enemies
			// are devourer children bound to the devourer.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 3;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 2;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 32f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;


			BONUS_SONIC_BOOM_TOTAL 					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 4f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 1;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 11f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 18f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 25f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;


			// Devourer children at A0, A4 and A8, each with dispersion 5, all at level 2.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[0]					= 5;

			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[4]					= 5;

			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[8]					= 5;

			ENEMY_DEVOURER_CHILD_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY		= 1.5f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_02_PROB			= 100;
			ENEMY_DEVOURER_CHILD_LV_03_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_04_PROB			= 0;
			ENEMY_DEVOURER_CHILD_FILLER				= true;
			ENEMY_DEVOURER_CHILD_BOUND				= EnemyGenerator.ENEMY_DEVOURER;



			// USE_CENTRAL_POINTS_B names the devourer, which is placed at B6 and B8. Three
			// devourers are set, split evenly between levels 2 and 3.
			USE_CENTRAL_POINTS_B = EnemyGenerator.ENEMY_DEVOURER;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_DEVOURER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 3;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 50;
			ENEMY_DEVOURER_LV_03_PROB				= 50;
			ENEMY_DEVOURER_LV_04_PROB				= 0;


        } else if (currentWave == 31) {
			// Wave 31 lowers the caps to vulcan 6 and drone 2. It raises vulcan pickups to six and
			// shield pickups to four.
			MAX_VULCAN_LEVEL = 6;
			MAX_DRONE_COUNT = 2;


			BONUS_VULCAN_UP_TOTAL 					= 6;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 7f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 34.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 4f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 3;
			BONUS_DELTA_WAVE_FREQUENCY				= 10f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 34f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			// A single nuclear blast at FREQUENCY 2, the shortest bonus FREQUENCY in this wave.
			BONUS_NUCLEAR_BLAST_TOTAL 				= 1;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 2f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 2;
			BONUS_SONIC_BOOM_FREQUENCY				= 11f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 1;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 28f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;



			// Flea at A2, A4 and A6 with dispersions 10, 30 and 10 and a fixed total of 150. It is
			// the flower's BOUND below.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[2]					= 10;

			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[4]					= 30;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[6]					= 10;

			ENEMY_FLEA_TOTAL						= 150;
			ENEMY_FLEA_GEN_FREQUENCY				= 0.75f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 25;
			ENEMY_FLEA_LV_03_PROB					= 75;
			ENEMY_FLEA_LV_04_PROB					= 0;




			// Eight flower slots (0, 5, 10, 15, 4, 9, 14, 19) cover the two outer columns of a
			// five-wide pattern. The flower is a filler weighted 25/75 between levels 2 and 3.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 25;
			ENEMY_FLOWER_LV_03_PROB					= 75;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_FLEA;



        } else if (currentWave == 32) {
			// Wave 32 sets the caps to vulcan 7 and drone 3. It pairs intruders on every A slot
			// with two angels.
			MAX_VULCAN_LEVEL = 7;
			MAX_DRONE_COUNT = 3;


			BONUS_VULCAN_UP_TOTAL 					= 5;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 7f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 34.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 30f;
			BONUS_DELTA_WAVE_PROB 					= 100;


			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 2f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 4;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;



			// All nine A slots name the intruder. The fixed total is 50 at FREQUENCY 0.75, all at
			// level 2.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_INTRUDER;

			ENEMY_INTRUDER_TOTAL					= 50;
			ENEMY_INTRUDER_GEN_FREQUENCY			= 0.75f;
			ENEMY_INTRUDER_LV_01_PROB				= 0;
			ENEMY_INTRUDER_LV_02_PROB				= 100;
			ENEMY_INTRUDER_LV_03_PROB				= 0;
			ENEMY_INTRUDER_LV_04_PROB				= 0;
			INTRUDER_ASSAULT_PROB 					= 0;



			// The same eight angel slots as wave 28. Two angels are set, all at level 3.
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 2;
			ENEMY_ANGEL_GEN_FREQUENCY				= 15f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 100;
			ENEMY_ANGEL_LV_04_PROB					= 0;



        } else if (currentWave == 33) {
			// Wave 33 raises the vulcan cap to 8. Its enemies are a large spectre group and a few
			// slivers.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 3;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 7f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 42f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 3;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 2f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 5;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;


			// The spectre gets a total of 50, but no branch in this method names ENEMY_SPECTRE in
			// either GENERATION_POINTS array. Its placement is not set through those slots.
			ENEMY_SPECTRE_TOTAL						= 50;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 0.9f;
			ENEMY_SPECTRE_LV_01_PROB				= 50;
			ENEMY_SPECTRE_LV_02_PROB				= 50;
			ENEMY_SPECTRE_LV_03_PROB				= 0;
			ENEMY_SPECTRE_LV_04_PROB				= 0;



			// All nine A slots name the sliver, with only nine at FREQUENCY 47, the largest
			// generation FREQUENCY in the method. Its weights spread over all four levels.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= 9;
			ENEMY_SLIVER_GEN_FREQUENCY				= 47f;
			ENEMY_SLIVER_LV_01_PROB					= 10;
			ENEMY_SLIVER_LV_02_PROB					= 30;
			ENEMY_SLIVER_LV_03_PROB					= 30;
			ENEMY_SLIVER_LV_04_PROB					= 30;



        } else if (currentWave == 34) {
			// Wave 34 raises the drone cap to 4. It runs a sliver filler bound to a single
			// devourer, with raiders and balls alongside.
			MAX_VULCAN_LEVEL = 8;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 7f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 37f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 3;
			BONUS_DRONE_UP_FREQUENCY				= 11f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 20f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_SEEKER_MISSLE_TOTAL 				= 3;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 28f;
			BONUS_PIERCING_LASER_PROB 				= 100;




			// The sliver block uses ANY_ENEMY at A0 and A8 rather than ENEMY_SLIVER. It is a
			// filler bound to the devourer, split evenly between levels 3 and 4.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 3f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 0;
			ENEMY_SLIVER_LV_03_PROB					= 50;
			ENEMY_SLIVER_LV_04_PROB					= 50;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_DEVOURER;




			// Raider from B0 with a fixed total of 40 and weights 20/70/10 over levels 2 to 4.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_RAIDER;

			ENEMY_RAIDER_TOTAL 			 			= 40;
			ENEMY_RAIDER_GEN_FREQUENCY 				= 1f;
			ENEMY_RAIDER_LV_01_PROB					= 0;
			ENEMY_RAIDER_LV_02_PROB					= 20;
			ENEMY_RAIDER_LV_03_PROB					= 70;
			ENEMY_RAIDER_LV_04_PROB					= 10;



			// One devourer at B7 with FREQUENCY 45, all at level 3. It is the sliver's BOUND.
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 1;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 45f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 100;
			ENEMY_DEVOURER_LV_04_PROB				= 0;



			// Balls take A1 to A7 and A0/A8 keep ANY_ENEMY, the same layout as wave 27. Nine balls
			// are set, at FREQUENCY 46.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_BALL_TOTAL 						= 9;
			ENEMY_BALL_GEN_FREQUENCY				= 46f;
			ENEMY_BALL_LV_01_PROB					= 0;
			ENEMY_BALL_LV_02_PROB					= 50;
			ENEMY_BALL_LV_03_PROB					= 50;
			ENEMY_BALL_LV_04_PROB					= 0;



        } else if (currentWave == 35) {
			// Wave 35 raises the vulcan cap to 9. Its enemies are a fast sliver filler and
			// beetles.
			MAX_VULCAN_LEVEL = 9;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 30f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 9f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 13f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 17f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 4;
			BONUS_SONIC_BOOM_FREQUENCY				= 6f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 31f;
			BONUS_PIERCING_LASER_PROB 				= 100;




			// Sliver on the outer A slots at FREQUENCY 0.5, as a filler bound to the beetle with
			// weights over all four levels adding up to 100.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 0.5f;
			ENEMY_SLIVER_LV_01_PROB					= 15;
			ENEMY_SLIVER_LV_02_PROB					= 35;
			ENEMY_SLIVER_LV_03_PROB					= 40;
			ENEMY_SLIVER_LV_04_PROB					= 10;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_BEETLE;



			// Six beetle slots, two columns of three five apart. The fixed total is 24 at
			// FREQUENCY 2, all at level 3.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= 24;
			ENEMY_BEETLE_GEN_FREQUENCY				= 2f;
			ENEMY_BEETLE_LV_01_PROB					= 0;
			ENEMY_BEETLE_LV_02_PROB					= 0;
			ENEMY_BEETLE_LV_03_PROB					= 100;
			ENEMY_BEETLE_LV_04_PROB					= 0;


        } else if (currentWave == 36) {
			// Wave 36 fills every A slot with exactly one type: intruders in the middle, devourer
			// children at 1 and 7, and bricks at the ends.
			MAX_VULCAN_LEVEL = 9;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 34.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 					= 2;
			BONUS_NUCLEAR_BLAST_FREQUENCY				= 7f;
			BONUS_NUCLEAR_BLAST_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 21f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL			= 1;
			// FREQUENCY is written as the int literal 32 and converted implicitly.
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 32;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;



			// Intruders at A2 to A6 with a fixed total of 50. It is the brick's BOUND below.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_INTRUDER;

			ENEMY_INTRUDER_TOTAL					= 50;
			ENEMY_INTRUDER_GEN_FREQUENCY			= 0.75f;
			ENEMY_INTRUDER_LV_01_PROB				= 0;
			ENEMY_INTRUDER_LV_02_PROB				= 50;
			ENEMY_INTRUDER_LV_03_PROB				= 50;
			ENEMY_INTRUDER_LV_04_PROB				= 0;
			INTRUDER_ASSAULT_PROB 					= 0;




			// Devourer children at A1 and A7 with dispersion 5, as a filler bound to the devourer,
			// all at level 3.
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[1]					= 5;

			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[7]					= 5;

			ENEMY_DEVOURER_CHILD_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY		= 1.5f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_02_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_03_PROB			= 100;
			ENEMY_DEVOURER_CHILD_LV_04_PROB			= 0;
			ENEMY_DEVOURER_CHILD_FILLER				= true;
			ENEMY_DEVOURER_CHILD_BOUND				= EnemyGenerator.ENEMY_DEVOURER;




			// A single devourer at B7 with FREQUENCY 42, all at level 3.
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 1;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 42f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 100;
			ENEMY_DEVOURER_LV_04_PROB				= 0;



			// Bricks at A0 and A8 as a filler bound to the intruder, with weights over levels 2 to
			// 4 adding up to 100.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BRICK;



			ENEMY_BRICK_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_BRICK_GEN_FREQUENCY				= 1.5f;
			ENEMY_BRICK_LV_01_PROB					= 0;
			ENEMY_BRICK_LV_02_PROB					= 25;
			ENEMY_BRICK_LV_03_PROB					= 55;
			ENEMY_BRICK_LV_04_PROB					= 20;
			ENEMY_BRICK_FILLER						= true;
			ENEMY_BRICK_BOUND						= EnemyGenerator.ENEMY_INTRUDER;


			// Hole probability 15 for this wave's bricks.
			BRICK_HOLE_PROB							= 15;


        } else if (currentWave == 37) {
			// Wave 37 combines an ant stream on one path with a flea filler bound to the ants and
			// a flower filler bound to the flea.
			MAX_VULCAN_LEVEL = 9;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 37f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 					= 2;
			BONUS_NUCLEAR_BLAST_FREQUENCY				= 7f;
			BONUS_NUCLEAR_BLAST_PROB 					= 100;

			BONUS_PIERCING_LASER_TOTAL					= 1;
			BONUS_PIERCING_LASER_FREQUENCY				= 21f;
			BONUS_PIERCING_LASER_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 				= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY			= 30f;
			BONUS_ELECTRIC_RADIANCE_PROB 				= 100;


			// All ant weight goes on path index 8. A fixed total of 80 ants is set, all at level
			// 3.
			ANT_PREFERRED_PATHS[0]					= 0;
			ANT_PREFERRED_PATHS[1]					= 0;
			ANT_PREFERRED_PATHS[2]					= 0;
			ANT_PREFERRED_PATHS[3]					= 0;
			ANT_PREFERRED_PATHS[4]					= 0;
			ANT_PREFERRED_PATHS[5]					= 0;
			ANT_PREFERRED_PATHS[6]					= 0;
			ANT_PREFERRED_PATHS[7]					= 0;
			ANT_PREFERRED_PATHS[8]					= 100;
			ANT_PREFERRED_PATHS[9]					= 0;
			ENEMY_ANT_TOTAL							= 80;
			ENEMY_ANT_GEN_FREQUENCY					= 0.5f;
			ENEMY_ANT_LV_01_PROB					= 0;
			ENEMY_ANT_LV_02_PROB					= 0;
			ENEMY_ANT_LV_03_PROB					= 100;
			ENEMY_ANT_LV_04_PROB					= 0;




			// Flea at A1 (dispersion 5) and A3 (dispersion 15) as a filler bound to the ant.
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[1]					= 5;

			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[3]					= 15;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 0.5f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 25;
			ENEMY_FLEA_LV_03_PROB					= 50;
			ENEMY_FLEA_LV_04_PROB					= 25;
			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_ANT;



			// Flowers at B15 to B17 as a filler bound to the flea, which is itself a filler. This
			// is the one chained BOUND in the method.
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[16]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 2f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 100;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_FLEA;



        } else if (currentWave == 38) {
			// Wave 38 raises the vulcan cap to 10. It uses six electric radiance pickups and one
			// early nuclear blast at FREQUENCY 4.
			MAX_VULCAN_LEVEL = 10;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 34.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 11f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 27.5f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_NUCLEAR_BLAST_TOTAL 					= 1;
			BONUS_NUCLEAR_BLAST_FREQUENCY				= 4f;
			BONUS_NUCLEAR_BLAST_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 				= 6;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY			= 7f;
			BONUS_ELECTRIC_RADIANCE_PROB 				= 100;



			// Four flea slots at A1, A2, A6 and A7 with dispersion 5 each. The fixed total of 300
			// is the largest flea total in the method.
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[1]					= 5;

			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[2]					= 5;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[6]					= 5;

			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_FLEA;
			DISPERSION_FACTORS_A[7]					= 5;

			ENEMY_FLEA_TOTAL						= 300;
			ENEMY_FLEA_GEN_FREQUENCY					= 0.5f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 0;
			ENEMY_FLEA_LV_03_PROB					= 50;
			ENEMY_FLEA_LV_04_PROB					= 50;




			// Bricks at A0, A4 and A8 as a filler bound to the flea, with weights over levels 2 to
			// 4 adding up to 100.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BRICK;


			ENEMY_BRICK_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_BRICK_GEN_FREQUENCY				= 1.5f;
			ENEMY_BRICK_LV_01_PROB					= 0;
			ENEMY_BRICK_LV_02_PROB					= 20;
			ENEMY_BRICK_LV_03_PROB					= 50;
			ENEMY_BRICK_LV_04_PROB					= 30;
			ENEMY_BRICK_FILLER						= true;
			ENEMY_BRICK_BOUND						= EnemyGenerator.ENEMY_FLEA;


			// Hole probability 30 for this wave's bricks.
			BRICK_HOLE_PROB							= 30;


		}else if (currentWave == 39) {
			// Wave 39 keeps the caps at 10/4. It runs a spectre group with two fillers bound to
			// it.
			MAX_VULCAN_LEVEL = 10;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 17f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 12f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 13f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 19f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 				= 5;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY			= 7f;
			BONUS_ELECTRIC_RADIANCE_PROB 				= 100;




			// Fifty spectres at FREQUENCY 0.8, split between levels 2 and 3. They are the BOUND of
			// both fillers below.
			ENEMY_SPECTRE_TOTAL						= 50;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 0.8f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 50;
			ENEMY_SPECTRE_LV_03_PROB				= 50;
			ENEMY_SPECTRE_LV_04_PROB				= 0;



			// Sliver at A3 and A5 as a filler with weights over levels 2 to 4 adding up to 100.
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 1.5f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 30;
			ENEMY_SLIVER_LV_03_PROB					= 30;
			ENEMY_SLIVER_LV_04_PROB					= 40;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_SPECTRE;




			// Balls from the centre slot A4 alone as a second filler bound to the spectre.
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BALL;

			ENEMY_BALL_TOTAL 						= ENEMY_MAX_COUNT;
			ENEMY_BALL_GEN_FREQUENCY				= 3f;
			ENEMY_BALL_LV_01_PROB					= 0;
			ENEMY_BALL_LV_02_PROB					= 50;
			ENEMY_BALL_LV_03_PROB					= 50;
			ENEMY_BALL_LV_04_PROB					= 0;
			ENEMY_BALL_FILLER						= true;
			ENEMY_BALL_BOUND						= EnemyGenerator.ENEMY_SPECTRE;



        } else if (currentWave == 40) {
			// Wave 40 raises the caps to vulcan 11 and drone 5. It combines devourers, angels and
			// two fillers.
			MAX_VULCAN_LEVEL = 11;
			MAX_DRONE_COUNT = 5;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 40f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 5;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 12f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 				= 3;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 7f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 1;
			BONUS_SONIC_BOOM_FREQUENCY				= 28f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 35f;
			BONUS_PIERCING_LASER_PROB 				= 100;



			// Devourer children at A2 and A6 with dispersion 5, all at level 4, as a filler bound
			// to the devourer.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[2]					= 5;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[6]					= 5;

			ENEMY_DEVOURER_CHILD_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY		= 1.25f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_02_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_03_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_04_PROB			= 100;
			ENEMY_DEVOURER_CHILD_FILLER				= true;
			ENEMY_DEVOURER_CHILD_BOUND				= EnemyGenerator.ENEMY_DEVOURER;


			// Three devourers from B7, split evenly between levels 3 and 4.
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 3;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 50;
			ENEMY_DEVOURER_LV_04_PROB				= 50;



			// Angels on six B slots (0, 4, 5, 9, 10, 14). Four angels are set, all at level 3.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 4;
			ENEMY_ANGEL_GEN_FREQUENCY				= 9f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 100;
			ENEMY_ANGEL_LV_04_PROB					= 0;


			// Flowers at B15 and B19 as a filler bound to the angel, all at level 3.
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;
			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 100;
			ENEMY_FLOWER_LV_04_PROB					= 0;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_ANGEL;


        } else if (currentWave == 41) {
			// Wave 41 lowers the caps to vulcan 10 and drone 4. It offers eight vulcan pickups at
			// FREQUENCY 3 and six shield pickups.
			MAX_VULCAN_LEVEL = 10;
			MAX_DRONE_COUNT = 4;


			BONUS_VULCAN_UP_TOTAL 					= 8;
			BONUS_VULCAN_UP_FREQUENCY				= 3f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 6;
			BONUS_SHIELD_UP_FREQUENCY				= 4f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 37f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 9f;
			BONUS_THETA_WAVE_PROB 					= 100;


			BONUS_PIERCING_LASER_TOTAL 				= 5;
			BONUS_PIERCING_LASER_FREQUENCY			= 7f;
			BONUS_PIERCING_LASER_PROB 				= 100;



			// Even ant weights over all ten paths, as in wave 21. A fixed total of 80 ants is set,
			// all at level 4.
			ANT_PREFERRED_PATHS[0]					= 10;
			ANT_PREFERRED_PATHS[1]					= 10;
			ANT_PREFERRED_PATHS[2]					= 10;
			ANT_PREFERRED_PATHS[3]					= 10;
			ANT_PREFERRED_PATHS[4]					= 10;
			ANT_PREFERRED_PATHS[5]					= 10;
			ANT_PREFERRED_PATHS[6]					= 10;
			ANT_PREFERRED_PATHS[7]					= 10;
			ANT_PREFERRED_PATHS[8]					= 10;
			ANT_PREFERRED_PATHS[9]					= 10;
			ENEMY_ANT_TOTAL							= 80;
			ENEMY_ANT_GEN_FREQUENCY					= 0.5f;
			ENEMY_ANT_LV_01_PROB					= 0;
			ENEMY_ANT_LV_02_PROB					= 0;
			ENEMY_ANT_LV_03_PROB					= 0;
			ENEMY_ANT_LV_04_PROB					= 100;



			// All twenty B slots name the flower, in two runs of indices 0–14 and 15–19.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_FLOWER;

			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[16]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[18]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;

			// Twenty flowers at FREQUENCY 44 with equal weight on each of the four levels.
			ENEMY_FLOWER_TOTAL						= 20;
			ENEMY_FLOWER_GEN_FREQUENCY				= 44f;
			ENEMY_FLOWER_LV_01_PROB					= 25;
			ENEMY_FLOWER_LV_02_PROB					= 25;
			ENEMY_FLOWER_LV_03_PROB					= 25;
			ENEMY_FLOWER_LV_04_PROB					= 25;


			// FLOWER_ASSAULT_PROB is written only in waves 41 to 45, and always as 100.
			FLOWER_ASSAULT_PROB 					= 100;




        } else if (currentWave == 42) {
			// Wave 42 sets the caps to vulcan 13 and drone 6, and every later branch keeps them
			// there.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;


			BONUS_VULCAN_UP_TOTAL 					= 6;
			BONUS_VULCAN_UP_FREQUENCY				= 5f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 6f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 29f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 6f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 11f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 13f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 30f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_NUCLEAR_BLAST_TOTAL 				= 4;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 7f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;



			// Eighty spectres at FREQUENCY 0.8, split between levels 3 and 4. They are the BOUND
			// of both fillers below.
			ENEMY_SPECTRE_TOTAL						= 80;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 0.8f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 0;
			ENEMY_SPECTRE_LV_03_PROB				= 50;
			ENEMY_SPECTRE_LV_04_PROB				= 50;



			// Sliver at A0, A3, A5 and A8 as a filler with weights adding up to 70.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 1.25f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 0;
			ENEMY_SLIVER_LV_03_PROB					= 30;
			ENEMY_SLIVER_LV_04_PROB					= 40;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_SPECTRE;



			// Flowers at B15 and B19 as a filler. Only the level 4 weight is set, at 25.
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;
			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1.5f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 25;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_SPECTRE;


			FLOWER_ASSAULT_PROB 					= 100;




        } else if (currentWave == 43) {
			// Wave 43 offers four sonic boom pickups and one omega wave pickup. It pairs a very
			// large sliver group with a flower filler.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 6f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 7f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 32f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 6f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 30f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 4;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;



			// All nine A slots name the sliver.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			// A fixed total of 630 slivers, the largest fixed total in the method, at FREQUENCY
			// 0.5 split between levels 3 and 4.
			ENEMY_SLIVER_TOTAL						= 630;
			ENEMY_SLIVER_GEN_FREQUENCY				= 0.5f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 0;
			ENEMY_SLIVER_LV_03_PROB					= 50;
			ENEMY_SLIVER_LV_04_PROB					= 50;




			// Flowers at B10, B14, B15 and B19 as a filler bound to the sliver, with level 4
			// weight 25 only.
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;
			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1.25f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 25;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_SLIVER;

			FLOWER_ASSAULT_PROB 					= 100;




        } else if (currentWave == 44) {
			// Wave 44 offers five seeker missile pickups. It runs a sliver filler and a flower
			// filler, both bound to the raider.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 7f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 8f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 37f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 4;
			BONUS_DRONE_UP_FREQUENCY				= 6f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 13f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 					= 5;
			BONUS_SEEKER_MISSLE_FREQUENCY				= 7f;
			BONUS_SEEKER_MISSLE_PROB 					= 100;



			// Sliver on the five even A slots as a filler with weights adding up to 70.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_SLIVER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_SLIVER;

			ENEMY_SLIVER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SLIVER_GEN_FREQUENCY				= 1f;
			ENEMY_SLIVER_LV_01_PROB					= 0;
			ENEMY_SLIVER_LV_02_PROB					= 0;
			ENEMY_SLIVER_LV_03_PROB					= 35;
			ENEMY_SLIVER_LV_04_PROB					= 35;
			ENEMY_SLIVER_FILLER						= true;
			ENEMY_SLIVER_BOUND						= EnemyGenerator.ENEMY_RAIDER;




			// Raider from B4 with a fixed total of 40, split evenly between levels 3 and 4.
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_RAIDER;

			ENEMY_RAIDER_TOTAL 			 			= 40;
			ENEMY_RAIDER_GEN_FREQUENCY 				= 1f;
			ENEMY_RAIDER_LV_01_PROB					= 0;
			ENEMY_RAIDER_LV_02_PROB					= 0;
			ENEMY_RAIDER_LV_03_PROB					= 50;
			ENEMY_RAIDER_LV_04_PROB					= 50;



			// Flowers at B15 and B19 as a filler bound to the raider, with level 4 weight 25 only.
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;
			ENEMY_FLOWER_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLOWER_GEN_FREQUENCY				= 1f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 25;
			ENEMY_FLOWER_FILLER						= true;
			ENEMY_FLOWER_BOUND						= EnemyGenerator.ENEMY_RAIDER;


			FLOWER_ASSAULT_PROB 					= 100;




        } else if (currentWave == 45) {
			// Wave 45 raises drone pickups to five. It combines devourers, angels, fixed-total
			// flowers and a devourer-child filler.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;


			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 40f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 5;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 12f;
			BONUS_THETA_WAVE_PROB 					= 100;




			BONUS_SEEKER_MISSLE_TOTAL 					= 2;
			BONUS_SEEKER_MISSLE_FREQUENCY				= 7f;
			BONUS_SEEKER_MISSLE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL						= 1;
			BONUS_SONIC_BOOM_FREQUENCY					= 21f;
			BONUS_SONIC_BOOM_PROB 						= 100;

			BONUS_PIERCING_LASER_TOTAL					= 1;
			BONUS_PIERCING_LASER_FREQUENCY				= 28f;
			BONUS_PIERCING_LASER_PROB 					= 100;



			// Devourer children at A2 and A6 with dispersion 5, all at level 4. Unlike the other
			// child waves, this filler is bound to the angel rather than the devourer.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[2]					= 5;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_DEVOURER_CHILD;
			DISPERSION_FACTORS_A[6]					= 5;

			ENEMY_DEVOURER_CHILD_TOTAL				= ENEMY_MAX_COUNT;
			ENEMY_DEVOURER_CHILD_GEN_FREQUENCY		= 1.25f;
			ENEMY_DEVOURER_CHILD_LV_01_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_02_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_03_PROB			= 0;
			ENEMY_DEVOURER_CHILD_LV_04_PROB			= 100;
			ENEMY_DEVOURER_CHILD_FILLER				= true;
			ENEMY_DEVOURER_CHILD_BOUND				= EnemyGenerator.ENEMY_ANGEL;


			// Three devourers from B7, all at level 4.
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 3;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 0;
			ENEMY_DEVOURER_LV_04_PROB				= 100;



			// Angels on the same six B slots as wave 40. Four angels are set, split evenly between
			// levels 3 and 4.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 4;
			ENEMY_ANGEL_GEN_FREQUENCY				= 8f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 50;
			ENEMY_ANGEL_LV_04_PROB					= 50;



			// Flowers at B15 to B19 with a fixed total of 8 and no FILLER flag, all at level 4.
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[16]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[18]					= EnemyGenerator.ENEMY_FLOWER;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_FLOWER;

			ENEMY_FLOWER_TOTAL						= 8;
			ENEMY_FLOWER_GEN_FREQUENCY				= 3f;
			ENEMY_FLOWER_LV_01_PROB					= 0;
			ENEMY_FLOWER_LV_02_PROB					= 0;
			ENEMY_FLOWER_LV_03_PROB					= 0;
			ENEMY_FLOWER_LV_04_PROB					= 100;


			FLOWER_ASSAULT_PROB 					= 100;




        } else if (currentWave == 46) {
			// Wave 46 adds delta wave, omega wave and five electric radiance pickups. It has a
			// spectre filler bound to a ball group.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 42f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 5;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 13f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 16f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 5;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 7f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;


			// The spectre itself is a filler here, with ENEMY_MAX_COUNT, FREQUENCY 2.5 and all
			// weight on level 4, bound to the ball.
			ENEMY_SPECTRE_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 2.5f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 0;
			ENEMY_SPECTRE_LV_03_PROB				= 0;
			ENEMY_SPECTRE_LV_04_PROB				= 100;
			ENEMY_SPECTRE_FILLER					= true;
			ENEMY_SPECTRE_BOUND						= EnemyGenerator.ENEMY_BALL;



			// Balls on the five even A slots with a fixed total of 150, all at level 4.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BALL;

			ENEMY_BALL_TOTAL 						= 150;
			ENEMY_BALL_GEN_FREQUENCY				= 1.5f;
			ENEMY_BALL_LV_01_PROB					= 0;
			ENEMY_BALL_LV_02_PROB					= 0;
			ENEMY_BALL_LV_03_PROB					= 0;
			ENEMY_BALL_LV_04_PROB					= 100;


        } else if (currentWave == 47) {
			// Wave 47 raises drone pickups to eight against a drone cap of 6. It runs three
			// fillers bound to the devourer.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 40f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 8;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 13f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 16f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_PIERCING_LASER_TOTAL 				= 5;
			BONUS_PIERCING_LASER_FREQUENCY			= 7f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 5;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;




			// Spectre filler at FREQUENCY 8, all at level 4, bound to the devourer.
			ENEMY_SPECTRE_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 8f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 0;
			ENEMY_SPECTRE_LV_03_PROB				= 0;
			ENEMY_SPECTRE_LV_04_PROB				= 100;
			ENEMY_SPECTRE_FILLER					= true;
			ENEMY_SPECTRE_BOUND						= EnemyGenerator.ENEMY_DEVOURER;






			// Balls at A0 and A8 as a filler with level 4 weight 75 only.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BALL;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BALL;

			ENEMY_BALL_TOTAL 						= ENEMY_MAX_COUNT;
			ENEMY_BALL_GEN_FREQUENCY				= 2f;
			ENEMY_BALL_LV_01_PROB					= 0;
			ENEMY_BALL_LV_02_PROB					= 0;
			ENEMY_BALL_LV_03_PROB					= 0;
			ENEMY_BALL_LV_04_PROB					= 75;
			ENEMY_BALL_FILLER						= true;
			ENEMY_BALL_BOUND						= EnemyGenerator.ENEMY_DEVOURER;




			// Beetles on eight B slots, the two outer columns used by wave 31's flowers, as a
			// filler bound to the devourer.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_BEETLE_GEN_FREQUENCY				= 3f;
			ENEMY_BEETLE_LV_01_PROB					= 0;
			ENEMY_BEETLE_LV_02_PROB					= 0;
			ENEMY_BEETLE_LV_03_PROB					= 0;
			ENEMY_BEETLE_LV_04_PROB					= 100;
			ENEMY_BEETLE_FILLER						= true;
			ENEMY_BEETLE_BOUND						= EnemyGenerator.ENEMY_DEVOURER;




			// Four devourers from B7, all at level 4. They are the BOUND of all three fillers.
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_DEVOURER;

			ENEMY_DEVOURER_TOTAL					= 4;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 0;
			ENEMY_DEVOURER_LV_04_PROB				= 100;


        } else if (currentWave == 48) {
			// Wave 48 keeps wave 47's caps and drone pickups. It adds sonic boom, seeker missile
			// and two electric radiance pickups.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 40f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 8;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 13f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 16f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL					= 5;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 5;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;


			BONUS_ELECTRIC_RADIANCE_TOTAL 				= 2;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY			= 18f;
			BONUS_ELECTRIC_RADIANCE_PROB 				= 100;





			// Spectre filler at FREQUENCY 3, all at level 4, bound to the beetle.
			ENEMY_SPECTRE_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 3f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 0;
			ENEMY_SPECTRE_LV_03_PROB				= 0;
			ENEMY_SPECTRE_LV_04_PROB				= 100;
			ENEMY_SPECTRE_FILLER					= true;
			ENEMY_SPECTRE_BOUND						= EnemyGenerator.ENEMY_BEETLE;



			// Intruders at A0, A1, A7 and A8, with ANY_ENEMY at A2 to A6. The flea block below
			// writes those five again with the same value.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_INTRUDER;

			ENEMY_INTRUDER_TOTAL					= ENEMY_MAX_COUNT;
			ENEMY_INTRUDER_GEN_FREQUENCY			= 0.85f;
			ENEMY_INTRUDER_LV_01_PROB				= 0;
			ENEMY_INTRUDER_LV_02_PROB				= 0;
			ENEMY_INTRUDER_LV_03_PROB				= 0;
			ENEMY_INTRUDER_LV_04_PROB				= 100;
			ENEMY_INTRUDER_FILLER					= true;
			ENEMY_INTRUDER_BOUND					= EnemyGenerator.ENEMY_BEETLE;

			// Intruder assault probability 1, the only value between 0 and 100 written to this
			// field.
			INTRUDER_ASSAULT_PROB 					= 1;



			// Beetles on six B slots with a fixed total of 30, all at level 4. The beetle is the
			// BOUND of all three fillers.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= 30;
			ENEMY_BEETLE_GEN_FREQUENCY				= 3f;
			ENEMY_BEETLE_LV_01_PROB					= 0;
			ENEMY_BEETLE_LV_02_PROB					= 0;
			ENEMY_BEETLE_LV_03_PROB					= 0;
			ENEMY_BEETLE_LV_04_PROB					= 100;



			// These writes repeat the ANY_ENEMY values above and add dispersions of 5, 5, 15, 5
			// and 5. The flea block names no ENEMY_FLEA slot, and its level 4 weight is 50 only.
			GENERATION_POINTS_A[2]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[2]					= 5;

			GENERATION_POINTS_A[3]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[3]					= 5;

			GENERATION_POINTS_A[4]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[4]					= 15;

			GENERATION_POINTS_A[5]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[5]					= 5;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[6]					= 5;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 1.5f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 0;
			ENEMY_FLEA_LV_03_PROB					= 0;
			ENEMY_FLEA_LV_04_PROB					= 50;
			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_BEETLE;


        } else if (currentWave == 49) {
			// Wave 49 keeps the same caps and base pickups as wave 48. It adds two nuclear blasts
			// and uses ANY_ENEMY on every A slot.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 40f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 8;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 13f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 16f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 5;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 5;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;


			BONUS_NUCLEAR_BLAST_TOTAL 				= 2;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 18f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;



			// Spectre filler at FREQUENCY 4, all at level 4, bound to the angel.
			ENEMY_SPECTRE_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 4f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 0;
			ENEMY_SPECTRE_LV_03_PROB				= 0;
			ENEMY_SPECTRE_LV_04_PROB				= 100;
			ENEMY_SPECTRE_FILLER					= true;
			ENEMY_SPECTRE_BOUND						= EnemyGenerator.ENEMY_ANGEL;





			// All nine A slots get ANY_ENEMY. The flea block below writes them again with the same
			// value and adds dispersion.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ANY_ENEMY;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;

			ENEMY_INTRUDER_TOTAL					= ENEMY_MAX_COUNT;
			ENEMY_INTRUDER_GEN_FREQUENCY			= 15f;
			ENEMY_INTRUDER_LV_01_PROB				= 0;
			ENEMY_INTRUDER_LV_02_PROB				= 0;
			ENEMY_INTRUDER_LV_03_PROB				= 0;
			ENEMY_INTRUDER_LV_04_PROB				= 100;
			ENEMY_INTRUDER_FILLER					= true;
			ENEMY_INTRUDER_BOUND					= EnemyGenerator.ENEMY_BEETLE;

			// The intruder filler runs at FREQUENCY 15 with assault probability 100 and is bound
			// to the beetle. Wave 50 uses the same assault probability.
			INTRUDER_ASSAULT_PROB 					= 100;


			// Beetles at B2, B7, B12 and B17 with a fixed total of 20 at FREQUENCY 2, all at level
			// 4.
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= 20;
			ENEMY_BEETLE_GEN_FREQUENCY				= 2f;
			ENEMY_BEETLE_LV_01_PROB					= 0;
			ENEMY_BEETLE_LV_02_PROB					= 0;
			ENEMY_BEETLE_LV_03_PROB					= 0;
			ENEMY_BEETLE_LV_04_PROB					= 100;



			// These repeat the ANY_ENEMY values and set dispersion 5 on every A slot except the
			// centre, which gets 15.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[0]					= 5;

			GENERATION_POINTS_A[1]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[1]					= 5;

			GENERATION_POINTS_A[2]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[2]					= 5;

			GENERATION_POINTS_A[3]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[3]					= 5;

			GENERATION_POINTS_A[4]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[4]					= 15;

			GENERATION_POINTS_A[5]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[5]					= 5;

			GENERATION_POINTS_A[6]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[6]					= 5;

			GENERATION_POINTS_A[7]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[7]					= 5;

			GENERATION_POINTS_A[8]					= EnemyGenerator.ANY_ENEMY;
			DISPERSION_FACTORS_A[8]					= 5;

			ENEMY_FLEA_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_FLEA_GEN_FREQUENCY				= 1f;
			ENEMY_FLEA_LV_01_PROB					= 0;
			ENEMY_FLEA_LV_02_PROB					= 0;
			ENEMY_FLEA_LV_03_PROB					= 0;
			ENEMY_FLEA_LV_04_PROB					= 50;
			ENEMY_FLEA_FILLER						= true;
			ENEMY_FLEA_BOUND						= EnemyGenerator.ENEMY_ANGEL;

			// Angels on the same eight B slots as wave 31's flowers. One angel is set, all at
			// level 4.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 1;
			ENEMY_ANGEL_GEN_FREQUENCY				= 12f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 0;
			ENEMY_ANGEL_LV_04_PROB					= 100;

        } else if (currentWave == 50) {
			// Wave 50 writes every bonus kind the method uses except theta wave's partner kinds in
			// wave 49's set. Alongside delta wave, omega wave and theta wave it adds two piercing
			// laser, two nuclear blast and two electric radiance pickups.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 40f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 8;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_THETA_WAVE_TOTAL 					= 1;
			BONUS_THETA_WAVE_FREQUENCY				= 13f;
			BONUS_THETA_WAVE_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 2;
			BONUS_DELTA_WAVE_FREQUENCY				= 16f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;

			BONUS_SONIC_BOOM_TOTAL 					= 5;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 5;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;


			BONUS_PIERCING_LASER_TOTAL 					= 2;
			BONUS_PIERCING_LASER_FREQUENCY				= 11f;
			BONUS_PIERCING_LASER_PROB 					= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 					= 2;
			BONUS_NUCLEAR_BLAST_FREQUENCY				= 18f;
			BONUS_NUCLEAR_BLAST_PROB 					= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 				= 2;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY			= 22f;
			BONUS_ELECTRIC_RADIANCE_PROB 				= 100;




			// Beetles at B2 and B17 as a filler bound to the angel, all at level 4.
			GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_BEETLE;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_BEETLE;

			ENEMY_BEETLE_TOTAL						= ENEMY_MAX_COUNT;
			ENEMY_BEETLE_GEN_FREQUENCY				= 2.5f;
			ENEMY_BEETLE_LV_01_PROB					= 0;
			ENEMY_BEETLE_LV_02_PROB					= 0;
			ENEMY_BEETLE_LV_03_PROB					= 0;
			ENEMY_BEETLE_LV_04_PROB					= 100;
			ENEMY_BEETLE_FILLER						= true;
			ENEMY_BEETLE_BOUND						= EnemyGenerator.ENEMY_ANGEL;




			// All nine A slots name the intruder as a filler at FREQUENCY 12, bound to the angel.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_INTRUDER;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_INTRUDER;

			ENEMY_INTRUDER_TOTAL					= ENEMY_MAX_COUNT;
			ENEMY_INTRUDER_GEN_FREQUENCY			= 12f;
			ENEMY_INTRUDER_LV_01_PROB				= 0;
			ENEMY_INTRUDER_LV_02_PROB				= 0;
			ENEMY_INTRUDER_LV_03_PROB				= 0;
			ENEMY_INTRUDER_LV_04_PROB				= 100;
			ENEMY_INTRUDER_FILLER					= true;
			ENEMY_INTRUDER_BOUND					= EnemyGenerator.ENEMY_ANGEL;

			INTRUDER_ASSAULT_PROB 					= 100;




			// Angels on ten B slots, none shared with the beetles or devourers. Three angels are
			// set, all at level 4.
			GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_ANGEL;

			ENEMY_ANGEL_TOTAL						= 3;
			ENEMY_ANGEL_GEN_FREQUENCY				= 8f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 0;
			ENEMY_ANGEL_LV_04_PROB					= 100;



			// Devourers at B6 and B8. USE_CENTRAL_POINTS_B is written after the slots here, which
			// gives the same result as writing it before, since nothing in between reads it.
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_DEVOURER;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_DEVOURER;
			ENEMY_DEVOURER_TOTAL					= 4;
			ENEMY_DEVOURER_GEN_FREQUENCY			= 4f;
			ENEMY_DEVOURER_LV_01_PROB				= 0;
			ENEMY_DEVOURER_LV_02_PROB				= 0;
			ENEMY_DEVOURER_LV_03_PROB				= 0;
			ENEMY_DEVOURER_LV_04_PROB				= 100;
			USE_CENTRAL_POINTS_B 					= EnemyGenerator.ENEMY_DEVOURER;

        } else if (currentWave == 51) {
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;


			// Wave 51 cuts vulcan pickups to three and shield pickups to three, with six drone
			// pickups. Bricks are its only enemy.
			BONUS_VULCAN_UP_TOTAL 					= 3;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 27f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 6;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 15f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 25f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_SONIC_BOOM_TOTAL 					= 4;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 4;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 				= 1;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 18f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;

			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 18f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 18f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;


			// All nine A slots name the brick. The fixed total is 180 at FREQUENCY 1.5, weighted
			// 10/90 between levels 3 and 4.
			GENERATION_POINTS_A[0]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[1]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[2]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[3]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[4]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[5]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[6]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[7]					= EnemyGenerator.ENEMY_BRICK;
			GENERATION_POINTS_A[8]					= EnemyGenerator.ENEMY_BRICK;

			ENEMY_BRICK_TOTAL						= 180;
			ENEMY_BRICK_GEN_FREQUENCY				= 1.5f;
			ENEMY_BRICK_LV_01_PROB					= 0;
			ENEMY_BRICK_LV_02_PROB					= 0;
			ENEMY_BRICK_LV_03_PROB					= 10;
			ENEMY_BRICK_LV_04_PROB					= 90;

			// Hole probability 3, the lowest BRICK_HOLE_PROB in the method.
			BRICK_HOLE_PROB							= 3;

        } else if (currentWave == 52) {
			// Wave 52 raises drone pickups to seven. Angels are its only enemy.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 4;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 30f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 7;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 25f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 35f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_SONIC_BOOM_TOTAL 					= 4;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 4;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;



			BONUS_PIERCING_LASER_TOTAL 				= 1;
			BONUS_PIERCING_LASER_FREQUENCY			= 13f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 				= 1;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 17f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;

			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 23f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;





		 	// All twenty B slots name the angel.
		 	GENERATION_POINTS_B[0]					= EnemyGenerator.ENEMY_ANGEL;
		 	GENERATION_POINTS_B[1]					= EnemyGenerator.ENEMY_ANGEL;
		 	GENERATION_POINTS_B[2]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[3]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[4]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[5]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[6]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[7]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[8]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[9]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[10]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[11]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[12]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[13]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[14]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[15]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[16]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[17]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[18]					= EnemyGenerator.ENEMY_ANGEL;
			GENERATION_POINTS_B[19]					= EnemyGenerator.ENEMY_ANGEL;

			// Four angels at FREQUENCY 1.5, all at level 4.
			ENEMY_ANGEL_TOTAL						= 4;
			ENEMY_ANGEL_GEN_FREQUENCY				= 1.5f;
			ENEMY_ANGEL_LV_01_PROB					= 0;
			ENEMY_ANGEL_LV_02_PROB					= 0;
			ENEMY_ANGEL_LV_03_PROB					= 0;
			ENEMY_ANGEL_LV_04_PROB					= 100;


        } else if (currentWave == 53) {
			// Wave 53 is the last branch. Its only enemy is the spectre, which has no generation
			// slot.
			MAX_VULCAN_LEVEL = 13;
			MAX_DRONE_COUNT = 6;

			BONUS_VULCAN_UP_TOTAL 					= 4;
			BONUS_VULCAN_UP_FREQUENCY				= 8f;
			BONUS_VULCAN_UP_PROB 					= 100;

			BONUS_SHIELD_UP_TOTAL 					= 3;
			BONUS_SHIELD_UP_FREQUENCY				= 9f;
			BONUS_SHIELD_UP_PROB 					= 100;

			BONUS_POINTS_UP_TOTAL 					= 1;
			BONUS_POINTS_UP_FREQUENCY				= 35.5f;
			BONUS_POINTS_UP_PROB 					= 100;

			BONUS_DRONE_UP_TOTAL 					= 6;
			BONUS_DRONE_UP_FREQUENCY				= 5f;
			BONUS_DRONE_UP_PROB 					= 100;

			BONUS_DELTA_WAVE_TOTAL 					= 1;
			BONUS_DELTA_WAVE_FREQUENCY				= 15f;
			BONUS_DELTA_WAVE_PROB 					= 100;

			BONUS_OMEGA_WAVE_TOTAL 					= 1;
			BONUS_OMEGA_WAVE_FREQUENCY				= 30f;
			BONUS_OMEGA_WAVE_PROB 					= 100;


			BONUS_SONIC_BOOM_TOTAL 					= 4;
			BONUS_SONIC_BOOM_FREQUENCY				= 7f;
			BONUS_SONIC_BOOM_PROB 					= 100;

			BONUS_SEEKER_MISSLE_TOTAL 				= 4;
			BONUS_SEEKER_MISSLE_FREQUENCY			= 7f;
			BONUS_SEEKER_MISSLE_PROB 				= 100;



			BONUS_PIERCING_LASER_TOTAL 				= 2;
			BONUS_PIERCING_LASER_FREQUENCY			= 12f;
			BONUS_PIERCING_LASER_PROB 				= 100;

			BONUS_NUCLEAR_BLAST_TOTAL 				= 1;
			BONUS_NUCLEAR_BLAST_FREQUENCY			= 18f;
			BONUS_NUCLEAR_BLAST_PROB 				= 100;



			BONUS_ELECTRIC_RADIANCE_TOTAL 			= 1;
			BONUS_ELECTRIC_RADIANCE_FREQUENCY		= 26f;
			BONUS_ELECTRIC_RADIANCE_PROB 			= 100;


			// A fixed total of 140 spectres at FREQUENCY 0.55, all at level 4. As in every spectre
			// wave, no GENERATION_POINTS slot names it.
			ENEMY_SPECTRE_TOTAL						= 140;
			ENEMY_SPECTRE_GEN_FREQUENCY				= 0.55f;
			ENEMY_SPECTRE_LV_01_PROB				= 0;
			ENEMY_SPECTRE_LV_02_PROB				= 0;
			ENEMY_SPECTRE_LV_03_PROB				= 0;
			ENEMY_SPECTRE_LV_04_PROB				= 100;
		}
	}
}
