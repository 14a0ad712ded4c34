/*
 * Spawns this wave's pickups at spawn points taken from an EnemyGenerator. Init stores the
 * generator, enables the component and calls WaveUp. WaveUp adds up the per-type totals in
 * WaveConfigurator into totalBonusNeeded and resets every timer and slot. Each unpaused frame,
 * Update advances one timer per pickup type. When a timer passes its frequency, Update picks a
 * slot with GetRandomPoint and rolls against that type's probability; on success it instantiates
 * the prefab under this object, marks the slot and lowers both the wave count and the type's
 * count. Clear resets the same state and can leave the component disabled.
 */
using UnityEngine;

[System.Serializable]
public class BonusGenerator : MonoBehaviour
{
	/// <summary>
	/// Count of pickups alive in the scene. Clear and WaveUp set it to zero; BonusHandler raises it
	/// in Start and lowers it when a pickup finishes fading.
	/// </summary>
	[System.NonSerialized]
	public static int currentLiveBonusCount;
	
	/// <summary>
	/// One entry per generation point. A non-null entry means that point already received a pickup
	/// this wave, so no second pickup spawns there until WaveUp or Clear empties the array. In this
	/// class entries are only emptied by those two methods, not when the pickup is destroyed.
	/// </summary>
	private Transform[] usedGenerationPointsA;
	
	/// <summary>
	/// Pickups still to spawn this wave. It starts as the sum of all per-type totals, and each
	/// spawn lowers it by one. Update stops spawning once it reaches zero.
	/// </summary>
	public int totalBonusNeeded;
	
	/// <summary>
	/// Per-type accumulators of clamped frame time. Each one is reduced by its frequency when it
	/// fires, so the leftover time counts toward the next interval.
	/// </summary>
	private float bonusVulcanUpTimer;
	private float bonusShieldUpTimer;
	private float bonusPointsUpTimer;
	private float bonusSonicBoomTimer;
	private float bonusNuclearBlastTimer;
	private float bonusSeekerMissleTimer;
	private float bonusPiercingLaserTimer;
	private float bonusElectricRadianceTimer;
	private float bonusOmegaWaveTimer;
	private float bonusThetaWaveTimer;
	private float bonusDeltaWaveTimer;
	private float bonusDroneUpTimer;

	/// <summary>
	/// Cached transform that becomes the parent of every spawned pickup.
	/// </summary>
	private Transform objectTransform;
	private EnemyGenerator enemyGeneratorScript;
	
	/// <summary>
	/// One prefab per pickup type, instantiated at the chosen point with the prefab's own rotation.
	/// </summary>
	public Transform bonusVulcanUpPrefab;
	public Transform bonusShieldUpPrefab;
	public Transform bonusPointsUpPrefab;
	public Transform bonusSonicBoomPrefab;
	public Transform bonusNuclearBlastPrefab;
	public Transform bonusSeekerMisslePrefab;
	public Transform bonusPiercingLaserPrefab;
	public Transform bonusElectricRadiancePrefab;
	public Transform bonusOmegaWavePrefab;
	public Transform bonusThetaWavePrefab;
	public Transform bonusDeltaWavePrefab;
	public Transform bonusDroneUpPrefab;

    public virtual void Awake () 
	{
		objectTransform = transform;
    }
	
	/// <summary>
	/// Must run before the first Update. It allocates the slot array that Update, GetRandomPoint,
	/// Clear and WaveUp all index, and it stores the generator whose enemy counts gate spawning and
	/// whose points give the positions.
	/// </summary>
	public virtual void Init ( EnemyGenerator eg  )
	{
		enabled = true;
		usedGenerationPointsA = new Transform[EnemyGenerator.GENERATION_POINTS_COUNT_A];
       	enemyGeneratorScript = eg;
		WaveUp();
    }
       
