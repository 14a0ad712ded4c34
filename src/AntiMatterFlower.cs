/*
 * Runs one flower-shaped enemy through BORN, LIVE and DEAD. Update first plays the Bounce entry
 * scaling, then pulses and spins the core and petals until the flower sprints along its negative
 * up axis, and finally fades both parts before destroying the object. OnTriggerEnter handles
 * player shots, the player during delta wave and the shield line. Live enemy counts in
 * EnemyGenerator rise in Start and fall only after the fade ends.
 */
using UnityEngine;

public class AntiMatterFlower : MonoBehaviour {
 
	/// <summary>
	/// BORN, SPRINT_UP and CORE_SCALE_UP all default to 0, but each int field is compared only
	/// against constants of its own group, so equal values from different groups never meet in one
	/// comparison.
	/// </summary>
	public static int BORN;
	public static int LIVE = 1;
	public static int DEAD = 2;
 
	public static int SPIN_AROUND = 1;
 
	public static float MAX_SPRINT_SPEED = 1.5f;
	public static float MAX_SPIN_SPEED = 6f;
 
	public static int SPRINT_UP;
 
	public static int NONE = -1;
 
	public static int CORE_SCALE_DW = 1;
	public static int CORE_SCALE_UP;
 
	public static int BOUNCE_COUNT = 4;
	public static float MAX_SCALE = 725;
	public static float DEFAULT_SCALE = 700;
 
	public static float P1_BOUNCE = Mathf.PI * BOUNCE_COUNT;
	public static float P2_BOUNCE = 3 * Mathf.PI / 2; 
 
	public static int ENEMY_SCORE = 7;
	public static int ENEMY_DAMAGE = 3;

	public int level = 1;

	/// <summary>
	/// Stays NONE unless level is 1 to 4, and in that case speedFactor also stays 0, so the flower
	/// neither spins nor moves.
	/// </summary>
	private int life = NONE;
	private int state = NONE;
	private int enemyAIState = SPIN_AROUND;
	private float enemyAITimer;
	private float enemyActionTTL = NONE;
	private float acceleration;
	private float speedFactor;
	private int coreAnimState = CORE_SCALE_DW;
	private int petalsAnimState = CORE_SCALE_UP;
	private float coreSpinSpeed;
	private float petalsSpinSpeed;
	private float bounceT;
	private Vector3 tmpVec = Vector3.zero;
	private float minAcceleration;
	private float decelerationFactor;
	private int lastVulcanId = NONE;

	private Transform enemyTransform;

	public Color coreColor = Color.white;
	public MeshFilter coreMeshFilter;
	public Transform coreTransform;	
	private MeshRenderer coreRenderer;
	public Color petalsColor = Color.white;
	public MeshFilter petalsMeshFilter;
	public Transform petalsTransform;	
	private MeshRenderer petalsRenderer;

	public Transform fxSprintPrefab;
	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;
	public Transform fxNullifyHitPrefab;

	public Transform textShieldDamagePrefab;

	public void Start() {
		
		enemyTransform = transform;	

		coreRenderer = coreTransform.renderer as MeshRenderer;
		petalsRenderer = petalsTransform.renderer as MeshRenderer;	    
		
		Mesh coreMesh = coreMeshFilter.mesh;
		Mesh petalsMesh = petalsMeshFilter.mesh;
		
		coreMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
		petalsMesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;	
		
		// Counted as live from Start; the matching decrement happens in Update only once the DEAD
		// fade finishes, not at the moment of death.
		EnemyGenerator.currentLiveEnemyCount++;
		// Levels differ only in how far vulcan hits can slow a sprint: higher levels keep a higher
		// floor (minAcceleration) and lose less per hit (decelerationFactor).
		if(level == 1) {
			life = 4;		
			speedFactor = 62;
			minAcceleration = 0.2f;
			decelerationFactor = 20;
		} else if(level == 2) {
			life = 4;		
			speedFactor = 62;
			minAcceleration = 0.3f;
			decelerationFactor = 16;
		} else if(level == 3) {
			life = 4;		
			speedFactor = 62;
			minAcceleration = 0.4f;
			decelerationFactor = 12;
		} else if(level == 4) {
			life = 4;		
			speedFactor = 62;
			minAcceleration = 0.5f;
			decelerationFactor = 8;
		}		
		
		gameObject.tag = StageHandler.ENEMY_BORN;
		state = BORN;
	}

