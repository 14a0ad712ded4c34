/*
 * Drives a helper drone that grows in from zero, shoots and dies after a set number of hits. Three
 * DroneTargetHandler sensors write enemies into targetRange1 to targetRange3. Each LIVE frame,
 * Update picks a sub-state from these fields by a fixed priority and then moves and fires. Start
 * fixes a horizontal lane from the spawn x. OnTriggerEnter counts hits, and each absorbed hit
 * restarts a two-second ghost phase during which hits are ignored. When the drone dies, or the
 * player does, it drops every collider and fades and shrinks until destroyed.
 */
using UnityEngine;
using System;

[Serializable]
public class DroneHandler : MonoBehaviour
{
	[NonSerializedAttribute]
	static public int NONE = -1;
	[NonSerializedAttribute]
	static public int BORN = 0;
	[NonSerializedAttribute]
	static public int LIVE = 1;
	[NonSerializedAttribute]
	static public int DEAD = 2;

	[NonSerializedAttribute]
	static int POWER_UP = 0;

	[NonSerializedAttribute]
	static int SEARCH_FOR_TARGET = 3;
	[NonSerializedAttribute]
	static int RANGED_ATTACK = 4;
	[NonSerializedAttribute]
	static int TARGETED_ATTACK = 5;
	[NonSerializedAttribute]
	static int LATERAL_DODGE = 6;

	[NonSerializedAttribute]
	static int SHIELD_UP = 1;

	[NonSerializedAttribute]
	static float TRANSLATION_SPEED = 80.0f;
	[NonSerializedAttribute]
	static float SCALE_SPEED = 900.0f;
	[NonSerializedAttribute]
	static float FADE_SPEED = 3.0f;
	[NonSerializedAttribute]
	static float ROTATE_SPEED_1 = 200.0f;
	[NonSerializedAttribute]
	static float ROTATE_SPEED_2 = 600.0f;
	[NonSerializedAttribute]
	static float MAX_TRANSITION_DELAY = 0.2f;
	[NonSerializedAttribute]
	static float GHOST_TTL = 2.0f;
	
	/// <summary>
	/// Starts in BORN; other scripts read this to act only on a LIVE drone.
	/// </summary>
	public int state = BORN;
	public int subState;
	/// <summary>
	/// Three hits are absorbed (3→2→1→0) and the fourth, arriving with life at 0, kills the drone.
	/// </summary>
	int life = 3;
	
	float scaleToReach;
	Color objectColor;
	float speed;
	int currentDirection = 1;
	float newDirectionTimer;
	/// <summary>
	/// Starts at 0, so the first wandering frame picks a direction at once.
	/// </summary>
	float newDirectionTimerTTL;
	float vulcanTimer;
	float vulcanTimerTTL = 0.4f;
	float maxDistFromPlayer = 6.0f;
	bool maxDistComputed = true;
	float transitionDelayTimer;
	float ghostTimer;
	/// <summary>
	/// Starts true, so a new drone spends its first two seconds ghosted and semi-transparent.
	/// </summary>
	bool isGhost = true;
	float leftLimit;
	float rightLimit;

	Vector3 scaleVec = Vector3.zero;
	Vector3 dirVec = Vector3.zero;
	Vector3 upVec = Vector3.up;

	Transform objectTransform;
	public Transform bodyTransform;
	public Renderer bodyRenderer;

	public SphereCollider c1;
	public SphereCollider c2;
	public SphereCollider c3;
	
	public bool enemyInRange1;
	public bool enemyInRange2;
	public bool enemyInRange3;
	
	public Transform targetRange1;
	public Transform targetRange2;
	public Transform targetRange3;
	
