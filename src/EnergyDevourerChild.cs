/*
 * Drives one enemy through a born, live and dead cycle. Each frame it flaps two wing pairs and
 * pulses its tail, moves along its local down axis in alternating sprint and stop phases, and may
 * turn once toward the player. Start sets up the meshes, picks stats from level and increments the
 * shared live-enemy count. Update runs the state machine, and OnTriggerEnter applies weapon hits
 * or charges shield damage. Laser and trigger kills both end the same way: collider and rigidbody
 * are removed, state goes DEAD, and the alpha fade destroys the object and decrements the
 * counters.
 */
using UnityEngine;

public class EnergyDevourerChild : MonoBehaviour
{
	/* STATIC VARS */
	public int level = 1;
	[System.NonSerialized]
	public static int LIVE = 1;
	[System.NonSerialized]
	public static int BORN = 0;
	[System.NonSerialized]
	public static int DEAD = 2;
	[System.NonSerialized]
	public static int STOP_NOW = 1;
	[System.NonSerialized]
	public static int SPRINT_UP = 0;
	[System.NonSerialized]
	public static float MAX_SPRINT_SPEED = 0.5f;
	[System.NonSerialized]
	public static float MIN_SPRINT_SPEED = 0.0f;
	[System.NonSerialized]
	public static float MAX_Y_TO_STOP = -60.0f;
	[System.NonSerialized]
	public static float MIN_Y_TO_GO_TOWARDS = 25.0f;
	[System.NonSerialized]
	public static float MAX_Y_TO_GO_TOWARDS = -35.0f;
	[System.NonSerialized]
	public static int NONE = -1;
	[System.NonSerialized]
	public static int WINGS_A_ROT_LX = 0;
	[System.NonSerialized]
	public static int WINGS_A_ROT_RX = 1;
	[System.NonSerialized]
	public static int WINGS_B_ROT_LX = 2;
	[System.NonSerialized]
	public static int WINGS_B_ROT_RX = 3;
	[System.NonSerialized]
	public static int TAIL_SCALE_UP = 4;
	[System.NonSerialized]
	public static int TAIL_SCALE_DW = 5;
	[System.NonSerialized]
	public static int ENEMY_SCORE = 9;
	[System.NonSerialized]
	public static int ENEMY_DAMAGE = 7;
	/* STATIC VARS */

	/* GLOBAL VARS */
	private int life = NONE;
	/// <summary>
	/// Starts as NONE so Update matches no branch until Start sets BORN.
	/// </summary>
	private int state = NONE;
	private int enemyAIState = STOP_NOW;
	private float enemyAITimer = 0.0f;
	private float enemyActionTTL = NONE;
	private float acceleration = 0.0f;
	private float speedFactor = 0.0f;
	/// <summary>
	/// Percent chance, 0 to 100, compared against a roll of 1 to 100.
	/// </summary>
	private int probToGoTowards = 0;
	private int wingsAAnimState = WINGS_A_ROT_LX;
	private int wingsBAnimState = WINGS_B_ROT_LX;
	private int tailAnimState = TAIL_SCALE_DW;
	/// <summary>
	/// Both angles start at their open limits, so the first STOP_NOW frame clamps them and flips
	/// both pairs to the closing stroke.
	/// </summary>
	private float wingsARotAngle = 70.0f;
	private float wingsBRotAngle = 50.0f;
	/// <summary>
	/// goTowardsDone limits the turn to once per life; goTowardsPlayer is never cleared once set.
	/// </summary>
	private bool goTowardsPlayer = false;
	private bool goTowardsDone = false;
	/// <summary>
	/// Turn progress from 0 to 1; a value of exactly 0 marks the frame where the target angle is
	/// computed.
	/// </summary>
	private float rotT = 0.0f;
	private float newAngle = 0.0f;
	/// <summary>
	/// Vulcan id of the last counted hit, so further contacts with the same id are ignored.
	/// </summary>
	private int lastVulcanId = NONE;
	/* GLOBAL VARS */

