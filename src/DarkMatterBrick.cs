/*
 * A Unity enemy brick that moves opposite its own up axis, takes damage from player weapons, and
 * fades out and destroys itself once killed or outside the play area. Start sets per-level stats
 * and registers the brick in EnemyGenerator's live count. Update then runs a BORN, LIVE, DEAD
 * state machine: it moves the brick, applies any pending piercing-laser damage and checks bounds.
 * The trigger callbacks handle weapon hits and queuing behind other bricks. Coordination goes
 * through static flags and counters on PlayerHandler and EnemyGenerator, which Update and the
 * triggers both read and write.
 */
using UnityEngine;
using System;

[Serializable]
public class DarkMatterBrick : MonoBehaviour{
	/// <summary>
	/// Lifecycle values for state; BORN lasts exactly one Update before becoming LIVE.
	/// </summary>
	public static int BORN = 0;
	public static int LIVE = 1;
	public static int DEAD = 2;
	
	/// <summary>
	/// Both AI states move the brick in Update; STOP_NOW only differs because it is set together
	/// with acceleration = 0, so the brick restarts from rest.
	/// </summary>
	public static int STOP_NOW = 1;
	public static int SPRINT_UP = 0;
	
	/// <summary>
	/// Cap on acceleration; growing at 2 per second, it is reached 0.4 s after starting from zero.
	/// </summary>
	public static float MAX_SPRINT_SPEED = 0.8f;
	
	public static int NONE = -1;
	
	public static int ENEMY_SCORE = 9;
	
	public int level = 1;
	
	private int life = NONE;
	private int state = NONE;
	
	private int enemyAIState = SPRINT_UP;
	private float enemyAITimer = 0;
	private float enemyActionTTL = NONE;
	
	private float acceleration = 0;
	private float speedFactor;
	private float minAcceleration;
	private float decelerationFactor;
	
	/// <summary>
	/// Id of the last vulcan shot that hit, so the same shot is counted once while it stays in
	/// contact.
	/// </summary>
	private int lastVulcanId = NONE;
	
	public Color enemyColor = Color.white;
	
	public MeshFilter enemyMeshFilter;
	public Transform enemyTransform;
	private MeshRenderer enemyRenderer;
	
	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;
	public Transform fxNullifyHitPrefab;
	
	public virtual void Start () {
		enemyTransform = transform;
		enemyRenderer = (MeshRenderer) enemyTransform.renderer;
		
		Mesh mesh = enemyMeshFilter.mesh;
		mesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;
		
		EnemyGenerator.currentLiveEnemyCount++;
		
		// Life and speedFactor are the same for every level. Higher levels raise the floor that
		// vulcan slowing can push acceleration down to, and lower the slowing rate. Level 4 also
		// swaps to the second sprite frame.
		if(level==1){
			life = 10;
			speedFactor = 62;
			minAcceleration = 0.05f;
			decelerationFactor = 30;
		}else if(level==2){
			life = 10;
			speedFactor = 62;
			minAcceleration = 0.09f;
			decelerationFactor = 27;
		}else if(level==3){
			life = 10;
			speedFactor = 62;
			minAcceleration = 0.13f;
			decelerationFactor = 24;
		}else if(level==4){
			life = 10;
			speedFactor = 62;
			minAcceleration = 0.17f;
			decelerationFactor = 21;
			mesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
		}
		
		state = BORN;
	}
	
