/*
 * Drives one flea enemy in a Unity scene. Start sets life, speed and AI odds from level and adds
 * the flea to EnemyGenerator's live count. Update then runs a BORN, LIVE, DEAD state machine:
 * while LIVE it animates head and body, picks sprint or stop on a random timer, moves along the
 * negative local up axis, takes piercing-laser damage signalled through PlayerHandler's static
 * fields, and dies when out of the stage area. OnTriggerEnter turns the flea on contact with
 * another flea, takes damage from player weapons, or damages the shield. DEAD fades both materials
 * out, then decrements the generator counters and destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class StellarFlea : MonoBehaviour {

	public int level = 1;

	/// <summary>
	/// Stays at NONE, with the tuning fields at zero, if level is outside 1 to 4, because Start
	/// only sets them for those four levels.
	/// </summary>
	private int life = NONE;
	private int state = NONE;

	/// <summary>
	/// Starts as SPRINT_UP, so the flea moves from its first live frame; the first new decision
	/// comes after 0.8 seconds.
	/// </summary>
	private int enemyAIState = SPRINT_UP;
	private float enemyAITimer;
	private float enemyActionTTL = 0.8f;
	private float acceleration;
	private float speedFactor;
	private int probToSprint;
	private int probToStop;
    private int probToCharge;
	
	public static int BORN = 0;
	public static int LIVE = 1;
	public static int DEAD = 2;

	public static int SPRINT_UP = 0;
	public static int STOP_NOW = 1;
	public static int CHANGE_DIR = 2;
    
   	/// <summary>
   	/// Head swing direction and body pulse direction; the head state also sets the turn direction
   	/// in CHANGE_DIR.
   	/// </summary>
   	private int headAnimState = HEAD_ROT_RX;
	private int bodyAnimState = BODY_SCALE_UP;
	private float headRotAngle;
	private bool isCharged = false;
    /// <summary>
    /// Holds the id of the last vulcan shot that hit, so a vulcan shot with the same id can't
    /// damage the flea twice.
    /// </summary>
    private int lastVulcanId = NONE;
    
	private Transform enemyTransform;
	public Color headColor = Color.white;
	public MeshFilter headMeshFilter;
	public Transform headTransform;
	private MeshRenderer headRenderer;	
	public Color bodyColor = Color.white;
	public Color bodyChargedColor = Color.white;
	public MeshFilter bodyMeshFilter;
	public Transform bodyTransform;
	private MeshRenderer bodyRenderer;
	
	public Transform fxChargePrefab;
	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;
	public Transform textShieldDamagePrefab;

	public void Start () {
		enemyTransform = transform;
		headRenderer = (MeshRenderer)headTransform.renderer;
		bodyRenderer = (MeshRenderer)bodyTransform.renderer;
		Mesh headMesh = headMeshFilter.mesh;
		Mesh bodyMesh = bodyMeshFilter.mesh;
		headMesh.uv = SpriteInfo.SPRITE_X4_FRAME_03;
		bodyMesh.uv = SpriteInfo.SPRITE_X4_FRAME_01;
	    // Mesh.vertices returns an array, so the array is edited and then assigned back for the
	    // change to reach the mesh.
	    Vector3[] vertices = bodyMesh.vertices;
	    for (int i = 0 ; i < vertices.Length; i++)
	        vertices[i].y += 0.005F;
	    bodyMesh.vertices = vertices;
	    EnemyGenerator.currentLiveEnemyCount++;
		// Every level gets the same life and speed, and only the odds differ; at level 4,
		// probToCharge of 100 makes the first charge roll always succeed.
		if (level == 1) {
			life = 2;			
			speedFactor = 62;
			probToSprint = 70;
			probToStop = 30;
			probToCharge = 0;
		} else if (level == 2) {
			life = 2;
			speedFactor = 62;
			probToSprint = 75;
			probToStop = 25;
			probToCharge = 3;
		} else if (level == 3) {
			life = 2;			
			speedFactor = 62;
			probToSprint = 80;
			probToStop = 20;
			probToCharge = 10;
		} else if (level == 4) {
			life = 2;			
			speedFactor = 62;
			probToSprint = 85;
			probToStop = 15;			
			probToCharge = 100;
		}		
		// BORN lasts exactly one Update, which moves it to LIVE.
		state = BORN;
	}
	
	/// <summary>
	/// acceleration is kept between the two sprint limits; at or below MAX_Y_TO_STOP, every AI
	/// decision picks SPRINT_UP.
	/// </summary>
	public static float MAX_SPRINT_SPEED = 0.8f;
	public static float MIN_SPRINT_SPEED = 0f;
	public static float MAX_Y_TO_STOP = -50f;
	public static int NONE = -1;
	
	public static int HEAD_ROT_LX = 0;
	public static int HEAD_ROT_RX = 1;
	public static int BODY_SCALE_UP = 0;
	public static int BODY_SCALE_DW = 1;

	public void Update () {
		if (LoopHandler.gameInPause)
			return;
		// The frame time is capped at 1/16 second, so a long frame can't move, turn or fade the
		// flea by a large step.
		float dt = Time.deltaTime;
		if (dt > 0.0625f)
			dt = 0.0625f;
		if (state == BORN) {
			state = LIVE;
		} else if (state == LIVE) {
			// animations
  	  		if (headAnimState == HEAD_ROT_LX) {
    			// The head swings between -8 and 8 degrees at 50 degrees per second, so one
    			// side-to-side sweep takes 0.32 seconds.
    			headRotAngle -= dt*50;
    			if (headRotAngle <= -8) {
		    		headAnimState = HEAD_ROT_RX;			
      				headRotAngle = -8;
					headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
				} else
					headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
			} else if (headAnimState == HEAD_ROT_RX) {
    			headRotAngle += dt*50;
    			if (headRotAngle >= 8) {
		    		headAnimState = HEAD_ROT_LX;			
      				headRotAngle = 8;
					headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
    			} else
					headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
			}      		
  	  		// Body height grows at 4 per second up to 1.25, then shrinks at 2 per second down to
  	  		// 0.9, which takes 0.0875 s up and 0.175 s down.
  	  		if (bodyAnimState == BODY_SCALE_UP) {
				Vector3 bodyScale = bodyTransform.localScale;
    			bodyScale.y += dt*4;
				bodyTransform.localScale = bodyScale;
    			if (bodyTransform.localScale.y >= 1.25f) {
		    		bodyAnimState = BODY_SCALE_DW;			
					bodyScale = bodyTransform.localScale;
					bodyScale.y = 1.25f;
					bodyTransform.localScale = bodyScale;
      			}
			} else if (bodyAnimState == BODY_SCALE_DW) {
				Vector3 bodyScale = bodyTransform.localScale;
    			bodyScale.y -= dt*2;
				bodyTransform.localScale = bodyScale;
    			if (bodyTransform.localScale.y <= 0.9f) {
		    		bodyAnimState = BODY_SCALE_UP;			
					bodyScale = bodyTransform.localScale;
					bodyScale.y = 0.9f;
					bodyTransform.localScale = bodyScale;
    			}
			}
			// AI
	    	if (PlayerHandler.deltaWaveEnabled == false) {
				enemyAITimer += dt;
				if (enemyAITimer >= enemyActionTTL) {
					enemyAITimer = 0;
					// Random.Range with int arguments excludes the maximum, so rnd is 1 to 100.
					// With probToSprint 70, rolls 1–70 sprint and 71–100 stop. This roll also ends
					// a CHANGE_DIR state.
					int rnd = Random.Range(1,101);
					if (((rnd > 0) && (rnd <= probToSprint)) || (enemyTransform.position.y <= MAX_Y_TO_STOP))
						enemyAIState = SPRINT_UP;
					else
						enemyAIState = STOP_NOW;
					if (enemyAIState == SPRINT_UP)
						enemyActionTTL = Random.Range(0.35f, 0.8f);
					else if (enemyAIState == STOP_NOW)
						enemyActionTTL = Random.Range(0.25f, 0.5f);
				}
				int rndc;
				if (enemyAIState == SPRINT_UP) {
					// At 2 per second the flea reaches full speed in 0.4 s, which moves it 0.8 ×
					// 62 = 49.6 units per second.
					acceleration += dt*2;
  					if (acceleration > MAX_SPRINT_SPEED)
  						acceleration = MAX_SPRINT_SPEED;
					enemyTransform.position = enemyTransform.position - enemyTransform.up*acceleration*(dt*speedFactor);
				} else if (enemyAIState == STOP_NOW) {
					// Slowing at 1 per second takes 0.8 s from full speed, and the flea keeps
					// moving while it slows.
					acceleration -= dt;
  					if (acceleration < MIN_SPRINT_SPEED)
  						acceleration = MIN_SPRINT_SPEED;
					enemyTransform.position = enemyTransform.position - enemyTransform.up*acceleration*(dt*speedFactor);
					// Rolls on every STOP_NOW frame until the flea is charged. Below level 4, each
					// missed roll lowers probToCharge by one, so at level 2 three misses bring it
					// to 0 and end charging for good.
					if (probToCharge > 0) {
						if (!isCharged) {
							rndc = Random.Range(1,101);
							if (rndc <= probToCharge) {
								// A charged flea gets 8 life, shows body frame 02 and does 7
								// shield damage instead of 5.
								life = 8;
								isCharged = true;
								Mesh bodyMeshCharged = bodyMeshFilter.mesh;
								bodyMeshCharged.uv = SpriteInfo.SPRITE_X4_FRAME_02;
								Vector3 posC = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);
								Transform charge = (Transform)Instantiate(fxChargePrefab, posC, fxChargePrefab.rotation);
								charge.parent = enemyTransform.parent;
								Destroy(charge.gameObject, 4);
							} else if (level < 4)
								probToCharge--;
						}
					}
				} else if (enemyAIState == CHANGE_DIR) {
	      			// Turns at 50 degrees per second in the head's current swing direction, with
	      			// no movement, until the next AI decision.
	      			if (headAnimState == HEAD_ROT_RX)
						enemyTransform.Rotate(0, 0, dt*50);
					else if (headAnimState == HEAD_ROT_LX)
						enemyTransform.Rotate(0, 0, -dt*50);
					// Only level 4 can charge while turning, and a missed roll here doesn't lower
					// probToCharge.
					if (level == 4) {
						if (probToCharge > 0) {
							if (!isCharged) {
								rndc = Random.Range(1,101);
								if (rndc <= probToCharge) {
									life = 8;
									isCharged = true;
									Mesh bodyMeshChargedB = bodyMeshFilter.mesh;
									bodyMeshChargedB.uv = SpriteInfo.SPRITE_X4_FRAME_02;
									Vector3 posCB = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxChargePrefab.position.z);								
									Transform chargeB = (Transform)Instantiate(fxChargePrefab, posCB, fxChargePrefab.rotation);
									chargeB.parent = enemyTransform.parent;
									Destroy(chargeB.gameObject, 4);
								}
							}
						}
					}
				}
		    } else
				enemyTransform.position = enemyTransform.position;
			// player damage
			if ((PlayerHandler.piercingLaserTarget == enemyTransform) && (PlayerHandler.applyPiercingLaserDamage == true)) {
				PlayerHandler.applyPiercingLaserDamage = false;
				life -= PlayerHandler.piercingLaserDamage;
				if (life > 0) {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					Transform hit = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					hit.parent = enemyTransform.parent;
					Destroy(hit.gameObject, 4);		
				} else {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					// A laser kill scores ENEMY_SCORE with false and a zero position, unlike a
					// collision kill.
					ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
					Vector3 pos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform exp = (Transform)Instantiate(fxEnemyExplodePrefab, pos, fxEnemyExplodePrefab.rotation);
					exp.parent = enemyTransform.parent;
					Destroy(exp.gameObject, 4);
					// Removing the collider and rigidbody stops further triggers; OnTriggerEnter
					// also ignores anything but LIVE.
					Destroy(this.collider);
					Destroy(this.rigidbody);
					state = DEAD;
				}				
			}
			// area filter
			if ((enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT)
				|| (enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT)
				|| (enemyTransform.position.x >= StageHandler.AREA_X_LIMIT)
				|| (enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)) {
				Destroy(this.collider);
				Destroy(this.rigidbody);
				state = DEAD;
			} else if (WaveConfigurator.ENEMY_FLEA_FILLER) {
				if ((EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_FLEA] == 0) && (!headRenderer.isVisible)) {
					Destroy(this.collider);
					Destroy(this.rigidbody);
					state = DEAD;
				}				
			}
		} else if (state == DEAD) {
	      	// Alpha drops 3 per second, so from the default white (alpha 1) the fade takes about
	      	// 0.33 s. Only then are the counters lowered; the list is null-checked but the total
	      	// is not.
	      	headColor.a = headColor.a-dt*3;
	      	bodyColor.a = bodyColor.a-dt*3;
			Color headMaterialColor = headRenderer.material.color;
			headMaterialColor.a = headColor.a;
			headRenderer.material.color = headMaterialColor;
			Color bodyMaterialColor = bodyRenderer.material.color;
			bodyMaterialColor.a = bodyColor.a;
			bodyRenderer.material.color = bodyMaterialColor;
			if ((headColor.a <= 0) && (bodyColor.a <= 0)) {
				EnemyGenerator.currentLiveEnemyCount--;
				if (EnemyGenerator.currentLiveEnemyList != null)
					EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_FLEA]--;
				Destroy(this.gameObject);			
			}
		}
	}	
	
	public static int ENEMY_SCORE = 3;
	public static int ENEMY_DAMAGE = 5;
	public static int ENEMY_DAMAGE_CHARGED = 7;

	public void OnTriggerEnter (Collider other) {
		if (state == LIVE) {
			// enemy colision
			int layerEntity = other.gameObject.layer;
			// The flea returns early when the other is at or above it, so only the higher of the
			// two fleas turns, for 0.5 to 2 seconds.
			if (layerEntity == StageHandler.ENEMY_FLEA) {
				if (other.transform.position.y >= enemyTransform.position.y)
					return;
				enemyAIState = CHANGE_DIR;
				enemyAITimer = 0;
				enemyActionTTL = Random.Range(0.5f, 2f);
				return;
			// player colision
			} else if ((layerEntity == StageHandler.PLAYER_VULCAN) || (layerEntity == StageHandler.PLAYER_WEAPON) || ((layerEntity == StageHandler.PLAYER) && (PlayerHandler.deltaWaveEnabled == true))) {
				// A collider without ShootExtraData does no damage, and that includes the player
				// body during a delta wave.
				ShootExtraData pExtraData = (ShootExtraData)other.GetComponent(typeof(ShootExtraData));
				int damage = 0;
				if (pExtraData != null) {
					damage = pExtraData.damage;
					// check
					if ((layerEntity == StageHandler.PLAYER_VULCAN) && (pExtraData.vulcanId != lastVulcanId))
						lastVulcanId = pExtraData.vulcanId;
					else if ((layerEntity == StageHandler.PLAYER_VULCAN) && (pExtraData.vulcanId == lastVulcanId))
						return;
					
				} else
					return;
				life -= damage;
				if (life > 0) {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					Transform hit = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					hit.parent = enemyTransform.parent;
					Destroy(hit.gameObject, 4);		
				} else {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					// A kill by touching the player during a delta wave scores
					// DELTA_WAVE_HIT_SCORE instead of ENEMY_SCORE.
					if ((layerEntity == StageHandler.PLAYER) && (PlayerHandler.deltaWaveEnabled == true))
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else
						ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					Vector3 pos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform exp = (Transform)Instantiate(fxEnemyExplodePrefab, pos, fxEnemyExplodePrefab.rotation);
					exp.parent = enemyTransform.parent;
					Destroy(exp.gameObject, 4);
					Destroy(this.collider);
					Destroy(this.rigidbody);
					state = DEAD;
				}
			// shield colision
			} else if (layerEntity == StageHandler.SHIELD_DEFENSE_LINE) {
				// A shield hit costs 5, or 7 if charged, with shieldLife floored at 0. It leaves
				// the flea alive and does not change its state.
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				if (isCharged == false)
					PlayerHandler.shieldLife -= ENEMY_DAMAGE;
				else 
					PlayerHandler.shieldLife -= ENEMY_DAMAGE_CHARGED;
				if (PlayerHandler.shieldLife < 0)
					PlayerHandler.shieldLife = 0;
				Transform fxTransform = (Transform)Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
				fxTransform.parent = enemyTransform.parent;
				// The floating text shows the same amount as the damage just applied, such as
				// "-5%".
				TextMesh textMesh = fxTransform.GetComponent(typeof(TextMesh)) as TextMesh;
				if (isCharged == false)			
					textMesh.text = "-"+ENEMY_DAMAGE+"%";
				else
					textMesh.text = "-"+ENEMY_DAMAGE_CHARGED+"%";
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}
}
