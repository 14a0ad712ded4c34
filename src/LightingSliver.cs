using UnityEngine;

[System.Serializable]
public class LightingSliver : MonoBehaviour
{
	#region constants definition
	[System.NonSerialized] public static int LIVE 		= 1;
	[System.NonSerialized] public static int BORN 		= 0;  
	[System.NonSerialized] public static int DEAD 		= 2; 
	
	[System.NonSerialized] public static int CHANGE_DIR 		= 1;
	[System.NonSerialized] public static int SPRINT_UP 		= 0;

	[System.NonSerialized] public static int CHASE_PLAYER 		= 2;
	
	[System.NonSerialized] public static float MAX_SPRINT_SPEED = 2.0f;
	[System.NonSerialized] public static float MIN_Y_TO_CHASE = 35.0f;
	[System.NonSerialized] public static float MIN_Y_TO_CHANGE_DIR = 10.0f;
	[System.NonSerialized] public static float MAX_Y_TO_CHANGE_DIR = -25.0f;
	[System.NonSerialized] public static float CHASING_FACTOR = 4.0f;
	
	[System.NonSerialized] public static int NONE 		= -1;
	
	[System.NonSerialized] public static int ENEMY_SCORE = 5;
	[System.NonSerialized] public static int ENEMY_DAMAGE = 5;
	#endregion

	public int level = 1;
	
	/// <summary>
	/// life stays NONE for levels outside 1..4, since only those levels set it in Start.
	/// </summary>
	private int life = NONE;
	private int state = NONE;
	
	private int enemyAIState = SPRINT_UP;
	
	private float enemyAITimer;
	private float enemyActionTTL = 1.5f;
	
	private float acceleration;
	private float speedFactor;
	
	private int probToSprint;
	private int probToChangeDir;
	
	private int rotDir;
	private float rotSpeed;
	private float rotT;
	
	private float chaseTimer;
	
	private int lastVulcanId = NONE;
	
	#region enemy color configs
	public Color enemyColor = Color.white;

	private Transform enemyTransform;	
	private MeshRenderer enemyRenderer;
	#endregion
	#region enemy explosion prefab configs
	public Transform fxEnemyExplodePrefab;
	#endregion	
	#region hit fx configs
	public Transform fxDamageHitPrefab;
	#endregion
	#region text shield damage configs
	public Transform textShieldDamagePrefab;
	#endregion

	public virtual void Start()
	{
		//link to enemy object
		enemyTransform = transform;
		// The fade-out writes to this renderer's material, so the object must have a MeshRenderer.
		enemyRenderer = (MeshRenderer)renderer;
		//register created enemy
		EnemyGenerator.currentLiveEnemyCount++;

		//set speed factor
		if(level==1)
		{
			life = 1;
			speedFactor = 40;
			
			rotSpeed = 0;			
			
			probToSprint = 100;
			probToChangeDir = 0;
		}
		else if(level==2)
		{
			life = 1;
			speedFactor = 45;
			
			rotSpeed = 120;			

			probToSprint = 70;
			probToChangeDir = 30;
		}
		else if(level==3)
		{
			life = 1;
			speedFactor = 50;

			rotSpeed = 200;			
			
			probToSprint = 60;
			probToChangeDir = 40;
		}
		else if(level==4)
		{
			life = 1;
			speedFactor = 55;
			
			rotSpeed = 0;			
			
			probToSprint = 0;
			probToChangeDir = 0;
		}

		//set state
		state = BORN;
	}