	public void Update () {
		
		if(LoopHandler.gameInPause) return;
		
		// Clamping to 0.0625 s caps how far any scale, spin, fade or move can jump on a long
		// frame.
		float dt = Time.deltaTime; if(dt > 0.0625f) dt = 0.0625f;
		
		if(state == BORN) {
			Bounce(dt);
		} else {
			if(state == LIVE) {
				// Core and petals pulse at 4 scale units per second, the core between 0.5 and 1
				// and the petals between 1 and 1.5, so each half-cycle lasts 0.125 s. Overshoot is
				// snapped back to the bound before the direction reverses.
				if(coreAnimState == CORE_SCALE_UP) {
					
					coreTransform.localScale = coreTransform.localScale + new Vector3(dt * 4, dt * 4, dt * 4);
					
					if(coreTransform.localScale.x >= 1) {
						coreAnimState = CORE_SCALE_DW;
						coreTransform.localScale = new Vector3(1, 1, 1);
					} 
				} else if(coreAnimState == CORE_SCALE_DW) {
					
					coreTransform.localScale = coreTransform.localScale - new Vector3(dt * 4, dt * 4, dt * 4);
					
					if(coreTransform.localScale.x <= 0.5f) {
						coreAnimState = CORE_SCALE_UP;
						coreTransform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
					}
				}
				
				if(petalsAnimState == CORE_SCALE_UP) {
					
					petalsTransform.localScale = petalsTransform.localScale + new Vector3(dt * 4, dt * 4, dt * 4);
					
					if(petalsTransform.localScale.x >= 1.5f) {
						petalsAnimState = CORE_SCALE_DW;
						petalsTransform.localScale = new Vector3(1.5f, 1.5f, 1.5f);
					} 
				} else if(petalsAnimState == CORE_SCALE_DW) {
					
					petalsTransform.localScale = petalsTransform.localScale - new Vector3(dt * 4, dt * 4, dt * 4);
					
					if(petalsTransform.localScale.x <= 1) {
						petalsAnimState = CORE_SCALE_UP;
						petalsTransform.localScale = new Vector3(1, 1, 1);
					}
				}
							
				
				// All movement and spin stop while the player's delta wave is on; the flower keeps
				// its AI state and resumes it afterwards.
				if(!PlayerHandler.deltaWaveEnabled) {
					
					enemyAITimer += dt;
					
					if(enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL)
						enemyAITimer = 0;
				
					// Sprint raises acceleration by 2 per second up to 1.5 and moves along
					// negative up at acceleration * speedFactor units per second, e.g. 1.5 * 62 =
					// 93 at the cap.
					if(enemyAIState == SPRINT_UP) {							
						
						acceleration += dt * 2;
						if(acceleration > MAX_SPRINT_SPEED) acceleration = MAX_SPRINT_SPEED;
						enemyTransform.position -= enemyTransform.up * acceleration * (dt * speedFactor);						
						
					} else if(enemyAIState == SPIN_AROUND) {						
											
						// Petals spin up twice as fast as the core and in the opposite direction;
						// petalsSpinSpeed reaches -6 after about 8.6 s, which ends the spin phase.
						coreSpinSpeed += dt * 0.35f;
						petalsSpinSpeed -= dt * 0.7f;
						
						if(coreSpinSpeed > MAX_SPIN_SPEED) coreSpinSpeed = MAX_SPIN_SPEED;
					
						if(petalsSpinSpeed < -MAX_SPIN_SPEED || (WaveConfigurator.ENEMY_FLOWER_FILLER && EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_FLOWER] == 0)) {						
							petalsSpinSpeed = -MAX_SPIN_SPEED;
							enemyAIState = SPRINT_UP;
							
							Transform sprintFX = Instantiate(fxSprintPrefab, enemyTransform.position, enemyTransform.rotation) as Transform;					
							sprintFX.parent = enemyTransform.parent;
							Destroy(sprintFX.gameObject, 4);			
						}
						
						// Degrees turned per frame are spin speed * dt * speedFactor; at
						// coreSpinSpeed 6, dt 1/60 and speedFactor 62 that is 6.2 degrees.
						coreTransform.Rotate(0, 0, coreSpinSpeed * (dt * speedFactor));		
						petalsTransform.Rotate(0, 0, petalsSpinSpeed * (dt * speedFactor));
						
						enemyTransform.position = enemyTransform.position;
					}							
				} else {
					enemyTransform.position = enemyTransform.position;
				}
					
			
				// Clearing the shared flag first makes one laser tick hurt only once; this kill
				// scores with thetaWave false and a zero position.
				if(PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage == true) {
					PlayerHandler.applyPiercingLaserDamage = false;
									
					life -= PlayerHandler.piercingLaserDamage;
					if(life > 0) {
						AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
						Transform hitFX = Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation) as Transform;					
						hitFX.parent = enemyTransform.parent;
						Destroy(hitFX.gameObject, 4);		
					} else {
						AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
						
						ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
						
						Vector3 position = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
						Transform fx = Instantiate(fxEnemyExplodePrefab, position, fxEnemyExplodePrefab.rotation) as Transform;	
						fx.parent = enemyTransform.parent;
						Destroy(fx.gameObject, 4);		
						
						Destroy(this.collider);
						Destroy(this.rigidbody);					
						state = DEAD;
					}
				}

				// Leaving the play area kills the flower without score or explosion and goes
				// straight to the fade.
				if(enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || 
				enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT) {			
					Destroy(this.collider);
					Destroy(this.rigidbody);					
					state = DEAD;						
				}					
			} else if(state == DEAD) {
				// Alpha falls 3 per second, so from the default 1 both parts vanish in about 0.33
				// s; only alpha is copied into each material color.
				coreColor.a = coreColor.a - dt * 3;
				petalsColor.a = petalsColor.a - dt * 3;
				
				Color coreMaterialColor = coreRenderer.material.color;
				coreMaterialColor.a = coreColor.a;
				coreRenderer.material.color = coreMaterialColor;
				Color petalsMaterialColor = petalsRenderer.material.color;
				petalsMaterialColor.a = petalsColor.a;
				petalsRenderer.material.color = petalsMaterialColor;
				
				if(coreColor.a <= 0 && petalsColor.a <= 0) {	
					EnemyGenerator.currentLiveEnemyCount--;
					
					if(EnemyGenerator.currentLiveEnemyList != null)
						EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_FLOWER] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_FLOWER] - 1;			
					
