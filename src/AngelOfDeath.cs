/*
 * Runs one spawned enemy through a lifecycle driven by Update: a scale bounce while BORN, an AI
 * state machine while LIVE, and a fade-out while DEAD. While LIVE it bobs on a sine wave and turns
 * toward the player, charges and fires laser beams that keep tracking the player, hides and
 * reappears at a free generation point, or, once its shots are spent, sprints forward.
 * OnTriggerEnter applies hits from player weapons, cancels some of them while the enemy charges or
 * starts a shot, and takes shield from the defense line. It reads and writes static state shared
 * with EnemyGenerator (live counts, occupied generation points) and PlayerHandler (piercing laser
 * target and flag). The object is destroyed only after its alpha reaches zero and its laser is
 * gone.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class AngelOfDeath : MonoBehaviour
{
	/// <summary>
	/// BORN, LIVE and DEAD are values of state, while FLAPPING, CHARGING, SHOOT_LASER, DISLOCATE
	/// and CHASE_PLAYER are values of enemyAIState, so equal numbers across the two groups never
	/// clash. BORN and FLAPPING are 0 by default.
	/// </summary>
	[NonSerialized] public static int BORN;
	[NonSerialized] public static int LIVE = 1;
	[NonSerialized] public static int DEAD = 2;
	[NonSerialized] public static int CHARGING = 1;
	[NonSerialized] public static int SHOOT_LASER = 2;
	[NonSerialized] public static int DISLOCATE = 3;
	[NonSerialized] public static int CHASE_PLAYER = 4;
	[NonSerialized] public static float MAX_SPRINT_SPEED = 2f;
	[NonSerialized] public static float CHASING_FACTOR = 5f;

	/// <summary>
	/// NONE (-1) is the "not set" sentinel for life, state, enemyActionTTL and lastVulcanId.
	/// </summary>
	[NonSerialized] public static int NONE = -1;
	[NonSerialized] public static int FLAPPING;

	[NonSerialized] public static int WINGS_FLAP_UP;
	[NonSerialized] public static int WINGS_FLAP_DW = 1;
	[NonSerialized] public static int WINGS_ROT_RANGE = 50;
	[NonSerialized] public static float WING_MAX_SCALE = 1.5f;
	[NonSerialized] public static float WING_MIN_SCALE = 0.5f;

	[NonSerialized] public static int BOUNCE_COUNT = 4;													// number of bounces
	[NonSerialized] public static float MAX_SCALE = 825;													// maximum size in bouncing
	[NonSerialized] public static float DEFAULT_SCALE = 800;												// default instantiation scale
	/// <summary>
	/// Bounce uses cos(4π·t + 3π/2), which equals sin(4π·t); its absolute value rises and falls
	/// four times as t goes from 0 to 1, once per BOUNCE_COUNT.
	/// </summary>
	[NonSerialized] public static float P1_BOUNCE = Mathf.PI * BOUNCE_COUNT;
	[NonSerialized] public static float P2_BOUNCE = Mathf.PI + Mathf.PI/2;

	[NonSerialized] public static int ENEMY_SCORE = 20;													// score assigned when angel of death is destroyed
	[NonSerialized] public static int ENEMY_DAMAGE = 15;												// damage in shield assigned when angel of death passes

	public int level = 1;
	/// <summary>
	/// Set per level in Start; a level outside 1–4 matches no branch, so life stays NONE and the
	/// timers and counts keep their zero defaults.
	/// </summary>
	private int life = NONE;																			// current life
	private int state = NONE;
	private int enemyAIState = FLAPPING;
	private float enemyAITimer;
	private float enemyActionTTL = NONE;
	private float acceleration;
	private float speedFactor;
	private int probToShoot;
	private float enemyFlapTimer;
	private float enemyFlapTTL;
	private float enemyDislocateTimer;
	private float enemyDislocateTTL;
	private float enemyShootTimer;
	private float enemyShootChargeTTL;
	private float enemyShootFollowTTL;
	/// <summary>
	/// Lasers still to fire. When it reaches 0, the end of a flap leads to CHASE_PLAYER instead of
	/// CHARGING.
	/// </summary>
	private int enemyShootCount;
	/// <summary>
	/// Counts hits that left the enemy alive; in FLAPPING, reaching maxAllowableHits forces a
	/// change of AI state.
	/// </summary>
	private int currentHitsSuffered;
	private int maxAllowableHits;
	private float wingsRotAngle;
	private int wingsAnimState = WINGS_FLAP_UP;
	private float chaseTimer;
	private float laserChargeTimer;															// timer to instantiate charge fx

	public EnemyGenerator enemyGeneratorScript;
	/// <summary>
	/// Set when a laser is spawned. DEAD cleanup waits until this compares equal to null, so the
	/// enemy outlives its beam.
	/// </summary>
	private LaserBeam currentLaserScript;

	private Transform enemyTransform;
	public Color coreColor = Color.white;
	public MeshFilter coreMeshFilter;
	public Transform coreTransform;
	private MeshRenderer coreRenderer;
	public Color wingLxColor = Color.white;
	public MeshFilter wingLxMeshFilter;
	public Transform wingLxTransform;
	private MeshRenderer wingLxRenderer;
	public Color wingRxColor = Color.white;
	public MeshFilter wingRxMeshFilter;
	public Transform wingRxTransform;
	private MeshRenderer wingRxRenderer;
	public Transform laserBeamPrefab;
	public Transform fxLaserChargePrefab;
	public Transform fxEnemyDislocationPrefab;
	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;
	public Transform fxNullifyHitPrefab;
	public Transform textShieldDamagePrefab;

	/// <summary>
	/// Centre of the vertical sine bob; refreshed after each relocation.
	/// </summary>
	private float defaultYPos;

	private float rotT;																					// timer for flap rotation

	private float bounceT;
	
	/// <summary>
	/// Reused scratch vector for position and scale writes.
	/// </summary>
	private Vector3 tmpVec = Vector3.zero;
	
	/// <summary>
	/// Remembers the vulcanId of the last vulcan shot that did damage, so further triggers carrying
	/// the same id are ignored.
	/// </summary>
	private int lastVulcanId = NONE;

	/// <summary>
	/// Caches renderers, sets mesh UVs, offsets the wing vertices, registers the enemy in the live
	/// count and picks level stats. It sets the state to BORN last, so the next Update starts the
	/// bounce.
	/// </summary>
	public virtual void Start()
	{
		enemyTransform = transform;
		
		coreRenderer = coreTransform.renderer as MeshRenderer;
		wingLxRenderer = wingLxTransform.renderer as MeshRenderer;
		wingRxRenderer = wingRxTransform.renderer as MeshRenderer;

		// initialized uv
		Mesh coreMesh = coreMeshFilter.mesh;
		Mesh wingLxMesh = wingLxMeshFilter.mesh;
		Mesh wingRxMesh = wingRxMeshFilter.mesh;

		coreMesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;
		wingLxMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
		wingRxMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;

		// panel middle vertex fix
		Vector3[] meshVertices = wingLxMesh.vertices;
		// Every vertex of both wing meshes gets the same x/y offset; the core mesh is left as it
		// is.
		int vertIndex;
		for (vertIndex = 0; vertIndex < meshVertices.Length; vertIndex++)
		{
			meshVertices[vertIndex].x -= 0.0087f;
			meshVertices[vertIndex].y += 0.00235f;
		}
		wingLxMesh.vertices = meshVertices;
		meshVertices = wingRxMesh.vertices;
		for (vertIndex = 0; vertIndex < meshVertices.Length; vertIndex++)
		{
			meshVertices[vertIndex].x -= 0.0087f;
			meshVertices[vertIndex].y += 0.00235f;
		}
		wingRxMesh.vertices = meshVertices;

		// increase enemy count
		EnemyGenerator.currentLiveEnemyCount++;

		// configure level
		if (level == 1)
		{
			speedFactor = 62;
			life = 36;
			probToShoot = 30;
			// The integer overload of Random.Range excludes its maximum, so this gives a whole 3–7
			// seconds; the float overloads below can return any value in their range.
			enemyFlapTTL = UnityEngine.Random.Range(3, 8);
			maxAllowableHits = 4;
			enemyDislocateTTL = UnityEngine.Random.Range(1f, 2f);
			enemyShootChargeTTL = UnityEngine.Random.Range(1, 3);
			enemyShootFollowTTL = UnityEngine.Random.Range(0.5f, 1f);
			enemyShootCount = 4;
		}
		else if (level == 2)
		{
			speedFactor = 62;
			life = 36;
			probToShoot = 50;
			enemyFlapTTL = UnityEngine.Random.Range(3, 6);
			maxAllowableHits = 3;
			enemyDislocateTTL = UnityEngine.Random.Range(1f, 2f);
			enemyShootChargeTTL = UnityEngine.Random.Range(1, 3);
			enemyShootFollowTTL = UnityEngine.Random.Range(0.75f, 1.25f);
			enemyShootCount = 5;
		}
		else if (level == 3)
		{
			speedFactor = 62;
			life = 36;
			probToShoot = 70;
			enemyFlapTTL = UnityEngine.Random.Range(2, 6);
			maxAllowableHits = 2;
			enemyDislocateTTL = UnityEngine.Random.Range(0.5f, 1.5f);
			enemyShootChargeTTL = UnityEngine.Random.Range(1, 2);
			enemyShootFollowTTL = UnityEngine.Random.Range(1f, 1.5f);
			enemyShootCount = 6;
		}
		else if (level == 4)
		{
			speedFactor = 62;
			life = 36;
			probToShoot = 90;
			enemyFlapTTL = UnityEngine.Random.Range(2, 4);
			maxAllowableHits = 1;
			enemyDislocateTTL = UnityEngine.Random.Range(0.5f, 1.5f);
			enemyShootChargeTTL = UnityEngine.Random.Range(1, 2);
			enemyShootFollowTTL = UnityEngine.Random.Range(1.25f, 1.5f);
			enemyShootCount = 7;
		}

		// cache default y
		defaultYPos = enemyTransform.position.y;
		
		// set tag
		gameObject.tag = StageHandler.ENEMY_BORN;

		state = BORN;
	}

	/// <summary>
	/// Each frame does nothing while paused. It runs Bounce in BORN, the wing animation, AI,
	/// piercing-laser check and bounds check in LIVE, and the fade in DEAD.
	/// </summary>
	public virtual void Update()
	{
		if (LoopHandler.gameInPause) return;
		
		float delta = Time.deltaTime;
		// Clamps the step to 1/16 s, so a 0.2 s hitch advances every timer and motion by only
		// 0.0625.
		if (delta > 0.0625f) delta = 0.0625f;
		
		if (state == BORN)
		{
			Bounce(delta);
			return;
		}
		
		if (state == LIVE)
		{
			// check angel of death animation
			if (enemyAIState == FLAPPING || enemyAIState == CHARGING || enemyAIState == CHASE_PLAYER)
			{
				// The wings close at 2 scale units and 200°/s, taking 0.5 s to sweep from +50° to
				// −50°. They reopen at 5 scale units/s and the same angular speed. In CHASE_PLAYER
				// the closing phase is skipped, and reopening runs only after 0.5 s of chase or
				// once the enemy is lower than 10 units above the player.
				if (wingsAnimState == WINGS_FLAP_UP && enemyAIState != CHASE_PLAYER)
				{
					wingLxTransform.localScale -= new Vector3(delta * 2, delta * 2, 0);
					wingRxTransform.localScale -= new Vector3(delta * 2, delta * 2, 0);
					// Only the left wing is tested, because both wings always receive identical
					// scale changes.
					if (wingLxTransform.localScale.x <= WING_MIN_SCALE)
					{
						wingLxTransform.localScale = new Vector3(WING_MIN_SCALE, WING_MIN_SCALE, 0); 
						wingRxTransform.localScale = new Vector3(WING_MIN_SCALE, WING_MIN_SCALE, 0);
					}

					wingsRotAngle -= delta * 200;
					if (wingsRotAngle <= -WINGS_ROT_RANGE)
					{
						wingsAnimState = WINGS_FLAP_DW;
						wingsRotAngle = -WINGS_ROT_RANGE;
						wingLxTransform.localEulerAngles = new Vector3(0, 180, wingsRotAngle);
						wingRxTransform.localEulerAngles = new Vector3(0, 0, wingsRotAngle);
					}
					else
					{
						wingLxTransform.localEulerAngles = new Vector3 (0, 180, wingsRotAngle);
						wingRxTransform.localEulerAngles = new Vector3 (0, 0, wingsRotAngle);
					}
				}
				else if ((wingsAnimState == WINGS_FLAP_DW && enemyAIState != CHASE_PLAYER) || (wingsAnimState == WINGS_FLAP_DW && enemyAIState == CHASE_PLAYER && (chaseTimer >= 0.5f || (StageHandler.playerTransform != null && enemyTransform.position.y < StageHandler.playerTransform.position.y + CHASING_FACTOR*2))))
				{
					wingLxTransform.localScale += new Vector3(delta * 5, delta * 5, 0);
					wingRxTransform.localScale += new Vector3(delta * 5, delta * 5, 0);
					if (wingLxTransform.localScale.x >= WING_MAX_SCALE)
					{
						wingLxTransform.localScale = new Vector3(WING_MAX_SCALE, WING_MAX_SCALE, 0); 
						wingRxTransform.localScale = new Vector3(WING_MAX_SCALE, WING_MAX_SCALE, 0);
					}

					wingsRotAngle += delta * 200;
					if (wingsRotAngle >= WINGS_ROT_RANGE)
					{
						wingsAnimState = WINGS_FLAP_UP;
						wingsRotAngle = WINGS_ROT_RANGE;
						wingLxTransform.localEulerAngles = new Vector3(0, 180, wingsRotAngle);
						wingRxTransform.localEulerAngles = new Vector3(0, 0, wingsRotAngle);
					}
					else
					{
						wingLxTransform.localEulerAngles = new Vector3 (0, 180, wingsRotAngle);
						wingRxTransform.localEulerAngles = new Vector3 (0, 0, wingsRotAngle);
					}
				}
			}

			// calculate AI state
			if (!PlayerHandler.deltaWaveEnabled)
			{
				enemyAITimer += delta;
				if (enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL) enemyAITimer = 0;
				
				Vector3 dir = Vector3.zero;
				float ang = 0;
				// if flapping, move and seek player
				if (enemyAIState == FLAPPING)
				{
					// simple enemy movement using sin wave
					acceleration += delta * 3;
					// acceleration grows 3 per second, so y swings ±3 around defaultYPos with a
					// period of 2π/3 ≈ 2.09 s.
					tmpVec = enemyTransform.position;
					tmpVec.y = defaultYPos + Mathf.Sin(acceleration) * 3;
					enemyTransform.position = tmpVec;
	
					enemyFlapTimer += delta;
					if (enemyFlapTimer < enemyFlapTTL)
					{
						// turn enemy ai to face player
						if (StageHandler.playerTransform != null)
						{
							dir = StageHandler.playerTransform.position - enemyTransform.position;
							dir.Normalize();
							// rotT ramps from 0 to 1 over a second, so each frame turns a growing
							// fraction of the angle between the player direction and −up, the
							// enemy's facing axis.
							rotT += delta;
							if (rotT > 1) rotT = 1;
							ang = GameUtility.ComputeOrientedAngleFast(dir, -enemyTransform.up);
							enemyTransform.Rotate(0, 0, ang * rotT);
						}
					}
					else
					{
						// When the flap time runs out, the enemy charges if it still has shots.
						// Otherwise it starts chasing from zero speed with the wings set to
						// reopen.
						enemyFlapTimer = 0;
						rotT = 0;
						if (enemyShootCount > 0) enemyAIState = CHARGING;
						else
						{
							enemyAIState = CHASE_PLAYER;
							acceleration = 0;
							wingsAnimState = WINGS_FLAP_DW;
						}
					}
				}
				else if (enemyAIState == CHARGING)
				{
					// Charging keeps the wing animation running. Charge effects spawn every 0.2 s,
					// so a 2 s charge creates about 10 of them.
					enemyShootTimer += delta;
					if (enemyShootTimer <= enemyShootChargeTTL)
					{
						// instantiate charge fx for each 0.2 seconds
						laserChargeTimer += delta;
						if (laserChargeTimer >= 0.2f)
						{
							laserChargeTimer = 0;
							Transform chargeFx = Object.Instantiate(fxLaserChargePrefab, enemyTransform.position, UnityEngine.Random.rotation) as Transform;
							chargeFx.parent = enemyTransform;
						}

						enemyTransform.position = enemyTransform.position;	// force quad level
					}
					else
					{
						// when wing scale is min, go to shoot
						if (wingLxTransform.localScale.x == WING_MIN_SCALE)
						{
							// Charging ends only when the left wing scale exactly equals
							// WING_MIN_SCALE, a value the closing clamp writes exactly. The shot
							// therefore waits for the wings to be fully closed. Resetting
							// enemyShootTimer to 0 marks the first SHOOT_LASER frame.
							enemyShootTimer = 0;
							laserChargeTimer = 0;
							enemyAIState = SHOOT_LASER;
						}
					}
				}
				else if (enemyAIState == SHOOT_LASER)
				{
					// laser beam creation
					if (enemyShootTimer == 0)
					{
						// Runs once per shot, on the frame the timer is still 0. The beam is
						// parented and aligned to the enemy so it follows every later rotation,
						// and one shot is spent.
						AudioManager.PlaySoundFX(AudioManager.DEATH_ANGEL_LASER);
						Transform laser = Object.Instantiate(laserBeamPrefab, enemyTransform.position, laserBeamPrefab.rotation) as Transform;
						laser.parent = enemyTransform;
						laser.up = enemyTransform.up;
						currentLaserScript = laser.GetComponent<LaserBeam>();

						enemyShootCount--;
					}
					// beam will continue follow player for a while and then dissapear
					enemyShootTimer += delta;
					if (enemyShootTimer < enemyShootFollowTTL)
					{
						// turn enemy ai to face player
						if (StageHandler.playerTransform != null)
						{
							dir = StageHandler.playerTransform.position - enemyTransform.position;
							dir.Normalize();
							// Tracking is much slower than in flapping: rotT grows 0.04 per second
							// up to 0.2, so after 1 s each frame turns only 4% of the angle.
							rotT += delta * 0.04f;
							if (rotT > 0.2f) rotT = 0.2f;
							ang = GameUtility.ComputeOrientedAngleFast(dir, -enemyTransform.up);
							enemyTransform.Rotate(0, 0, ang * rotT);
						}
					}
					else
					{
						// After the follow time, the beam is flagged for destruction and this
						// branch repeats each frame until the beam object is gone. Then
						// Random.Range(0, 2) gives 0 or 1, an even chance of flapping or
						// relocating.
						if (currentLaserScript != null) currentLaserScript.needDestroy = true;
						else
						{
							enemyShootTimer = 0;
							rotT = 0;
							if (UnityEngine.Random.Range(0, 2) == 0) enemyAIState = FLAPPING;
							else enemyAIState = DISLOCATE;
						}
					}
				}
				else if (enemyAIState == DISLOCATE)
				{
					// A timer of zero marks the first DISLOCATE frame: the collider and all three
					// renderers are turned off, so the enemy can't be hit while hidden.
					if (enemyDislocateTimer == 0)
					{
						collider.enabled = false; coreRenderer.enabled = false;
						wingLxRenderer.enabled = false; wingRxRenderer.enabled = false;
						Transform dislocateFx = Object.Instantiate(fxEnemyDislocationPrefab, enemyTransform.position, fxEnemyDislocationPrefab.rotation) as Transform;
						dislocateFx.parent = enemyTransform;
					}

					enemyDislocateTimer += delta;

					// check if disocate time has passed
					if (enemyDislocateTimer >= enemyDislocateTTL)
					{
						collider.enabled = true; coreRenderer.enabled = true;
						wingLxRenderer.enabled = true; wingRxRenderer.enabled = true;
						// get free generation point at Y
						int previousPointIndex = 0;
						// Scans the B generation points. It records which slot holds this enemy
						// and collects the empty slots allowed for any enemy or for this enemy
						// type.
						UnityScript.Lang.Array freeGenPointsIndexList = new UnityScript.Lang.Array();
						for (int index = 0; index < EnemyGenerator.GENERATION_POINTS_COUNT_B; index++)
						{
							if (EnemyGenerator.usedGenerationPointsB[index] == enemyTransform) previousPointIndex = index;
							if (WaveConfigurator.GENERATION_POINTS_B[index] == EnemyGenerator.ANY_ENEMY || WaveConfigurator.GENERATION_POINTS_B[index] == EnemyGenerator.ENEMY_ANGEL)
							{
								if (EnemyGenerator.usedGenerationPointsB[index] == null) freeGenPointsIndexList.Add(index);
							}
						}
						// With no free slot, the enemy reappears where it vanished. The effect is
						// still spawned and flapping resumes either way.
						if (freeGenPointsIndexList.length > 0)
						{
							int rndFreeGenPointsIndex = UnityEngine.Random.Range(0, freeGenPointsIndexList.length);
							// Facing is reset to zero before the move; flapping turns it back
							// toward the player.
							enemyTransform.localEulerAngles = new Vector3(0, 0, 0);
							enemyTransform.position = enemyGeneratorScript.generationPointsB[(int) freeGenPointsIndexList[rndFreeGenPointsIndex]];

							// re-cache y
							defaultYPos = enemyTransform.position.y;

							// cache used point
							EnemyGenerator.usedGenerationPointsB[(int) freeGenPointsIndexList[rndFreeGenPointsIndex]] = enemyTransform;

							// clean previous used point
							EnemyGenerator.usedGenerationPointsB[previousPointIndex] = null;
						}
						Transform dislocateFx = Object.Instantiate(fxEnemyDislocationPrefab, enemyTransform.position, fxEnemyDislocationPrefab.rotation) as Transform;
						dislocateFx.parent = enemyTransform;

						enemyDislocateTimer = 0;
						enemyAIState = FLAPPING;
					}
				}
				else if (enemyAIState == CHASE_PLAYER)
				{
					if (StageHandler.playerTransform != null)
					{
						// For the first 0.5 s of chase, and only while at least CHASING_FACTOR
						// above the player, the enemy turns toward the player. After that its
						// heading is fixed. No shown branch leaves CHASE_PLAYER.
						chaseTimer += delta;
						if (chaseTimer < 0.5f)
						{
							if (enemyTransform.position.y >= StageHandler.playerTransform.position.y + CHASING_FACTOR)
							{
								dir = StageHandler.playerTransform.position - enemyTransform.position;
								dir.Normalize();
								rotT += delta;
								if (rotT > 1) rotT = 1;
								ang = GameUtility.ComputeOrientedAngleFast(dir, -enemyTransform.up);
								enemyTransform.Rotate(0, 0, ang * rotT);
							}
						}
					}

					// Speed ramps 2 per second up to MAX_SPRINT_SPEED (reached after 1 s). The
					// move along −up is then 2 × 62 = 124 units per second.
					acceleration += delta * 2;
					if (acceleration > MAX_SPRINT_SPEED) acceleration = MAX_SPRINT_SPEED;
					enemyTransform.position = enemyTransform.position - (enemyTransform.up * acceleration) * (delta * speedFactor);
				}
			}
			else enemyTransform.position = enemyTransform.position;	// force quad level

			// triple laser damage on angel
			if (PlayerHandler.piercingLaserTarget == enemyTransform)
			{
				// A hidden (dislocating) enemy drops the piercing laser lock without taking
				// damage. Otherwise the damage flag is cleared at once, so each flag raised by the
				// player counts only once.
				if (enemyAIState == DISLOCATE)
				{
					PlayerHandler.piercingLaserTarget = null;
					PlayerHandler.applyPiercingLaserDamage = false;
				}
				else if (PlayerHandler.applyPiercingLaserDamage)
				{
					PlayerHandler.applyPiercingLaserDamage = false;
					life -= PlayerHandler.piercingLaserDamage;

					// check life
					if (life > 0)
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
						Transform enemyHitFx = Object.Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation) as Transform;
						enemyHitFx.parent = enemyTransform.parent;
						Object.Destroy(enemyHitFx.gameObject, 4);
					}
					else
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
						// Piercing-laser kills score ENEMY_SCORE with no theta-wave bonus flag and
						// a zero position.
						ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
						Transform enemyExplodeFx = Object.Instantiate(fxEnemyExplodePrefab, new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z), fxEnemyExplodePrefab.rotation) as Transform;
						enemyExplodeFx.parent = enemyTransform.parent;
						Object.Destroy(enemyExplodeFx.gameObject, 4);
						Object.Destroy(collider);
						Object.Destroy(rigidbody);
						if (currentLaserScript != null) currentLaserScript.needDestroy = true;

						state = DEAD;
					}
				}
			}

			// check limits
			if (enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT ||
				enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT ||
				enemyTransform.position.x >= StageHandler.AREA_X_LIMIT ||
				enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)
			{
				// Leaving the play box kills the enemy with no score or explosion; it still fades
				// out through DEAD.
				Object.Destroy(collider);
				Object.Destroy(rigidbody);
				if (currentLaserScript != null) currentLaserScript.needDestroy = true;
				state = DEAD;
			}
		}
		else if (state == DEAD)
		{
			// apply decay death
			coreColor.a -= delta * 2; 
			// Alpha drops 2 per second, from 1 to 0 in 0.5 s. Each material keeps its RGB and only
			// takes the shared alpha.
			coreRenderer.material.color = new Color(coreRenderer.material.color.r, coreRenderer.material.color.g, coreRenderer.material.color.b, coreColor.a);
			wingLxRenderer.material.color = new Color(wingLxRenderer.material.color.r, wingLxRenderer.material.color.g, wingLxRenderer.material.color.b, coreColor.a);
			wingRxRenderer.material.color = new Color(wingRxRenderer.material.color.r, wingRxRenderer.material.color.g, wingRxRenderer.material.color.b, coreColor.a);
			// check if there is not any laser on enemy
			if (coreColor.a <= 0 && currentLaserScript == null)
			{
				// Removes this enemy from the global live count and from the per-type count at
				// ENEMY_ANGEL before destroying it.
				EnemyGenerator.currentLiveEnemyCount--;
				if (EnemyGenerator.currentLiveEnemyList != null) EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_ANGEL]--;
				Object.Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// Handles contacts only while LIVE: player weapons, vulcan shots, or the player body during
	/// delta wave deal damage, and the shield defense line loses shield.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		if (state == LIVE)
		{
			int otherLayer = other.gameObject.layer;
			if (otherLayer == StageHandler.PLAYER_VULCAN || otherLayer == StageHandler.PLAYER_WEAPON ||
				(otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled))
			{
				// Player-body contact during delta wave skips the cancel check. Any other weapon
				// hit during CHARGING, or during the first 75% of the laser follow time, only
				// plays the cancel effect. With a 1.0 s follow time, hits up to 0.75 s are
				// cancelled.
				if(otherLayer != StageHandler.PLAYER || !PlayerHandler.deltaWaveEnabled)
				if (enemyAIState == CHARGING || (enemyAIState == SHOOT_LASER && enemyShootTimer <= enemyShootFollowTTL * 0.75f))
				{
					if (other.CompareTag(StageHandler.OMEGA_WAVE) == false)	// omega wave is unable to nullify enemy
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_NULLIFY);
						Transform nullifyHitFx = Object.Instantiate(fxNullifyHitPrefab, enemyTransform.position, fxNullifyHitPrefab.rotation) as Transform;
						nullifyHitFx.parent = enemyTransform.parent;
						Object.Destroy(nullifyHitFx.gameObject, 4);
						return;
					}
				}

				// compute damage receive
				ShootExtraData shootExtraScript = other.GetComponent<ShootExtraData>();
				// Damage comes from ShootExtraData, and colliders without it are ignored. A vulcan
				// shot with a new id is remembered and applied, while one repeating the last id is
				// dropped. A DRONE_VULCAN tag then overrides the damage to 1.
				int otherDamage = 0;
				if (shootExtraScript != null)
				{
					otherDamage = shootExtraScript.damage;
					// check for vulcan
					if (otherLayer == StageHandler.PLAYER_VULCAN && shootExtraScript.vulcanId != lastVulcanId) lastVulcanId = shootExtraScript.vulcanId;	// own vulcan and different id
					else if (otherLayer == StageHandler.PLAYER_VULCAN && shootExtraScript.vulcanId == lastVulcanId) return;	// player own vulcan and same id
				}
				else return;

				// special drone
				if (other.CompareTag(StageHandler.DRONE_VULCAN)) otherDamage = 1;

				// check hit
				life -= otherDamage;
				if (life > 0)
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					// Random.Range(1, 101) gives 1–100, so at level 1 (probToShoot 30) rolls of
					// 31–100 relocate (70%) and 1–30 charge. Hits taken outside FLAPPING still add
					// to the counter.
					currentHitsSuffered++;
					if (enemyAIState == FLAPPING && currentHitsSuffered >= maxAllowableHits)
					{
						currentHitsSuffered = 0;
						enemyFlapTimer = 0;
						rotT = 0;
						if (UnityEngine.Random.Range(1, 101) > probToShoot) enemyAIState = DISLOCATE;
						else enemyAIState = CHARGING;
					}
					Transform enemyHitFx = Object.Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation) as Transform;
					enemyHitFx.parent = enemyTransform.parent;
					Object.Destroy(enemyHitFx.gameObject, 4);
				}
				else
				{
					// Delta-wave body kills score DELTA_WAVE_HIT_SCORE, other kills ENEMY_SCORE.
					// Both pass the theta-wave flag and the enemy position. Removing the collider
					// and rigidbody stops further contacts.
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					// spiral destroy shot check
					if (otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled) ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					Transform enemyExplodeFx = Object.Instantiate(fxEnemyExplodePrefab, new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z), fxEnemyExplodePrefab.rotation) as Transform;
					enemyExplodeFx.parent = enemyTransform.parent;
					Object.Destroy(enemyExplodeFx.gameObject, 4);
					Object.Destroy(collider);
					Object.Destroy(rigidbody);
					if (currentLaserScript != null) currentLaserScript.needDestroy = true;
					state = DEAD;
				}
			}
			else if (otherLayer == StageHandler.SHIELD_DEFENSE_LINE)
			{
				// Each contact costs the shield ENEMY_DAMAGE, clamped at 0, and spawns floating
				// text reading "-15%".
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				PlayerHandler.shieldLife -= ENEMY_DAMAGE;
				if (PlayerHandler.shieldLife < 0) PlayerHandler.shieldLife = 0;
				var shieldDamageFxTransform = Object.Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation) as Transform;
				shieldDamageFxTransform.parent = enemyTransform.parent;
				TextMesh shieldDamageTxt = shieldDamageFxTransform.GetComponent(typeof(TextMesh)) as TextMesh;
				shieldDamageTxt.text = "-" + ENEMY_DAMAGE + "%";
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}

	/// <summary>
	/// Scales x and y to |sin(4π·t)| × 825 × (1 − t) + 800, with z held at 800. At t = 0.125 this
	/// is 1 × 721.875 + 800 = 1521.875. At t ≥ 1 the scale settles at 800, the ENEMY_BORN tag set
	/// in Start is removed, and the state becomes LIVE.
	/// </summary>
	private void Bounce(float dt)
	{
		bounceT += dt;
		if (bounceT < 1)
		{
			float x = P1_BOUNCE * bounceT;
			float y = P2_BOUNCE;
			float scale = Mathf.Cos(x + y) * (MAX_SCALE * (1 - bounceT));
			if (scale < 0) scale = -scale;
			scale += DEFAULT_SCALE;
			tmpVec.x = tmpVec.y = scale; tmpVec.z = DEFAULT_SCALE;
			enemyTransform.localScale = tmpVec;
		}
		else
		{
			bounceT = 0;
			tmpVec.x = tmpVec.y = tmpVec.z = DEFAULT_SCALE;
			enemyTransform.localScale = tmpVec;
			gameObject.tag = "Untagged";					// enemy was born
			state = LIVE;
		}
	}
}