	public virtual void Update()
	{
		if(LoopHandler.gameInPause==true)					return;
		
		float deltaTime = Time.deltaTime;
		// Clamp the step to 1/16 s so a long frame cannot move the enemy past the defence line or
		// the area limits in one jump.
		if(deltaTime > 0.0625f)								deltaTime = 0.0625f;
		
		//life cycle logic
		if(state==BORN)										state = LIVE;
		else if(state==LIVE)
		{
			if(PlayerHandler.deltaWaveEnabled==false)
			{
				//logic for enemy sprint or change direction
				if(level<4)
				{
					enemyAITimer += deltaTime;
		
					// enemyActionTTL is a float compared with the int NONE (-1); it is only ever
					// set to positive values, so the current move lasts until the timer reaches
					// its TTL.
					if(enemyActionTTL!=NONE && enemyAITimer<enemyActionTTL)
					{
						//do nothing
						//wait delay to allow enemy to dodge the ship
					}
					else
					{
						enemyAITimer = 0;
						
						// Range with int arguments excludes the upper bound, so this yields 1..100
						// and the probabilities read as percentages summing to 100.
						int randomNum = Random.Range(1, 101);
						int sprintUpTopValue = probToSprint;
						int changeDirTopValue = sprintUpTopValue + probToChangeDir;
						
						//logic to define the next enemy move
						
						//condition no.1: enemy random number is between 1 & probToSprint topValue => do SPRINTUP
						//condition no.2: enemy is outside the area where it may CHANGE DIRECTION => do SPRINTUP						
						if(randomNum>0 && randomNum<=sprintUpTopValue || (enemyTransform.position.y>=MIN_Y_TO_CHANGE_DIR || enemyTransform.position.y<=MAX_Y_TO_CHANGE_DIR))
						{
							enemyAIState = SPRINT_UP;
						}
						//condition no.3: enemy random number is between sprintUpTopValue & changeDirTopValue topValue => do CHANGE DIRECTION
						else
						{
							enemyAIState = CHANGE_DIR;
						}
												
						//logic to define TTL for the enemy move
						if(enemyAIState==SPRINT_UP)
						{
							enemyActionTTL = Random.Range(1.0f, 1.5f);
						}
						else if(enemyAIState==CHANGE_DIR)
						{
							enemyActionTTL = Random.Range(0.5f, 2.0f);
							// Int Range excludes the upper bound, so rotDir is 0 or 1, matching
							// the two rotation branches below.
							rotDir = Random.Range(0, 2);
						}
					}
				}
				else
				{
					// Level 4 skips the random AI: it sprints straight down until below
					// MIN_Y_TO_CHASE, then homes in on the player.
					if(enemyTransform.position.y<MIN_Y_TO_CHASE)	enemyAIState = CHASE_PLAYER;
					else											enemyAIState = SPRINT_UP;
				}
				
				
				//equally execute the enemy steering to do the logic 
				if(enemyAIState==SPRINT_UP)
				{
					// Acceleration ramps by 2 per second and is shared by all AI states, so
					// switching move type never resets speed; at the cap of 2 and speedFactor 40
					// the enemy covers 80 units per second.
					acceleration += (deltaTime * 2);
					if(acceleration>MAX_SPRINT_SPEED)				acceleration = MAX_SPRINT_SPEED;
					
					// Moving against transform.up makes the sliver travel downward in its own
					// frame, so a rotation by CHANGE_DIR or CHASE_PLAYER also bends its path.
					enemyTransform.position -= enemyTransform.up*acceleration*(deltaTime*speedFactor);
				}
				else if(enemyAIState==CHANGE_DIR)
				{
					if(rotDir==0)									enemyTransform.localEulerAngles += new Vector3(0, 0, deltaTime*rotSpeed);
					else if(rotDir==1)								enemyTransform.localEulerAngles += new Vector3(0, 0, -deltaTime*rotSpeed);
					
					acceleration += (deltaTime * 2);
					if(acceleration>MAX_SPRINT_SPEED)				acceleration = MAX_SPRINT_SPEED;
					
					enemyTransform.position -= enemyTransform.up*acceleration*(deltaTime*speedFactor);
				}
				else if(enemyAIState==CHASE_PLAYER)
				{				
					if(StageHandler.playerTransform!=null)
					{
						chaseTimer += deltaTime;
						
						// Steering starts only after 0.75 s of chasing and stops once the enemy is
						// within CHASING_FACTOR units above the player, so it keeps its last
						// heading instead of turning back upward.
						if(chaseTimer>=0.75f && enemyTransform.position.y>=(StageHandler.playerTransform.position.y+CHASING_FACTOR))
						{
							Vector3 targetDir = StageHandler.playerTransform.position - enemyTransform.position;
							targetDir.Normalize();

							// rotT grows to 1 over one second, so each frame turns by a growing
							// fraction of the remaining angle and the homing turn tightens
							// gradually.
							rotT += deltaTime;
							if(rotT>1.0f)								rotT = 1.0f;
							
							float angle = GameUtility.ComputeOrientedAngleFast(targetDir, -enemyTransform.up);	
							
							enemyTransform.Rotate(0, 0, angle*rotT);
						}
					}
					
					acceleration += (deltaTime * 2);
					if(acceleration>MAX_SPRINT_SPEED)				acceleration = MAX_SPRINT_SPEED;
					
					enemyTransform.position -= enemyTransform.up*acceleration*(deltaTime*speedFactor);					
				}			
			}
			else
			{
				//do nothing if the 'deltaWaveEnabled' is 'true'
				enemyTransform.position = enemyTransform.position;
			}

			//check enemy damage taken by the piercing laser
			if(PlayerHandler.piercingLaserTarget==enemyTransform && PlayerHandler.applyPiercingLaserDamage==true)
			{
				// Clear the flag first so one piercing laser shot is applied to this enemy only
				// once.
				PlayerHandler.applyPiercingLaserDamage = false;
				
				life -= PlayerHandler.piercingLaserDamage;
				
				//play fx and audio
				if(life>0)
				{
					//play audio
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					//spawn the hit fx prefab
					Transform fxDamageHit = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					fxDamageHit.parent = enemyTransform.parent;
					Destroy(fxDamageHit.gameObject, 4);
				}
				else
				{
					//play audio
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					//add score
					ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);						
					//spawn the explode prefab
					Vector3 tempEnemyExplodePrefabPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fxEnemyExplodePrefabTransform = (Transform)Instantiate(fxEnemyExplodePrefab, tempEnemyExplodePrefabPosition, fxEnemyExplodePrefab.rotation);
					fxEnemyExplodePrefabTransform.parent = enemyTransform.parent;
					Destroy(fxEnemyExplodePrefabTransform.gameObject, 4);
					//destroy the enemy components
					Destroy(collider);
					Destroy(rigidbody);
					
					//set state
					state = DEAD;
				}
			}		
			
			//delete enemy sliver if it's outside of the enemy generation area
			if(enemyTransform.position.y<=-StageHandler.AREA_Y_LIMIT || enemyTransform.position.y>=StageHandler.AREA_Y_LIMIT 
										|| enemyTransform.position.x>=StageHandler.AREA_X_LIMIT || enemyTransform.position.x<=-StageHandler.AREA_X_LIMIT)
			{
				//destroy the enemy components
				Destroy(collider);
				Destroy(rigidbody);
				
				//set state
				state = DEAD;
			}
		}	
		else if(state==DEAD)
		{
			//fade out the enemy material color till TTL 0
			enemyColor.a -= deltaTime*3;
			
			// enemyColor.a is the fade timer; at 3 per second a fully opaque enemy vanishes in
			// about a third of a second.
			Color tempColor = enemyRenderer.material.color;
			tempColor.a = enemyColor.a;
			enemyRenderer.material.color = tempColor;
			
			if(enemyColor.a<=0)
			{
				//delete the lighting sliver enemy
				EnemyGenerator.currentLiveEnemyCount--;
				// The per-type count is only lowered when positive, so it cannot go below zero.
				if(EnemyGenerator.currentLiveEnemyList!=null 			&& EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_SLIVER]>0)
				EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_SLIVER] -=1;
				