					Destroy(gameObject);
				}
			}
		}	
	}

	public void OnTriggerEnter(Collider other) {

		if(state == LIVE) {
			
			int otherLayer = other.gameObject.layer;
			
			Transform fx;
			
			ShootExtraData shootExtraData;
			int damage;

			// Vulcan shots deal no damage here. A hit with a new vulcanId only slows an active
			// sprint, while a repeat of the last vulcanId or a shot without ShootExtraData is
			// ignored.
			if(otherLayer == StageHandler.PLAYER_VULCAN) {
					
				shootExtraData = other.GetComponent<ShootExtraData>();
				if(shootExtraData != null) {
					damage = shootExtraData.damage;
					if(shootExtraData.vulcanId != lastVulcanId) lastVulcanId = shootExtraData.vulcanId;
					else return;
				} else return;
				
				if(enemyAIState == SPRINT_UP) {
					// Uses raw Time.deltaTime, not the clamped dt: at level 1 with a 1/60 s frame
					// one hit removes 20/60 ≈ 0.33, never going below minAcceleration.
					acceleration -= Time.deltaTime * decelerationFactor;
					if(acceleration < minAcceleration) acceleration = minAcceleration;
				}

				AudioManager.PlaySoundFX(AudioManager.ENEMY_NULLIFY);
				fx = Instantiate(fxNullifyHitPrefab, enemyTransform.position, fxNullifyHitPrefab.rotation) as Transform;					
				fx.parent = enemyTransform.parent;
				Destroy(fx.gameObject, 4);		
						
			} else if(otherLayer == StageHandler.PLAYER_WEAPON  || 
					 (otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)) {
							
				shootExtraData = other.GetComponent<ShootExtraData>();
				if(shootExtraData != null) damage = shootExtraData.damage;
				else return;
						
				life -= damage;
				if(life > 0) {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					fx = Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation) as Transform;					
					fx.parent = enemyTransform.parent;
					Destroy(fx.gameObject, 4);		
				} else {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					
					// A kill by the player's body during delta wave scores DELTA_WAVE_HIT_SCORE,
					// while a kill by a weapon scores ENEMY_SCORE.
					if(otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					
					Vector3 position = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					fx = Instantiate(fxEnemyExplodePrefab, position, fxEnemyExplodePrefab.rotation) as Transform;	
					fx.parent = enemyTransform.parent;
					Destroy(fx.gameObject, 4);		
					
					Destroy(this.collider);
					Destroy(this.rigidbody);					
					state = DEAD;
				}
			} else if(otherLayer == StageHandler.SHIELD_DEFENSE_LINE) {			
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
					
				PlayerHandler.shieldLife -= ENEMY_DAMAGE;
				if(PlayerHandler.shieldLife < 0) PlayerHandler.shieldLife = 0;
				
				Transform shieldDamageTextFx = Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation) as Transform;					
				shieldDamageTextFx.parent = enemyTransform.parent;
				TextMesh damageText = shieldDamageTextFx.GetComponent<TextMesh>();
				damageText.text = "-" + ENEMY_DAMAGE + "%";
				
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}

	/// <summary>
	/// Sets x and y scale to 700 + |sin(4π·t)| * 725 * (1 - t), giving four humps of shrinking
	/// height over one second while z stays 700; e.g. at t = 0.125 the scale is 700 + 725 * 0.875 ≈
	/// 1334. At t ≥ 1 it snaps to 700, clears the tag and enters LIVE.
	/// </summary>
	private void Bounce(float dt) {
		
		bounceT += dt;
		
		if(bounceT < 1) {
			
			float tB1 = P1_BOUNCE * bounceT;
					
			float tB2 = P2_BOUNCE;
						
			float s = Mathf.Cos(tB1 + tB2) * (MAX_SCALE * (1 - bounceT));
					
			if(s < 0) s = -s;
			
			s += DEFAULT_SCALE;

			tmpVec.x = s;
			tmpVec.y = s;
			tmpVec.z = DEFAULT_SCALE;
			enemyTransform.localScale = tmpVec;
			
		} else {
					
			bounceT = 0;
			
			tmpVec.x = DEFAULT_SCALE;
			tmpVec.y = DEFAULT_SCALE;
			tmpVec.z = DEFAULT_SCALE;
			enemyTransform.localScale = tmpVec;
			
			gameObject.tag = "Untagged";
			state = LIVE;
		}
	}
}