    public virtual void Update ()
    {	
		// While paused, no timer advances, so paused time never counts toward an interval.
		if(LoopHandler.gameInPause)
			return;
		
		// Frame time is capped at 0.0625 s, so a long stall advances each timer by at most that
		// much; a 0.5 s hitch adds only 0.0625 s.
		float localElapsedTime = Time.deltaTime;
		if(localElapsedTime > 0.0625f)
			localElapsedTime = 0.0625f;
			
		Vector3 bonusGenerationPosition;
		Transform spawnedBonus = null;
		int generationPointIndex = 0;
		int spawnRoll = 0;
		
		// Spawning happens only while pickups remain for the wave, enemies are still pending or
		// alive, and the delta wave effect is off. Otherwise every timer is frozen.
		if(totalBonusNeeded > 0 &&  (enemyGeneratorScript.totalEnemyNeeded > 0 || EnemyGenerator.currentLiveEnemyCount > 0) && !PlayerHandler.deltaWaveEnabled)
		{	
			//VULCAN UP
			if(WaveConfigurator.BONUS_VULCAN_UP_TOTAL > 0  && PlayerHandler.vulcanLevel < PlayerHandler.VULCAN_MAX_LEVEL && PlayerHandler.vulcanLevel < WaveConfigurator.MAX_VULCAN_LEVEL && (LoopHandler.isContent1Unlocked || PlayerHandler.vulcanLevel < 10))		
			{
				// This timer runs only while the vulcan level is below both the player maximum and
				// the wave maximum, and, unless content 1 is unlocked, below 10.
				bonusVulcanUpTimer += localElapsedTime;
				if(bonusVulcanUpTimer >= WaveConfigurator.BONUS_VULCAN_UP_FREQUENCY)
				{
					// Subtracting keeps the remainder. With a frequency of 2 s, a timer that
					// reaches 2.05 restarts at 0.05 rather than 0.
					bonusVulcanUpTimer -= WaveConfigurator.BONUS_VULCAN_UP_FREQUENCY;
					// GetRandomPoint prefers a free slot. When every slot is taken it returns an
					// occupied index, and the null check below then skips the spawn.
					generationPointIndex = GetRandomPoint();
					// The integer Random.Range excludes its upper bound, so the roll is 1 to 100.
					// A probability of 30 succeeds on rolls 1 to 30, about 30 percent; 0 never
					// spawns and 100 always spawns if the slot is free. A failed roll still uses
					// up the interval.
					spawnRoll = Random.Range(1, 101);
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_VULCAN_UP_PROB)
					{
						// Both counters fall together. Once a type's total reaches zero, its
						// branch stops running, and its timer keeps whatever value it last had.
						totalBonusNeeded--;
						WaveConfigurator.BONUS_VULCAN_UP_TOTAL--;
						// The position is copied from the enemy generator's point with the same
						// index, so both arrays must have GENERATION_POINTS_COUNT_A entries.
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusVulcanUpPrefab,bonusGenerationPosition, bonusVulcanUpPrefab.rotation) as Transform;
						// Parenting under this object keeps every pickup grouped beneath the
						// generator.
						spawnedBonus.parent = objectTransform;
					
						// Marking the slot stops later spawns at this point for the rest of the
						// wave.
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_SHIELD_UP_TOTAL 
			if(WaveConfigurator.BONUS_SHIELD_UP_TOTAL > 0  && PlayerHandler.shieldLife < PlayerHandler.MAX_SHIELD_LIFE)		
			{
				// Runs only while the shield is below its maximum.
				bonusShieldUpTimer += localElapsedTime;
				if(bonusShieldUpTimer >= WaveConfigurator.BONUS_SHIELD_UP_FREQUENCY)
				{
					bonusShieldUpTimer -= WaveConfigurator.BONUS_SHIELD_UP_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_SHIELD_UP_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_SHIELD_UP_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusShieldUpPrefab,bonusGenerationPosition, bonusShieldUpPrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_POINTS_UP_TOTAL 
			if(WaveConfigurator.BONUS_POINTS_UP_TOTAL > 0  && PlayerHandler.shieldLife >= PlayerHandler.MAX_SHIELD_LIFE * 0.75f)		
			{
				// Runs only while the shield is at least three quarters of its maximum. With a
				// maximum of 100, that means 75 or more, so shield and points pickups can both
				// spawn between 75 and 99.
				bonusPointsUpTimer += localElapsedTime;
				if(bonusPointsUpTimer >= WaveConfigurator.BONUS_POINTS_UP_FREQUENCY)
				{
					bonusPointsUpTimer -= WaveConfigurator.BONUS_POINTS_UP_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_POINTS_UP_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_POINTS_UP_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusPointsUpPrefab,bonusGenerationPosition, bonusPointsUpPrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_SONIC_BOOM_TOTAL 
			if(WaveConfigurator.BONUS_SONIC_BOOM_TOTAL > 0)		
			{
				// This type, and every type after it up to the delta wave, has no player-state
				// condition: only its remaining total gates the timer.
				bonusSonicBoomTimer += localElapsedTime;
				if(bonusSonicBoomTimer >= WaveConfigurator.BONUS_SONIC_BOOM_FREQUENCY)
				{
					bonusSonicBoomTimer -= WaveConfigurator.BONUS_SONIC_BOOM_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_SONIC_BOOM_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_SONIC_BOOM_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusSonicBoomPrefab,bonusGenerationPosition, bonusSonicBoomPrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_NUCLEAR_BLAST_TOTAL 
			if(WaveConfigurator.BONUS_NUCLEAR_BLAST_TOTAL > 0)		
			{
				bonusNuclearBlastTimer += localElapsedTime;
				if(bonusNuclearBlastTimer >= WaveConfigurator.BONUS_NUCLEAR_BLAST_FREQUENCY)
				{
					bonusNuclearBlastTimer -= WaveConfigurator.BONUS_NUCLEAR_BLAST_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_NUCLEAR_BLAST_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_NUCLEAR_BLAST_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusNuclearBlastPrefab,bonusGenerationPosition, bonusNuclearBlastPrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_SEEKER_MISSLE_TOTAL 
			if(WaveConfigurator.BONUS_SEEKER_MISSLE_TOTAL > 0)		
			{
				bonusSeekerMissleTimer += localElapsedTime;
				if(bonusSeekerMissleTimer >= WaveConfigurator.BONUS_SEEKER_MISSLE_FREQUENCY)
				{
					bonusSeekerMissleTimer -= WaveConfigurator.BONUS_SEEKER_MISSLE_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_SEEKER_MISSLE_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_SEEKER_MISSLE_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusSeekerMisslePrefab,bonusGenerationPosition, bonusSeekerMisslePrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_PIERCING_LASER_TOTAL 
			if(WaveConfigurator.BONUS_PIERCING_LASER_TOTAL > 0)		
			{
				bonusPiercingLaserTimer += localElapsedTime;
				if(bonusPiercingLaserTimer >= WaveConfigurator.BONUS_PIERCING_LASER_FREQUENCY)
				{
					bonusPiercingLaserTimer -= WaveConfigurator.BONUS_PIERCING_LASER_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_PIERCING_LASER_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_PIERCING_LASER_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusPiercingLaserPrefab,bonusGenerationPosition, bonusPiercingLaserPrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_ELECTRIC_RADIANCE_TOTAL 
			if(WaveConfigurator.BONUS_ELECTRIC_RADIANCE_TOTAL > 0)		
			{
				bonusElectricRadianceTimer += localElapsedTime;
				if(bonusElectricRadianceTimer >= WaveConfigurator.BONUS_ELECTRIC_RADIANCE_FREQUENCY)
				{
					bonusElectricRadianceTimer -= WaveConfigurator.BONUS_ELECTRIC_RADIANCE_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_ELECTRIC_RADIANCE_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_ELECTRIC_RADIANCE_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusElectricRadiancePrefab,bonusGenerationPosition, bonusElectricRadiancePrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_OMEGA_WAVE_TOTAL 
			if(WaveConfigurator.BONUS_OMEGA_WAVE_TOTAL > 0)		
			{
				bonusOmegaWaveTimer += localElapsedTime;
				if(bonusOmegaWaveTimer >= WaveConfigurator.BONUS_OMEGA_WAVE_FREQUENCY)
				{
					bonusOmegaWaveTimer -= WaveConfigurator.BONUS_OMEGA_WAVE_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_OMEGA_WAVE_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_OMEGA_WAVE_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusOmegaWavePrefab,bonusGenerationPosition, bonusOmegaWavePrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_THETA_WAVE_TOTAL 
			if(WaveConfigurator.BONUS_THETA_WAVE_TOTAL > 0)		
			{
				bonusThetaWaveTimer += localElapsedTime;
				if(bonusThetaWaveTimer >= WaveConfigurator.BONUS_THETA_WAVE_FREQUENCY)
				{
					bonusThetaWaveTimer -= WaveConfigurator.BONUS_THETA_WAVE_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_THETA_WAVE_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_THETA_WAVE_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusThetaWavePrefab,bonusGenerationPosition, bonusThetaWavePrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			
			//BONUS_DELTA_WAVE_TOTAL 
			if(WaveConfigurator.BONUS_DELTA_WAVE_TOTAL > 0)		
			{
				// The delta wave pickup follows the same pattern, but while the delta wave is
				// active the outer check already halts all spawning.
				bonusDeltaWaveTimer += localElapsedTime;
				if(bonusDeltaWaveTimer >= WaveConfigurator.BONUS_DELTA_WAVE_FREQUENCY)
				{
					bonusDeltaWaveTimer -= WaveConfigurator.BONUS_DELTA_WAVE_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_DELTA_WAVE_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_DELTA_WAVE_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusDeltaWavePrefab,bonusGenerationPosition, bonusDeltaWavePrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
	
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
			
			//BONUS_DRONE_UP_TOTAL 
			if(WaveConfigurator.BONUS_DRONE_UP_TOTAL > 0  && PlayerHandler.droneNumber < WaveConfigurator.MAX_DRONE_COUNT && (LoopHandler.isContent1Unlocked || PlayerHandler.droneNumber < 4))		
			{
				// Runs only while the drone count is below the wave maximum and, unless content 1
				// is unlocked, below 4.
				bonusDroneUpTimer += localElapsedTime;
				if(bonusDroneUpTimer >= WaveConfigurator.BONUS_DRONE_UP_FREQUENCY)
				{
					bonusDroneUpTimer -= WaveConfigurator.BONUS_DRONE_UP_FREQUENCY;
					generationPointIndex = GetRandomPoint();
					spawnRoll = Random.Range(1, 101);
					
					if(usedGenerationPointsA[generationPointIndex] == null && spawnRoll <= WaveConfigurator.BONUS_DRONE_UP_PROB)
					{
						totalBonusNeeded--;
						WaveConfigurator.BONUS_DRONE_UP_TOTAL--;
						bonusGenerationPosition = new Vector3(enemyGeneratorScript.generationPointsA[generationPointIndex].x, enemyGeneratorScript.generationPointsA[generationPointIndex].y, enemyGeneratorScript.generationPointsA[generationPointIndex].z);
						spawnedBonus = Object.Instantiate(bonusDroneUpPrefab,bonusGenerationPosition, bonusDroneUpPrefab.rotation) as Transform;
						spawnedBonus.parent = objectTransform;
					
						usedGenerationPointsA[generationPointIndex] = spawnedBonus;		
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Resets all per-wave state. softMode sets whether the component stays enabled; false stops
	/// Update until Init turns it back on. Unlike WaveUp, it sets totalBonusNeeded to zero, so
	/// nothing spawns even when enabled until WaveUp runs.
	/// </summary>
	public virtual void Clear ( bool softMode  )
	{
		enabled = softMode;
		currentLiveBonusCount = 0;
		totalBonusNeeded = 0;
		
		bonusVulcanUpTimer = 0;
		bonusShieldUpTimer = 0;
		bonusPointsUpTimer = 0;
		bonusSonicBoomTimer = 0;
		bonusNuclearBlastTimer = 0;
		bonusSeekerMissleTimer = 0;
		bonusPiercingLaserTimer = 0;
		bonusElectricRadianceTimer = 0;
		bonusOmegaWaveTimer = 0;
		bonusThetaWaveTimer = 0;
		bonusDeltaWaveTimer = 0;
		bonusDroneUpTimer = 0;
		
		// Only the slot records are cleared; pickups already in the scene stay there.
		for(int i = 0; i < EnemyGenerator.GENERATION_POINTS_COUNT_A; i++)
			usedGenerationPointsA[i] = null;
	}
	
	/// <summary>
	/// Starts a wave. WaveConfigurator's per-type totals must already hold the new wave's values,
	/// because their sum becomes totalBonusNeeded; for example, 2 vulcan, 1 shield and zero for the
	/// rest give 3. It relies on Init having allocated the slot array.
	/// </summary>
	public virtual void WaveUp ()
	{
		currentLiveBonusCount = 0;
		totalBonusNeeded = WaveConfigurator.BONUS_VULCAN_UP_TOTAL + WaveConfigurator.BONUS_SHIELD_UP_TOTAL + WaveConfigurator.BONUS_POINTS_UP_TOTAL + WaveConfigurator.BONUS_SONIC_BOOM_TOTAL + WaveConfigurator.BONUS_NUCLEAR_BLAST_TOTAL + WaveConfigurator.BONUS_SEEKER_MISSLE_TOTAL + WaveConfigurator.BONUS_PIERCING_LASER_TOTAL + WaveConfigurator.BONUS_ELECTRIC_RADIANCE_TOTAL + WaveConfigurator.BONUS_OMEGA_WAVE_TOTAL + WaveConfigurator.BONUS_THETA_WAVE_TOTAL + WaveConfigurator.BONUS_DELTA_WAVE_TOTAL + WaveConfigurator.BONUS_DRONE_UP_TOTAL;
		
		bonusVulcanUpTimer = 0;
		bonusShieldUpTimer = 0;
		bonusPointsUpTimer = 0;
		bonusSonicBoomTimer = 0;
		bonusNuclearBlastTimer = 0;
		bonusSeekerMissleTimer = 0;
		bonusPiercingLaserTimer = 0;
		bonusElectricRadianceTimer = 0;
		bonusOmegaWaveTimer = 0;
		bonusThetaWaveTimer = 0;
		bonusDeltaWaveTimer = 0;
		bonusDroneUpTimer = 0;
		
		for(int i = 0; i < EnemyGenerator.GENERATION_POINTS_COUNT_A; i++)
			usedGenerationPointsA[i] = null;
	}
	
	/// <summary>
	/// Draws an index from 0 to count minus 1. If that slot is taken, it searches downward to 0 for
	/// a free one and then upward from the drawn index. With 5 points, a draw of 2 and slots 0 to 2
	/// taken, it checks 1, then 0, then 3, and returns 3. If all slots are taken, it returns the
	/// drawn index unchanged.
	/// </summary>
	private int GetRandomPoint ()
	{
		int generationPointIndex = Random.Range(0, EnemyGenerator.GENERATION_POINTS_COUNT_A);
		
		if(usedGenerationPointsA[generationPointIndex] != null)
		{
			for (int i = generationPointIndex - 1; i >= 0; i--) 
			{
				if(usedGenerationPointsA[i] == null)
					return i;
			}
			
			for (int j = generationPointIndex + 1; j < EnemyGenerator.GENERATION_POINTS_COUNT_A; j++) 
			{
				if(usedGenerationPointsA[j] == null)
					return j;
			}
		}
		return generationPointIndex;
	}

}