				// Both live-enemy counters are decremented just before destruction here, so every
				// path that sets DEAD must reach this fade-out to keep EnemyGenerator's counts
				// right.
				Destroy(this.gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		// Only LIVE enemies react, so BORN enemies in their first frame and DEAD ones fading out
		// neither take nor deal damage.
		if(state==LIVE)
		{
			int otherLayer = other.gameObject.layer;
			
			//check for player laser or enemy damage
			if(otherLayer==StageHandler.PLAYER_VULCAN || otherLayer==StageHandler.PLAYER_WEAPON 
													|| (otherLayer==StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled==true))
			{
				//get the shoot extra data
				ShootExtraData shootExtraData = (ShootExtraData)other.GetComponent(typeof(ShootExtraData));
				int shootDamage = 0;
				if(shootExtraData!=null)
				{
					shootDamage = shootExtraData.damage;
					
					// A vulcan shot damages this enemy only once per vulcanId; later contacts with
					// the same id return without damage.
					if(otherLayer==StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId!=lastVulcanId)
					{
						lastVulcanId = shootExtraData.vulcanId;
					}
					else if(otherLayer==StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId==lastVulcanId)
					{
						return;
					}
				}
				else
				{
					// Colliders without ShootExtraData carry no damage value, so they are ignored.
					return;
				}
				
				//compute enemy hit
				life -= shootDamage;
			
				//play fx and audio
				if(life>0)
				{
					//play audio
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					//spawn the hit fx prefab
					Transform fxDamageHitPrefabTransform = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					fxDamageHitPrefabTransform.parent = enemyTransform.parent;
					Destroy(fxDamageHitPrefabTransform.gameObject, 4);
				}
				else
				{
					//play audio
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					//add score
					if(otherLayer==StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled==true)
					{
						//this enemy was hit by the 'delta wave', so different score value
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					}
					else
					{
						ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					}					
					//spawn the explode prefab
					Vector3 tempEnemyExplodePrefabPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fxEnemyExplodePrefabTransform = (Transform)Instantiate(fxEnemyExplodePrefab, tempEnemyExplodePrefabPosition, fxEnemyExplodePrefab.rotation);
					fxEnemyExplodePrefabTransform.parent = enemyTransform.parent;
					Destroy(fxEnemyExplodePrefabTransform.gameObject, 4);
					//destroy the enemy components
					Destroy(collider);
					// Removing collider and rigidbody stops further triggers and hits while the
					// dead enemy fades out.
					Destroy(rigidbody);					
					
					//set state
					state = DEAD;
				}					
			}
			//enemy damage to player
			else if(otherLayer==StageHandler.SHIELD_DEFENSE_LINE)
			{
				//play audio
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				
				// The shield is clamped at 0; the enemy keeps flying after dealing damage because
				// its state is not changed here.
				PlayerHandler.shieldLife -= ENEMY_DAMAGE;
				if(PlayerHandler.shieldLife<0)
				{
					PlayerHandler.shieldLife = 0;
				}
				
				
				//add text object
				Transform textShieldDamagePrefabTransform = (Transform)Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
				textShieldDamagePrefabTransform.parent = enemyTransform.parent;
				
				TextMesh textShieldDamagePrefabTextMesh = (TextMesh)textShieldDamagePrefabTransform.GetComponent(typeof(TextMesh));
				// With ENEMY_DAMAGE at 5 this shows "-5%".
				textShieldDamagePrefabTextMesh.text = "-"+ENEMY_DAMAGE+"%";
				
				ShieldDefenseLineHandler.DamageAnim();
			}		
		}
	}
}