	/* TRANSFORM VARS */
	private Transform enemyTransform = null;
	public Color bodyColor = Color.white;
	public MeshFilter bodyMeshFilter = null;
	public Transform bodyTransform = null;
	private MeshRenderer bodyRenderer = null;
	public Color wingALxColor = Color.white;
	public MeshFilter wingALxMeshFilter = null;
	public Transform wingALxTransform = null;
	private MeshRenderer wingALxRenderer = null;
	public Color wingARxColor = Color.white;
	public MeshFilter wingARxMeshFilter = null;
	public Transform wingARxTransform = null;
	private MeshRenderer wingARxRenderer = null;
	public Color wingBLxColor = Color.white;
	public MeshFilter wingBLxMeshFilter = null;
	public Transform wingBLxTransform = null;
	private MeshRenderer wingBLxRenderer = null;
	public Color wingBRxColor = Color.white;
	public MeshFilter wingBRxMeshFilter = null;
	public Transform wingBRxTransform = null;
	private MeshRenderer wingBRxRenderer = null;
	public Color tailColor = Color.white;
	public MeshFilter tailMeshFilter = null;
	public Transform tailTransform = null;
	private MeshRenderer tailRenderer = null;
	public Transform fxEnemyExplodePrefab = null;
	public Transform fxDamageHitPrefab = null;
	public Transform textShieldDamagePrefab = null;
	/* TRANSFORM VARS */