	public ParticleSystem hitParticles;
	public Transform vulcanPrefab;
	public Transform explosionParticlesPrefab;
	
public virtual
void Start() 
{
	objectTransform = transform;
	// The prefab's authored scale becomes the target, and growth restarts from zero.
	scaleToReach = objectTransform.localScale.x;
	objectTransform.localScale = Vector3.zero;
	speed = TRANSLATION_SPEED;
	
	scaleVec = objectTransform.localScale;
	
	// Spawn x picks the lane: the first start position keeps the drone in [-PLAYER_X_LIMIT, -6],
	// the second in [6, PLAYER_X_LIMIT]. Any other x leaves both limits at their default of zero.
	if (objectTransform.position.x == PlayerHandler.DRONE_START_X_1)
	{
		leftLimit = -PlayerHandler.PLAYER_X_LIMIT;
		rightLimit = -6.0f;
	} else if (objectTransform.position.x == PlayerHandler.DRONE_START_X_2)
	{
		leftLimit = 6.0f;
		rightLimit = PlayerHandler.PLAYER_X_LIMIT;
	}
}

public virtual
void Update() 
{
	if (LoopHandler.gameInPause)
	{
		return;
	}
	float delta = Time.deltaTime;
	if (delta > 0.0625f)
	{
		delta = 0.0625f;
	}

	if (objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT)
		Destroy(gameObject);

	// Removing the body collider and the three sphere colliders keeps a dying drone from taking
	// hits or gaining targets.
	if (PlayerHandler.state == PlayerHandler.DEAD)
		if (state != DEAD)
		{
			Destroy(collider);
			Destroy(c1);
			Destroy(c2);
			Destroy(c3);
			state = DEAD;
		}
		
	if (state == BORN)
	{
		// At 900 units per second with delta capped at 0.0625 s, each frame adds at most 56.25 to
		// every axis.
		scaleVec.x = scaleVec.y = scaleVec.z = scaleVec.x + delta * SCALE_SPEED;
		objectTransform.localScale = scaleVec;
		if (scaleVec.x >= scaleToReach)
		{
			scaleVec.x = scaleVec.y = scaleVec.z = scaleToReach;
			objectTransform.localScale = scaleVec;
			state = LIVE;
		}
	} else if (state == LIVE)
	{
		int randomDirection;
		
		if (isGhost == true)
		{
			// Ghosted, the alpha drops at one unit per second and stops at 0.5, so a fully opaque
			// drone takes half a second to reach half-transparency.
			objectColor = bodyRenderer.material.color;
			if (objectColor.a > 0.5f)
			{
				objectColor.a -= delta;
				bodyRenderer.material.color = new Color(bodyRenderer.material.color.r, 
				                                        bodyRenderer.material.color.g, 
				                                        bodyRenderer.material.color.b, 
				                                        objectColor.a);
				if (objectColor.a < 0.5f)
				{
					objectColor.a = 0.5f;
					bodyRenderer.material.color = new Color(bodyRenderer.material.color.r, 
					                                        bodyRenderer.material.color.g, 
					                                        bodyRenderer.material.color.b, 
					                                        objectColor.a);
				}
			}
			
			ghostTimer += delta;
			// Once ghostTimer reaches 2 s the timer is reset, hits count again and the hit
			// particles stop.
			if (ghostTimer >= GHOST_TTL)
			{
				ghostTimer = 0;
				isGhost = false;
				hitParticles.enableEmission = false;
			}
			
		} else
		{
			objectColor = bodyRenderer.material.color;
			// No longer ghosted, the alpha climbs back by one unit per second and is capped at 1.
			if (objectColor.a < 1f)
			{
				objectColor.a += delta;
				bodyRenderer.material.color = new Color(bodyRenderer.material.color.r, 
				                                        bodyRenderer.material.color.g, 
				                                        bodyRenderer.material.color.b, 
				                                        objectColor.a);
				if (objectColor.a > 1f)
				{
					objectColor.a = 1f;
					bodyRenderer.material.color = new Color(bodyRenderer.material.color.r, 
					                                        bodyRenderer.material.color.g, 
					                                        bodyRenderer.material.color.b, 
					                                        objectColor.a);
				}
			}
		}
		
		// While deltaWaveEnabled is set, the drone chooses no sub-state and does not move or fire,
		// though it can still fade in or out of ghost.
		if (PlayerHandler.deltaWaveEnabled == false)
		{
			float resultedAngle = 0f;
			
			// Priority is range 1, then 2, then 3, then no target. A range-1 target switches to
			// LATERAL_DODGE at once. The other three switch only after transitionDelayTimer
			// exceeds 0.2 s, and subState is NONE until then, so no branch below runs and the
			// drone holds still without firing. The timer is reset only when a switch completes,
			// so time spent waiting under one target carries over to another.
			if (targetRange1 != null)
				subState = LATERAL_DODGE;
			else if (targetRange2)
			{
				if (subState != TARGETED_ATTACK)
				{
					transitionDelayTimer += delta;
					if (transitionDelayTimer > MAX_TRANSITION_DELAY)
					{
						transitionDelayTimer = 0;
						subState = TARGETED_ATTACK;
					} else
					{
						subState = NONE;
					}
				}
			} else if (targetRange3)
			{
				if (subState != RANGED_ATTACK)
				{
					transitionDelayTimer += delta;
					if (transitionDelayTimer > MAX_TRANSITION_DELAY)
					{
						transitionDelayTimer = 0;
						subState = RANGED_ATTACK;
					} else
					{
						subState = NONE;
					}
				}
			} else
			{
				if (subState != SEARCH_FOR_TARGET)
				{
					transitionDelayTimer += delta;
					if (transitionDelayTimer > MAX_TRANSITION_DELAY)
					{
						transitionDelayTimer = 0;
						subState = SEARCH_FOR_TARGET;
					} else
					{
						subState = NONE;
					}
				}
			}
			
			if (subState == LATERAL_DODGE)
			{
				// Dodging spins the body three times faster (600 vs 200 degrees per second).
				bodyTransform.Rotate(0, 0, ROTATE_SPEED_2 * delta);
				
				// The drone moves horizontally away from the target: when the target is to its
				// left it slides right, otherwise left, at 80 units per second.
				if (targetRange1.position.x < objectTransform.position.x)
				{
					objectTransform.position = new Vector3(objectTransform.position.x + speed * delta, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
				} else if (targetRange1.position.x >= objectTransform.position.x)
				{
					objectTransform.position = new Vector3(objectTransform.position.x - speed * delta, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
				}
				
				// After every move the x is clamped into the lane set in Start.
				if (objectTransform.position.x < leftLimit)
				{
					objectTransform.position = new Vector3(leftLimit, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
				} else if (objectTransform.position.x > rightLimit)
				{
					objectTransform.position = new Vector3(rightLimit, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
				}
				
				// A target that has dropped below the drone is forgotten, and the next frame
				// chooses a state from the other ranges.
				if (targetRange1.position.y < objectTransform.position.y)
				{
					targetRange1 = null;
					
				} else
				{
					// Every 0.4 s an aimed shot is spawned at the drone and turned about z by the
					// angle GameUtility.ComputeOrientedAngleFast returns for the normalized
					// direction to the target and the up vector.
					vulcanTimer += delta;
					if (vulcanTimer >= vulcanTimerTTL)
					{
						AudioManager.PlaySoundFX(AudioManager.PLAYER_VULCAN);
						vulcanTimer = 0;
						Transform vulcan = (Transform)GameObject.Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan.parent = objectTransform.parent;
						dirVec = targetRange1.position - objectTransform.position;
						resultedAngle = GameUtility.ComputeOrientedAngleFast(dirVec.normalized, upVec);
						vulcan.Rotate(0, 0, resultedAngle);
					}
				}
				
			} else if (subState == SEARCH_FOR_TARGET)
			{
				bodyTransform.Rotate(0, 0, ROTATE_SPEED_1 * delta);
				
				newDirectionTimer += delta;
				// Wandering picks a new direction every 1 to 2 s; Random.Range(0, 2) on ints
				// yields only 0 or 1, mapped to -1 or +1.
				if (newDirectionTimer >= newDirectionTimerTTL)
				{
					newDirectionTimer = 0;
					newDirectionTimerTTL = UnityEngine.Random.Range(1.0f, 2.0f);
					
					randomDirection = UnityEngine.Random.Range(0, 2);
					if (randomDirection == 0)
						currentDirection = -1;
					else
						currentDirection = 1;
				}
				
				objectTransform.position = new Vector3(objectTransform.position.x + speed * currentDirection * delta, 
				                                       objectTransform.position.y, 
				                                       objectTransform.position.z);
				
				// Hitting a lane edge clamps the x, reverses the direction and sets a shorter wait
				// of 0.8 to 1.5 s before the next random pick.
				if (objectTransform.position.x < leftLimit)
				{
					objectTransform.position = new Vector3(leftLimit, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
					currentDirection *= -1;
					newDirectionTimer = 0;
					newDirectionTimerTTL = UnityEngine.Random.Range(0.8f, 1.5f);
				} else if (objectTransform.position.x > rightLimit)
				{
					objectTransform.position = new Vector3(rightLimit, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
					currentDirection *= -1;
					newDirectionTimer = 0;
					newDirectionTimerTTL = UnityEngine.Random.Range(0.8f, 1.5f);
				}
				
				// Unaimed shots go out every 0.4 s along the prefab's own rotation.
				vulcanTimer += delta;
				if (vulcanTimer >= vulcanTimerTTL)
				{
					AudioManager.PlaySoundFX(AudioManager.PLAYER_VULCAN);
					vulcanTimer = 0;
					Transform vulcan = (Transform)GameObject.Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
					vulcan.parent = objectTransform.parent;
				}
				
			} else if (subState == RANGED_ATTACK)
			{
				// Movement and firing here match SEARCH_FOR_TARGET; only the condition that
				// selects this sub-state differs.
				bodyTransform.Rotate(0, 0, ROTATE_SPEED_1 * delta);
				
				newDirectionTimer += delta;
				if (newDirectionTimer >= newDirectionTimerTTL)
				{
					newDirectionTimer = 0;
					newDirectionTimerTTL = UnityEngine.Random.Range(1.0f, 2.0f);
					
					randomDirection = UnityEngine.Random.Range(0, 2);
					if (randomDirection == 0)
						currentDirection = -1;
					else
						currentDirection = 1;
				}
				
				objectTransform.position = new Vector3(objectTransform.position.x + speed * currentDirection * delta, 
				                                       objectTransform.position.y, 
				                                       objectTransform.position.z);
				
				if (objectTransform.position.x < leftLimit)
				{
					objectTransform.position = new Vector3(leftLimit, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
					currentDirection *= -1;
					newDirectionTimer = 0;
					newDirectionTimerTTL = UnityEngine.Random.Range(0.8f, 1.5f);
				} else if (objectTransform.position.x > rightLimit)
				{
					objectTransform.position = new Vector3(rightLimit, 
					                                       objectTransform.position.y, 
					                                       objectTransform.position.z);
					currentDirection *= -1;
					newDirectionTimer = 0;
					newDirectionTimerTTL = UnityEngine.Random.Range(0.8f, 1.5f);
				}
				
				vulcanTimer += delta;
				if (vulcanTimer >= vulcanTimerTTL)
				{
					AudioManager.PlaySoundFX(AudioManager.PLAYER_VULCAN);
					vulcanTimer = 0;
					Transform vulcan = (Transform)GameObject.Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
					vulcan.parent = objectTransform.parent;
				}
				
			} else if (subState == TARGETED_ATTACK)
			{
				// The drone stays in place and spins fast while firing aimed shots at
				// targetRange2, until that target drops below it.
				bodyTransform.Rotate(0, 0, ROTATE_SPEED_2 * delta);
				
				if (targetRange2.position.y < objectTransform.position.y)
				{
					targetRange2 = null;
					
				} else
				{
					vulcanTimer += delta;
					if (vulcanTimer >= vulcanTimerTTL)
					{
						AudioManager.PlaySoundFX(AudioManager.PLAYER_VULCAN);
						vulcanTimer = 0;
						Transform vulcan = (Transform)GameObject.Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan.parent = objectTransform.parent;
						dirVec = targetRange2.position - objectTransform.position;
						resultedAngle = GameUtility.ComputeOrientedAngleFast(dirVec.normalized, upVec);
						vulcan.Rotate(0, 0, resultedAngle);
					}
				}
			}
		}
		
	} else if (state == DEAD)
	{
		// Dying fades alpha at 3 per second and shrinks at 900 per second. Whichever ends first
		// destroys the object; from full alpha the fade alone takes a third of a second.
		objectColor = bodyRenderer.material.color;
		objectColor.a -= delta * FADE_SPEED;
		bodyRenderer.material.color = new Color(bodyRenderer.material.color.r, 
		                                        bodyRenderer.material.color.g, 
		                                        bodyRenderer.material.color.b, 
		                                        objectColor.a);
		if (objectColor.a <= 0) 
			Destroy(gameObject);

		if (scaleVec.x > 0)
		{
			scaleVec.x = scaleVec.y = scaleVec.z = scaleVec.x - SCALE_SPEED * delta;
			objectTransform.localScale = scaleVec;
			if (scaleVec.x < 0)
			{
				scaleVec.x = scaleVec.y = scaleVec.z = 0;
				objectTransform.localScale = scaleVec;
				Destroy(gameObject);
			}
		} else
			Destroy(gameObject);
	}
}

public virtual
void OnTriggerEnter(Collider other)
{
	if (state == LIVE)
	{
		int layer = other.gameObject.layer;
		// Enemy bodies and enemy shots hurt the drone, except while it is ghosted or the other
		// collider is tagged as a newborn enemy.
		if (layer == StageHandler.ENEMY_FLEA || layer == StageHandler.ENEMY_DEFAULT || layer == StageHandler.ENEMY_BALL || layer == StageHandler.ENEMY_BRICK || layer == StageHandler.ENEMY_SHOOT)
			if (isGhost == false && !other.CompareTag(StageHandler.ENEMY_BORN))
			{
				// hit by enemy
				if (life > 0)
				{
					AudioManager.PlaySoundFX(AudioManager.PLAYER_HIT);
					// An absorbed hit restarts the ghost phase and its particles; ghostTimer was
					// reset when the last ghost phase ended, so it lasts another full 2 s.
					isGhost = true;
					hitParticles.enableEmission = true;
					life--;
				} else
				{
					AudioManager.PlaySoundFX(AudioManager.PLAYER_EXPLOSION);
					Destroy(collider);
					Destroy(c1);
					Destroy(c2);
					Destroy(c3);
					state = DEAD;
					// The shared drone count goes down only here, once per killed drone, since
					// later triggers are ignored outside LIVE.
					PlayerHandler.droneNumber--;

					Transform particles = (Transform)GameObject.Instantiate(explosionParticlesPrefab, objectTransform.position, explosionParticlesPrefab.rotation);
					particles.parent = objectTransform.parent;
					// The explosion particles are destroyed after 3 s.
					Destroy(particles.gameObject, 3.0f);
				}
			}
	}
}
}
