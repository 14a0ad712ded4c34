/*
 * Moves one ant enemy along the path shared by all ants in EnemyGenerator.currentAntsPath. iTween
 * drives a separate tweened object, and each frame Update places the ant at that object's previous
 * position and turns it toward the current one, while swinging the head. OnTriggerEnter applies
 * damage or shield hits. After death the ant fades, stops its tween and destroys its parent
 * object.
 */
using UnityEngine;

public class AtomicAnt : MonoBehaviour {
 
	public static int BORN;
	public static int LIVE = 1;
	public static int DEAD = 2;
 
	public static int SPRINT_UP;
 
	public static int NONE = -1;
	public static int HEAD_ROT_RX = 1;
	public static int HEAD_ROT_LX;

	public static int ENEMY_SCORE = 6;
	public static int ENEMY_DAMAGE = 7;

	public int level = 1;

	/// <summary>
	/// Stays NONE unless level is 1 to 4, and in that case speedFactor, the iTween path speed, also
	/// stays 0.
	/// </summary>
	private int life = NONE;
	private int state = NONE;
	/// <summary>
	/// SPRINT_UP and HEAD_ROT_LX are both 0 by default; nothing here changes enemyAIState, so the
	/// ant stays in SPRINT_UP.
	/// </summary>
	private int enemyAIState = SPRINT_UP;
	private float enemyAITimer;
	private float enemyActionTTL = NONE;
	private float acceleration;
	private float speedFactor;
	private int headAnimState = HEAD_ROT_RX;
	private float headRotAngle;
	/// <summary>
	/// Tween position seen on the previous frame; the ant is placed here each frame, so it trails
	/// the tweened object by one frame.
	/// </summary>
	private Vector3 tweenedLastFramePos = Vector3.zero;
	private int lastVulcanId = NONE;

	public Transform tweenedObjectTransform;
	private Transform enemyTransform;

	public Color headColor = Color.white;
	public MeshFilter headMeshFilter;
	public Transform headTransform;	
	private MeshRenderer headRenderer;

	public Color bodyColor = Color.white;
	public MeshFilter bodyMeshFilter;
	public Transform bodyTransform;	
	private MeshRenderer bodyRenderer;

	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;

	public Transform textShieldDamagePrefab;

	public void Start() {
		
		enemyTransform = transform;	
		
		headRenderer = headTransform.renderer as MeshRenderer;
		bodyRenderer = bodyTransform.renderer as MeshRenderer;
		
		Mesh headMesh = headMeshFilter.mesh;
		Mesh bodyMesh = bodyMeshFilter.mesh;
		
		headMesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;	
		bodyMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
		
		Vector3[] verts = headMesh.vertices;
		int i;
		// Shifts every head vertex down by 0.0087 in mesh space; meshFilter.mesh returns this
		// object's own mesh instance, so other ants are unaffected.
		for(i = 0; i < verts.Length; i++) verts[i].y -= 0.0087f;		
		headMesh.vertices = verts;	
			
		EnemyGenerator.currentLiveEnemyCount++;
		if(level == 1) {
			life = 18;		
			speedFactor = 43;					
		} else if(level == 2) {
			life = 18;		
			speedFactor = 48;					
		} else if(level == 3) {
			life = 18;		
			speedFactor = 53;					
		} else if(level == 4) {
			life = 18;		
			speedFactor = 58;					
		}
		
		// The tweened object starts where the ant spawned, so the first followed step does not
		// jump.
		tweenedObjectTransform.position = tweenedLastFramePos = enemyTransform.position;
		iTween.Init(tweenedObjectTransform.gameObject);
		
		state = BORN;
	}

	public void OnDrawGizmos() {
		if(EnemyGenerator.currentAntsPath != null) iTween.DrawPath(EnemyGenerator.currentAntsPath);
	}