	public virtual void Update () {
		if(LoopHandler.gameInPause) return;
		
		float deltaTime = Time.deltaTime;
		// Clamps the step to 1/16 s so a frame hitch cannot move the brick a large distance at
		// once.
		if(deltaTime>0.0625f) deltaTime = 0.0625f;
		
		
		if(state == BORN){
			
			state = LIVE;
			
		}else if(state == LIVE){
			
			// While the delta wave is active, bricks neither move nor advance their AI timer.
			if(!PlayerHandler.deltaWaveEnabled){
				enemyAITimer += deltaTime;
				if(enemyActionTTL!=NONE && enemyAITimer >= enemyActionTTL) enemyAITimer = 0;
			
				if(enemyAIState == SPRINT_UP || enemyAIState == STOP_NOW){
					acceleration += deltaTime * 2;
					if(acceleration > MAX_SPRINT_SPEED) acceleration = MAX_SPRINT_SPEED;
					// At full acceleration 0.8 with speedFactor 62, the brick covers 0.8 × 62 =
					// 49.6 units per second.
					enemyTransform.position -= enemyTransform.up * acceleration * (deltaTime * speedFactor);
				}
			}else enemyTransform.position = enemyTransform.position;
			
			if(PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage){
				
				// Clearing the shared flag consumes the laser hit, so its damage lands once per
				// request.
				PlayerHandler.applyPiercingLaserDamage = false;
				
				life -= PlayerHandler.piercingLaserDamage;
			
				if(life > 0){
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					
					Transform fxDamageHit = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					fxDamageHit.parent = enemyTransform.parent;
					Destroy(fxDamageHit.gameObject, 4);
					
				}else{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					
					ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
					
					Vector3 fxEnemyExplodePosition = new Vector3( enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fxEnemyExplode = (Transform) Instantiate(fxEnemyExplodePrefab, fxEnemyExplodePosition, fxEnemyExplodePrefab.rotation);
					fxEnemyExplode.parent = enemyTransform.parent;
					Destroy(fxEnemyExplode.gameObject, 4);
					
					// Removing the collider and rigidbody stops further triggers while the brick
					// fades out.
					Destroy(collider);
					Destroy(rigidbody);
					
					state = DEAD;
				}
			}
			
			if(enemyTransform.position.y <= - StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= - StageHandler.AREA_X_LIMIT ){
				Destroy(collider);
				Destroy(rigidbody);
				state = DEAD;
			}
			
		}else if(state == DEAD){
			
			// Alpha falls 3 per second, so a fully opaque brick fades in about 0.33 s before it is
			// destroyed and deregistered.
			enemyColor.a -= deltaTime * 3;
			
			Color subColor = enemyRenderer.material.color;
			subColor.a = enemyColor.a;
			enemyRenderer.material.color = subColor;
			
			if(enemyColor.a <= 0 ){
				EnemyGenerator.currentLiveEnemyCount--;
				// Keeps both the total live count and the per-type brick count in step with
				// Start's increment.
				if(EnemyGenerator.currentLiveEnemyList != null) EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_BRICK] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_BRICK] - 1;
				Destroy(gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter(Collider other){
		if(state == LIVE){
			
			int layerId = other.gameObject.layer;
			
			Transform effect = null;
			
			ShootExtraData sed = null;
			int damage = 0;
			
			// Vulcan shots do no life damage; they only slow the brick and play the nullify
			// effect.
			if(layerId == StageHandler.PLAYER_VULCAN){
				
				sed = (ShootExtraData) other.GetComponent(typeof(ShootExtraData));
				if(sed != null){
					damage = sed.damage;
					// A repeat hit from the same vulcanId returns early, before any slowing or
					// effect.
					if(sed.vulcanId != lastVulcanId) lastVulcanId = sed.vulcanId;
					else return;
				}else return;
					
				if(enemyAIState == SPRINT_UP && level < 4){
					// With factor 30 and a 0.016 s frame, acceleration drops by 0.48, then is
					// floored at minAcceleration. Level 4 bricks are never slowed.
					acceleration -= Time.deltaTime * decelerationFactor;
					if(acceleration < minAcceleration) acceleration = minAcceleration;
				}
					
				AudioManager.PlaySoundFX(AudioManager.ENEMY_NULLIFY);
				
				effect = (Transform) Instantiate(fxNullifyHitPrefab, enemyTransform.position, fxNullifyHitPrefab.rotation);
				effect.parent = enemyTransform.parent;
				Destroy(effect.gameObject, 4);
				
			}else if(layerId == StageHandler.PLAYER_WEAPON || (layerId == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled) ){
				
				sed = (ShootExtraData) other.GetComponent(typeof(ShootExtraData));
				
				if(sed != null) damage = sed.damage;
				else return;
				
				// Drone vulcan hits slow the brick four times as much as the vulcan case above,
				// and unlike it they also deal damage.
				if(other.CompareTag(StageHandler.DRONE_VULCAN) && enemyAIState == SPRINT_UP && level < 4){
					acceleration -= Time.deltaTime * decelerationFactor * 4;
					if(acceleration < minAcceleration) acceleration = minAcceleration;
				}
				
				life -= damage;
				
				if(life > 0){
					
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					
					effect = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					effect.parent = enemyTransform.parent;
					Destroy(effect.gameObject, 4);
					
				}else{
					
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					
					// Kills made by the player's body during a delta wave score
					// DELTA_WAVE_HIT_SCORE instead of ENEMY_SCORE.
					if(layerId == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled) ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					
					Vector3 fxEnemyExplodePosition = new Vector3( enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fxEnemyExplode = (Transform) Instantiate(fxEnemyExplodePrefab, fxEnemyExplodePosition, fxEnemyExplodePrefab.rotation);
					fxEnemyExplode.parent = enemyTransform.parent;
					Destroy(fxEnemyExplode.gameObject, 4);
					
					Destroy(collider);
					Destroy(rigidbody);
					
					state = DEAD;
				}
			}
		}
	}
	
	public virtual void OnTriggerStay(Collider other){
		if(state == LIVE){
			
			int layerId = other.gameObject.layer;
			if(layerId == StageHandler.ENEMY_BRICK){
				// Of two overlapping bricks, only the one with the greater y stops and zeroes its
				// acceleration; the other keeps moving.
				if(other.transform.position.y >= enemyTransform.position.y) return;
				else{
					enemyAIState = STOP_NOW;
					acceleration = 0;
				}
			}
			
		}
	}
	
	public virtual void OnTriggerExit(Collider other){
		if(state == LIVE){
			int layerId = other.gameObject.layer;
			// Leaving any brick's trigger resumes sprinting, re-accelerating from zero.
			if(layerId == StageHandler.ENEMY_BRICK) enemyAIState = SPRINT_UP;
		}
	}
	
}