	/* 
	 * START
	 */
	void Start ()
	{
		enemyTransform = transform;
		//-- Get mesh renderers
		bodyRenderer = (MeshRenderer) bodyTransform.renderer;
		wingALxRenderer = (MeshRenderer) wingALxTransform.renderer;
		wingARxRenderer = (MeshRenderer) wingARxTransform.renderer;
		wingBLxRenderer = (MeshRenderer) wingBLxTransform.renderer;
		wingBRxRenderer = (MeshRenderer) wingBRxTransform.renderer;
		tailRenderer = (MeshRenderer) tailTransform.renderer;
		//-- Prepare meshes
		Mesh bodyMesh = bodyMeshFilter.mesh;
		Mesh wingALxMesh = wingALxMeshFilter.mesh;
		Mesh wingARxMesh = wingARxMeshFilter.mesh;
		Mesh wingBLxMesh = wingBLxMeshFilter.mesh;
		Mesh wingBRxMesh = wingBRxMeshFilter.mesh;
		Mesh tailMesh = tailMeshFilter.mesh;
		// Each body part shows a different frame of a four-frame sprite; mirrored wings share a
		// frame.
		bodyMesh.uv = SpriteInfo.SPRITE_X4_FRAME_01;
		wingALxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_02;
		wingARxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_02;
		wingBLxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_03;
		wingBRxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_03;
		tailMesh.uv = SpriteInfo.SPRITE_X4_FRAME_04;
		//-- Recalculate wing meshes vertices to center them into rotation pivot
		Vector3[] verticesArray;
		//--------------
		verticesArray = wingALxMesh.vertices;
		for(int i = 0; i < verticesArray.Length; i++) {
			verticesArray[i].x = verticesArray[i].x + 0.0009f;
			verticesArray[i].y = verticesArray[i].y + 0.009f;
		}
		wingALxMesh.vertices = verticesArray;
		//--------------
		verticesArray = wingARxMesh.vertices;
		for(int i = 0; i < verticesArray.Length; i++) {
			verticesArray[i].x = verticesArray[i].x + 0.0009f;
			verticesArray[i].y = verticesArray[i].y + 0.009f;
		}
		wingARxMesh.vertices = verticesArray;
		//--------------
		verticesArray = wingBLxMesh.vertices;
		for(int i = 0; i < verticesArray.Length; i++) {
			verticesArray[i].x = verticesArray[i].x + 0.002f;
			verticesArray[i].y = verticesArray[i].y + 0.009f;
		}
		wingBLxMesh.vertices = verticesArray;
		//--------------
		verticesArray = wingBRxMesh.vertices;
		for(int i = 0; i < verticesArray.Length; i++) {
			verticesArray[i].x = verticesArray[i].x + 0.002f;
			verticesArray[i].y = verticesArray[i].y + 0.009f;
		}
		wingBRxMesh.vertices = verticesArray;
		//--------------
		verticesArray = tailMesh.vertices;
		// The tail is only shifted in y, so the y scaling in Update stretches it about the shifted
		// origin rather than the mesh centre.
		for(int i = 0; i < verticesArray.Length; i++) {
			verticesArray[i].y = verticesArray[i].y + 0.007f;
		}
		tailMesh.vertices = verticesArray;
		//-- Counter
		EnemyGenerator.currentLiveEnemyCount++;

		//-- Setup default params by level
		if(level == 1) {
			life = 15;
			speedFactor = 40;
			probToGoTowards = 20;
		} else if(level == 2) {
			life = 15;
			speedFactor = 50;
			probToGoTowards = 25;
		} else if(level == 3) {
			life = 15;
			speedFactor = 60;
			probToGoTowards = 30;
		} else if(level == 4) {
			life = 15;
			speedFactor = 70;
			probToGoTowards = 35;
		}
		//-- Set state
		state = BORN;
	}
	/*
	 * UPDATE
	 */
	void Update ()
	{
		// Returning before deltaTime is read freezes animation, AI and hit handling from the
		// laser.
		if(LoopHandler.gameInPause) {
			//---- Dont proceed on PAUSE
			return;
		}
		//-- Time factor
		float t = Time.deltaTime;
		// Caps a frame at 1/16 s, so a 0.2 s hitch advances everything by only 0.0625 s and limits
		// are not overshot by much.
		if(t > 0.0625f) t = 0.0625f;
		//-- Check if state
		if(state == BORN) {
			//-- State: Born
			if(state == BORN) state = LIVE;
		} else if(state == LIVE) {
			//-- State: Live
			//-- Move wings L
			if(wingsAAnimState == WINGS_A_ROT_LX && enemyAIState == STOP_NOW) {
				//--
				wingsARotAngle += t * 150;
				//--
				if(wingsARotAngle >= 70) {
					//--
					wingsAAnimState = WINGS_A_ROT_RX;
					//--
					wingsARotAngle = 70;
					//--
					wingALxTransform.localEulerAngles = new Vector3(0, 0, -wingsARotAngle);
					wingARxTransform.localEulerAngles = new Vector3(0, 180, -wingsARotAngle);
				} else {
					//--
					wingALxTransform.localEulerAngles = new Vector3(0, 0, -wingsARotAngle);
					wingARxTransform.localEulerAngles = new Vector3(0, 180, -wingsARotAngle);
				}
			} else if(wingsAAnimState == WINGS_A_ROT_RX && enemyAIState == SPRINT_UP) {
				//--
				wingsARotAngle -= t * 75;
				//--
				if(wingsARotAngle <= -5) {
					//--
					wingsAAnimState = WINGS_A_ROT_LX;
					//--
					wingsARotAngle = -5;
					//--
					wingALxTransform.localEulerAngles = new Vector3(0, 0, -wingsARotAngle);
					wingARxTransform.localEulerAngles = new Vector3(0, 180, -wingsARotAngle);
				} else {
					//--
					wingALxTransform.localEulerAngles = new Vector3(0, 0, -wingsARotAngle);
					wingARxTransform.localEulerAngles = new Vector3(0, 180, -wingsARotAngle);
				}
			}
			//-- Move wings R
			if(wingsBAnimState == WINGS_B_ROT_LX && enemyAIState == STOP_NOW) {
				//--
				wingsBRotAngle += t * 100;
				//--
				if(wingsBRotAngle >= 50) {
					//--
					wingsBAnimState = WINGS_B_ROT_RX;
					//--
					wingsBRotAngle = 50;
					//--
					wingBLxTransform.localEulerAngles = new Vector3(0, 0, -wingsBRotAngle);
					wingBRxTransform.localEulerAngles = new Vector3(0, 180, -wingsBRotAngle);
				} else {
					//--
					wingBLxTransform.localEulerAngles = new Vector3(0, 0, -wingsBRotAngle);
					wingBRxTransform.localEulerAngles = new Vector3(0, 180, -wingsBRotAngle);
				}
			} else if(wingsBAnimState == WINGS_B_ROT_RX && enemyAIState == SPRINT_UP) {
				//--
				wingsBRotAngle -= t * 50;
				//--
				if(wingsBRotAngle <= -10) {
					//--
					wingsBAnimState = WINGS_B_ROT_LX;
					//--
					wingsBRotAngle = -10;
					//--
					wingBLxTransform.localEulerAngles = new Vector3(0, 0, -wingsBRotAngle);
					wingBRxTransform.localEulerAngles = new Vector3(0, 180, -wingsBRotAngle);
				} else {
					//--
					wingBLxTransform.localEulerAngles = new Vector3(0, 0, -wingsBRotAngle);
					wingBRxTransform.localEulerAngles = new Vector3(0, 180, -wingsBRotAngle);
				}
			}
			//-- Move tail
			if(tailAnimState == TAIL_SCALE_UP) {
				//--
				Vector3 tailScale = tailTransform.localScale;
				tailScale.y += t * 4;
				tailTransform.localScale = tailScale;
				//--
				if(tailTransform.localScale.y >= 0.85f) {
					//--
					tailAnimState = TAIL_SCALE_DW;
					//--
					tailScale = tailTransform.localScale;
					tailScale.y = 0.85f;
					tailTransform.localScale = tailScale;
				}
			} else if(tailAnimState == TAIL_SCALE_DW) {
				//--
				Vector3 tailScale = tailTransform.localScale;
				tailScale.y -= t * 2;
				tailTransform.localScale = tailScale;
				//--
				if(tailTransform.localScale.y <= 0.5f) {
					//--
					tailAnimState = TAIL_SCALE_UP;
					//--
					tailScale = tailTransform.localScale;
					tailScale.y = 0.5f;
					tailTransform.localScale = tailScale;
				}
			}
			//-- Check if player is in delta wave
			if(!PlayerHandler.deltaWaveEnabled) {
				//-- AI Timer
				enemyAITimer += t;
				if(enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL) enemyAITimer = 0;
				//--------------//--
				if(enemyAIState == SPRINT_UP) {
					//--
					acceleration += t * 0.5f;
					if(acceleration > MAX_SPRINT_SPEED) {
						//--
						acceleration = MAX_SPRINT_SPEED;
						//--
						if(wingsAAnimState == WINGS_A_ROT_LX && wingsBAnimState == WINGS_B_ROT_LX) {
							if(enemyTransform.position.y > MAX_Y_TO_STOP) {
								enemyAIState = STOP_NOW;
								// Resetting rotT lets the next stop begin a new turn.
								rotT = 0.0f;
							}
						}
					}
					//--
					enemyTransform.position -= enemyTransform.up * acceleration * (t * speedFactor);
				} else if(enemyAIState == STOP_NOW) {
					//--
					acceleration -= t * 0.5f;
					if(acceleration < MIN_SPRINT_SPEED) {
						//--
						acceleration = MIN_SPRINT_SPEED;
						//--
						if(wingsAAnimState == WINGS_A_ROT_RX && wingsBAnimState == WINGS_B_ROT_RX) {
							//--
							if(!goTowardsDone && (enemyTransform.position.y <= MIN_Y_TO_GO_TOWARDS) && (enemyTransform.position.y >= MAX_Y_TO_GO_TOWARDS)) {
								//--
								int prob = Random.Range(1, 101);
								if(prob <= probToGoTowards) goTowardsPlayer = true;
								//--
								if(goTowardsPlayer) {
									//--
									if(rotT == 0 && StageHandler.playerTransform != null) {
										//--
										rotT += t * 2;
										//--
										Vector3 dir = (StageHandler.playerTransform.position - enemyTransform.position);
										dir.Normalize();
										newAngle = GameUtility.ComputeOrientedAngleFast(dir, -enemyTransform.up);
									} else {
										//--
										rotT += t * 2;
										if(rotT >= 1.0f) {
											enemyAIState = SPRINT_UP;
											rotT = 1.0f;
											// Marking the turn done means later stops skip
											// straight to sprint.
											goTowardsDone = true;
										}
										enemyTransform.localEulerAngles = new Vector3(0, 0, newAngle * rotT);
									}
								} else {
									//--
									enemyAIState = SPRINT_UP;
								}
							} else {
								// Outside the y band, or after the turn is done, a finished stop
								// immediately becomes a sprint.
								enemyAIState = SPRINT_UP;
							}
						}
					}
					//--
					enemyTransform.position -= enemyTransform.up * acceleration * (t * speedFactor);
				}
			} else {
				enemyTransform.position = enemyTransform.position;
			}
			//-- Check if damaged by a Piercing Laser projectile
			if(PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage) {
				//--
				PlayerHandler.applyPiercingLaserDamage = false;
				//--
				life -= PlayerHandler.piercingLaserDamage;
				//--
				if(life > 0) {
					//-- Play sound
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					//-- Spawn damage hit
					Transform damageHit = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					// Effects are parented to the enemy's parent so they outlive this object; they
					// are destroyed after 4 s.
					damageHit.parent = enemyTransform.parent;
					Destroy(damageHit.gameObject, 4);
				} else {
					//-- Play sound
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					//-- Add score
					ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
					//-- Spawn dead explosion
					Vector3 spawnPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform explosion = (Transform) Instantiate(fxEnemyExplodePrefab, spawnPos, fxEnemyExplodePrefab.rotation);
					explosion.parent = enemyTransform.parent;
					Destroy(explosion.gameObject, 4);
					//-- Destroy collider {Annoying bullshit}
					Destroy(collider);
					//-- Destroy rigidbody
					Destroy(rigidbody);
					//-- Set DEAD
					state = DEAD;
				}
			}
			//-- Check if is out AREA
			if(enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT) {
				//-- Destroy collider {Annoying bullshit}
				Destroy(collider);
				//-- Destroy rigidbody
				Destroy(rigidbody);
				//-- Set DEAD
				state = DEAD;
			}
		} else if(state == DEAD) {
			//-- State: Dead
			//-- Decrease alpha
			bodyColor.a -= t * 3;
			wingALxColor.a -= t * 3;
			wingARxColor.a -= t * 3;
			wingBLxColor.a -= t * 3;
			wingBRxColor.a -= t * 3;
			tailColor.a -= t * 3;
			Color materialColor;
			materialColor = bodyRenderer.material.color;
			materialColor.a = bodyColor.a;
			bodyRenderer.material.color = materialColor;
			materialColor = wingALxRenderer.material.color;
			materialColor.a = wingALxColor.a;
			wingALxRenderer.material.color = materialColor;
			materialColor = wingARxRenderer.material.color;
			materialColor.a = wingARxColor.a;
			wingARxRenderer.material.color = materialColor;
			materialColor = wingBLxRenderer.material.color;
			materialColor.a = wingBLxColor.a;
			wingBLxRenderer.material.color = materialColor;
			materialColor = wingBRxRenderer.material.color;
			materialColor.a = wingBRxColor.a;
			wingBRxRenderer.material.color = materialColor;
			materialColor = tailRenderer.material.color;
			materialColor.a = tailColor.a;
			tailRenderer.material.color = materialColor;
			//--
			if(bodyColor.a <= 0 && tailColor.a <= 0) {
				//--
				EnemyGenerator.currentLiveEnemyCount--;
				if(EnemyGenerator.currentLiveEnemyList != null) EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_DEVOURER_CHILD]--;
				//--
				Destroy(gameObject);
			}
		}
	}

	/*
	 * On COLLIDER
	 */
	void OnTriggerEnter(Collider other)
	{
		// Only LIVE enemies react; BORN ones and those fading out ignore contacts.
		if(state == LIVE) {
			int layer = other.gameObject.layer;
			// Vulcan and weapon layers always hit; contact with the player body counts only during
			// the delta wave.
			if(layer == StageHandler.PLAYER_VULCAN || layer == StageHandler.PLAYER_WEAPON || (layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)) {
				//--
				ShootExtraData collisionObjectShootExtraData = (ShootExtraData) other.GetComponent(typeof(ShootExtraData));
				//-------------------------------------------------
				int collisionObjectDamage = 0;
				// A collider without ShootExtraData deals nothing and ends the handling, as does a
				// repeat vulcan id.
				if(collisionObjectShootExtraData != null) {
					//--
					collisionObjectDamage = collisionObjectShootExtraData.damage;
					//--
					if(layer == StageHandler.PLAYER_VULCAN && collisionObjectShootExtraData.vulcanId != lastVulcanId) {
						//--
						lastVulcanId = collisionObjectShootExtraData.vulcanId;
					} else if(layer == StageHandler.PLAYER_VULCAN && collisionObjectShootExtraData.vulcanId == lastVulcanId) {
						//--
						return;
					}
				} else return;
				//--------------------
				life -= collisionObjectDamage;
				//--------------------
				if(life > 0) {
					//-- Play sound
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					//-- Spawn damage hit
					Transform damageHit = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					damageHit.parent = enemyTransform.parent;
					Destroy(damageHit.gameObject, 4);
				} else {
					//-- Play sound
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					//-- Add score
					if((layer == StageHandler.PLAYER) && (PlayerHandler.deltaWaveEnabled)) {
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					} else {
						ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					}
					//--
					Vector3 spawnPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform explosion = (Transform) Instantiate(fxEnemyExplodePrefab, spawnPos, fxEnemyExplodePrefab.rotation);
					explosion.parent = enemyTransform.parent;
					Destroy(explosion.gameObject, 4);
					//-- Destroy collider {Annoying bullshit}
					Destroy(collider);
					//-- Destroy rigidbody
					Destroy(rigidbody);
					//-- Set DEAD
					state = DEAD;
				}
			} else if(layer == StageHandler.SHIELD_DEFENSE_LINE) {
				//-- Play sound
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				//--
				PlayerHandler.shieldLife -= ENEMY_DAMAGE;
				//--
				if(PlayerHandler.shieldLife < 0) PlayerHandler.shieldLife = 0;
				//--
				Transform textShieldDamage = (Transform) Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
				textShieldDamage.parent = enemyTransform.parent;
				// The damage-text prefab must carry a TextMesh; the text reads "-7%".
				TextMesh textMesh = (TextMesh) textShieldDamage.GetComponent(typeof(TextMesh));
				textMesh.text = "-" + ENEMY_DAMAGE + "%";
				//--
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}
}