	public void Update () {
		
		if(LoopHandler.gameInPause) return;
		
		float dt = Time.deltaTime; if(dt > 0.0625f) dt = 0.0625f;
		
		if(state == BORN) {
		
			// MoveTo is issued once, on the first unpaused frame. The name includes GetInstanceID,
			// so each ant's tween is distinct, and speedFactor sets the path speed.
			iTween.MoveTo(tweenedObjectTransform.gameObject, iTween.Hash("name", "ant-" + GetInstanceID(), "path", EnemyGenerator.currentAntsPath, 
			"easeType", "linear", "loopType", "none", "speed", speedFactor));	
			
			state = LIVE;
			
		} else {
			if(state == LIVE) {		
				
				// The head swings between -20 and 20 degrees at 85 degrees per second, about 0.47
				// s per sweep, clamping at each end before reversing.
				if(headAnimState == HEAD_ROT_LX) {
					headRotAngle -= dt * 85;
					
					if(headRotAngle <= -20) {
						headAnimState = HEAD_ROT_RX;
						headRotAngle = -20;
						headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
					} else {
						headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
					}
					
				} else if(headAnimState == HEAD_ROT_RX) {				
					headRotAngle += dt * 85;				
					if(headRotAngle >= 20) {
						headAnimState = HEAD_ROT_LX;
						headRotAngle = 20;
						headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
					} else {
						headTransform.localEulerAngles = new Vector3(0, 0, headRotAngle);
					}
				}
							
				// While delta wave is on, tweenedLastFramePos is not refreshed, so afterwards the
				// ant returns to that stored point for a frame and then jumps to wherever the
				// tweened object has reached.
				if(!PlayerHandler.deltaWaveEnabled) {
					
					enemyAITimer += dt;
					
					if(enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL)
						enemyAITimer = 0;
					
					// Follows the tween one frame behind. When it moved, it turns about z by the
					// angle GameUtility.ComputeOrientedAngleFast gives between the travel
					// direction and its -up.
					if(enemyAIState == SPRINT_UP) {							
						
						enemyTransform.position = tweenedLastFramePos;
						tweenedLastFramePos = tweenedObjectTransform.position;
						
						if(enemyTransform.position != tweenedLastFramePos) {
							Vector3 enemyDir = tweenedObjectTransform.position - enemyTransform.position;
							
							enemyDir.Normalize();
							float angle = GameUtility.ComputeOrientedAngleFast(enemyDir, -enemyTransform.up);
							enemyTransform.Rotate(0, 0, angle);
						}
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
						// Effects go to the grandparent because the DEAD branch destroys the ant's
						// parent object, which would take child effects with it.
						hitFX.parent = enemyTransform.parent.parent;
						Destroy(hitFX.gameObject, 4);		
					} else {
						AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
						
						ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
						
						Vector3 position = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
						Transform fx = Instantiate(fxEnemyExplodePrefab, position, fxEnemyExplodePrefab.rotation) as Transform;	
						fx.parent = enemyTransform.parent.parent;
						Destroy(fx.gameObject, 4);		
						
						Destroy(this.collider);
						Destroy(this.rigidbody);					
						state = DEAD;
					}
				}
				
				if(enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || 
				enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT) {			
					Destroy(this.collider);
					Destroy(this.rigidbody);					
					state = DEAD;						
				}		
			} else if(state == DEAD) {
				// Alpha falls 3 per second, about 0.33 s from 1; only alpha is copied into each
				// material color.
				headColor.a = headColor.a - dt * 3;
				bodyColor.a = bodyColor.a - dt * 3;
				
				Color headMaterialColor = headRenderer.material.color;
				headMaterialColor.a = headColor.a;
				headRenderer.material.color = headMaterialColor;
				Color bodyMaterialColor = bodyRenderer.material.color;
				bodyMaterialColor.a = bodyColor.a;
				bodyRenderer.material.color = bodyMaterialColor;
				
				if(headColor.a <= 0 && bodyColor.a <= 0) {
					EnemyGenerator.currentLiveEnemyCount--;	
					
					if(EnemyGenerator.currentLiveEnemyList != null)
						EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_ANT] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_ANT] - 1;							
						
					// The tween on tweenedObjectTransform is stopped first, then the parent is
					// destroyed, taking this ant with it.
					iTween.Stop(tweenedObjectTransform.gameObject);
					Destroy(enemyTransform.parent.gameObject);					
				}				
			}
		}	
	}

	public void OnTriggerEnter(Collider other) {

		if(state == LIVE) {
					
			int otherLayer = other.gameObject.layer;
					
			ShootExtraData shootExtraData;
			int damage;
		
			// Vulcan, weapon and the player's body during delta wave all deal ShootExtraData
			// damage. Only vulcan hits repeating the last vulcanId are skipped, and a collider
			// without ShootExtraData does nothing.
			if(otherLayer == StageHandler.PLAYER_VULCAN || otherLayer == StageHandler.PLAYER_WEAPON ||
			(otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)) {
				
				shootExtraData = other.GetComponent<ShootExtraData>();
				damage = 0;
				if(shootExtraData != null) {
					damage = shootExtraData.damage;
					if(otherLayer == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId != lastVulcanId) lastVulcanId = shootExtraData.vulcanId;
					else if(otherLayer == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId == lastVulcanId) return;
				} else return;
				
				life -= damage;
				
				if(life > 0) {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					Transform hitFX = Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation) as Transform;					
					hitFX.parent = enemyTransform.parent.parent;
					Destroy(hitFX.gameObject, 4);		
				} else {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					
					// Body kills during delta wave score DELTA_WAVE_HIT_SCORE, and all other kills
					// score ENEMY_SCORE.
					if(otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled) 
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					
					Vector3 position = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fx = Instantiate(fxEnemyExplodePrefab, position, fxEnemyExplodePrefab.rotation) as Transform;	
					fx.parent = enemyTransform.parent.parent;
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
}
