/*
 * An enemy with a spawn frame, a live phase run by a small AI state machine, and a fade-out on
 * death. Start applies per-level tuning and adds the imp to EnemyGenerator.currentLiveEnemyCount;
 * the DEAD fade in Update undoes that count before destroying the object. While LIVE, the imp
 * sways sideways, then either charges and fires plasma beams when high enough or sprints along its
 * negative up axis. The piercing laser, trigger contacts and leaving the play area all end in
 * DEAD.
 */
using System;
using UnityEngine;

[Serializable]
public class StarImp : MonoBehaviour
{
	[NonSerialized]
	public static int BORN;

	[NonSerialized]
	public static int LIVE = 1;

	[NonSerialized]
	public static int DEAD = 2;

	[NonSerialized]
	public static int FLAPPING = 1;

	[NonSerialized]
	public static int SHOOT_PLASMA = 2;

	[NonSerialized]
	public static int ESCAPE = 3;

	/// <summary>
	/// AI states go in enemyAIState; their values overlap the life states BORN, LIVE and DEAD,
	/// which go in the separate state field.
	/// </summary>
	[NonSerialized]
	public static int SPRINT_UP;

	[NonSerialized]
	public static float MIN_SPRINT_SPEED;

	[NonSerialized]
	public static float MAX_SPRINT_SPEED = 4f;

	[NonSerialized]
	public static int WINGS_FLAP_UP;

	[NonSerialized]
	public static int WINGS_FLAP_DW = 1;

	[NonSerialized]
	public static int WINGS_ROT_RANGE = 50;

	[NonSerialized]
	public static float WING_MAX_SCALE = 1.5f;

	[NonSerialized]
	public static float WING_MIN_SCALE = 0.5f;

	[NonSerialized]
	public static int ENEMY_SCORE = 20;

	/// <summary>
	/// An imp must be at or above this y to shoot; lower imps sprint instead.
	/// </summary>
	[NonSerialized]
	public static float MAX_Y_FOR_CHASING_PLASMA = 10f;

	[NonSerialized]
	public static int NONE = -1;

	/// <summary>
	/// Selects the tuning block in Start; only levels 1 to 4 are handled.
	/// </summary>
	public int level;

	private int life;

	private int state;

	private int enemyAIState;

	private float enemyAITimer;

	private float enemyActionTTL;

	/// <summary>
	/// Serves as the sway phase in FLAPPING and as the speed multiplier in SPRINT_UP; it is reset
	/// to 0 when flapping ends.
	/// </summary>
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
	/// Shots left for the imp's whole life; each fired beam takes one.
	/// </summary>
	private int enemyShootCount;

	private float plasmaChargeTimer;

	private float wingsRotAngle;

	private int wingsAnimState;

	private float defaultXPos;

	/// <summary>
	/// Id of the last vulcan shot that dealt damage, so the same id cannot hurt twice in a row.
	/// </summary>
	private int lastVulcanId;

	public EnemyGenerator enemyGeneratorScript;

	private Transform enemyTransform;

	public Color coreColor;

	public MeshFilter coreMeshFilter;

	public Transform coreTransform;

	private MeshRenderer coreRenderer;

	public Color wingLxColor;

	public MeshFilter wingLxMeshFilter;

	public Transform wingLxTransform;

	private MeshRenderer wingLxRenderer;

	public Color wingRxColor;

	public MeshFilter wingRxMeshFilter;

	public Transform wingRxTransform;

	private MeshRenderer wingRxRenderer;

	public Transform plasmaBeam01Prefab;

	public Transform plasmaBeam02Prefab;

	public Transform fxPlasmaChargePrefab;

	public Transform fxEnemyDislocationPrefab;

	public Transform fxEnemyExplodePrefab;

	public Transform fxDamageHitPrefab;

	public Transform fxNullifyHitPrefab;

	public StarImp()
		: base()
	{
		level = 1;
		// NONE until Start. A level outside 1 to 4 keeps this -1 life and leaves speedFactor and
		// enemyShootCount at zero.
		life = NONE;
		state = NONE;
		enemyAIState = FLAPPING;
		enemyActionTTL = (-1);
		wingsAnimState = WINGS_FLAP_UP;
		lastVulcanId = NONE;
		coreColor = Color.white;
		wingLxColor = Color.white;
		wingRxColor = Color.white;
	}

	public virtual void Start()
	{
		enemyTransform = transform;
		// Renderers come from the three child transforms, and the mesh UVs take their sprite
		// frames from SpriteInfo.
		coreRenderer = (MeshRenderer)coreTransform.renderer;
		wingLxRenderer = (MeshRenderer)wingLxTransform.renderer;
		wingRxRenderer = (MeshRenderer)wingRxTransform.renderer;
		Mesh coreMesh = coreMeshFilter.mesh;
		Mesh wingLxMesh = wingLxMeshFilter.mesh;
		Mesh wingRxMesh = wingRxMeshFilter.mesh;
		coreMesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;
		wingLxMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
		wingRxMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
		Vector3[] vertices = wingLxMesh.vertices;
		for (int i = 0; i < vertices.Length; i++)
		{
			vertices[i].x = vertices[i].x - 0.0087f;
			vertices[i].y = vertices[i].y + 0.00235f;
		}
		wingLxMesh.vertices = vertices;
		vertices = wingRxMesh.vertices;
		for (int j = 0; j < vertices.Length; j++)
		{
			vertices[j].x = vertices[j].x - 0.0087f;
			vertices[j].y = vertices[j].y + 0.00235f;
		}
		wingRxMesh.vertices = vertices;
		wingLxRenderer.gameObject.active = false;
		wingRxRenderer.gameObject.active = false;
		// Counted as live here; the DEAD branch of Update decrements the count when the fade ends.
		EnemyGenerator.currentLiveEnemyCount++;
		if (level == 1)
		{
			life = 1;
			speedFactor = 62f;
			probToShoot = 45;
			enemyFlapTTL = 2f;
			enemyDislocateTTL = UnityEngine.Random.Range(1f, 2f);
			enemyShootChargeTTL = 1.5f;
			enemyShootFollowTTL = 0.75f;
			enemyShootCount = 1;
		}
		else
		{
			if (level == 2)
			{
				life = 1;
				speedFactor = 62f;
				probToShoot = 70;
				enemyFlapTTL = 2f;
				enemyDislocateTTL = UnityEngine.Random.Range(1f, 2f);
				enemyShootChargeTTL = 1f;
				enemyShootFollowTTL = 0.75f;
				enemyShootCount = 2;
			}
			else
			{
				if (level == 3)
				{
					life = 1;
					speedFactor = 62f;
					probToShoot = 80;
					enemyFlapTTL = 2f;
					enemyDislocateTTL = UnityEngine.Random.Range(0.5f, 1.5f);
					enemyShootChargeTTL = 0.75f;
					enemyShootFollowTTL = 0.75f;
					enemyShootCount = 2;
				}
				else
				{
					if (level == 4)
					{
						life = 1;
						speedFactor = 62f;
						probToShoot = 90;
						enemyFlapTTL = 2f;
						enemyDislocateTTL = UnityEngine.Random.Range(0.5f, 1.5f);
						enemyShootChargeTTL = 0.75f;
						enemyShootFollowTTL = 0.75f;
						enemyShootCount = 3;
					}
				}
			}
		}
		// Centre of the first sway.
		defaultXPos = enemyTransform.position.x;
		state = BORN;
	}

	public virtual void Update()
	{
		if (LoopHandler.gameInPause)
		{
			return;
		}
		float dt = (!(0.0625f < Time.deltaTime)) ? Time.deltaTime : 0.0625f;
		if (state == BORN)
		{
			// The first Update only moves BORN to LIVE. For that frame the imp neither acts nor
			// takes trigger damage.
			state = LIVE;
			return;
		}
		if (state != LIVE) {
			if (state == DEAD)
			{
				Color color = coreColor;
				// Alpha drops 2 per second, so a white core fades in about 0.5 s; one colour
				// drives all three renderers.
				color.a = color.a - dt * 2f;
				coreColor = color;
				coreRenderer.material.SetColor("_TintColor", coreColor);
				wingLxRenderer.material.SetColor("_TintColor", coreColor);
				wingRxRenderer.material.SetColor("_TintColor", coreColor);
				if (!(coreColor.a > 0f))
				{
					// Undoes the Start increment. The per-type list entry is lowered only when the
					// list exists.
					EnemyGenerator.currentLiveEnemyCount--;
					if (EnemyGenerator.currentLiveEnemyList != null)
					{
						EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_IMP] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_IMP] - 1;
					}
					Destroy(gameObject);
				}
			}
		} else {
			enemyAITimer += dt;
			if (enemyActionTTL != -1 && enemyAITimer >= enemyActionTTL)
			{
				enemyAITimer = 0f;
			}
			if (enemyAIState == SPRINT_UP)
			{
				// Speed ramps by 2 per second up to MAX_SPRINT_SPEED. Example: at the cap of 4
				// with speedFactor 62, the imp moves 248 units per second.
				acceleration = acceleration + dt * 2;
				if (acceleration > MAX_SPRINT_SPEED)
				{
					acceleration = MAX_SPRINT_SPEED;
				}
				enemyTransform.position = enemyTransform.position - enemyTransform.up * acceleration * dt * speedFactor;
			}
			else
			{
				if (enemyAIState == FLAPPING)
				{
					// The phase grows 3 per second and x follows sin(phase) times 3 around
					// defaultXPos, so the imp sways at most 3 units to each side.
					acceleration = acceleration + dt * 3;
					Vector3 pos = enemyTransform.position;
					pos.x = defaultXPos + Mathf.Sin(acceleration) * 3f;
					enemyTransform.position = pos;
					enemyFlapTimer += dt;
					// After enemyFlapTTL, which is 2 s at every level, the phase has reached about
					// 6 rad, just short of a full cycle.
					if (!(enemyFlapTimer < enemyFlapTTL))
					{
						enemyFlapTimer = 0f;
						acceleration = 0f;
						// The next sway is centred where this one stopped. Since sin(6) is about
						// -0.28, the centre moves about 0.84 units toward negative x each cycle.
						defaultXPos = enemyTransform.position.x;
						// An imp that is high enough and has shots left starts shooting. Otherwise
						// it sprints, and the SPRINT_UP branch never changes enemyAIState again.
						if (!(enemyTransform.position.y < MAX_Y_FOR_CHASING_PLASMA) && enemyShootCount > 0)
						{
							enemyAIState = SHOOT_PLASMA;
						}
						else
						{
							enemyAIState = SPRINT_UP;
						}
					}
				}
				else
				{
					if (enemyAIState == SHOOT_PLASMA)
					{
						enemyShootTimer += dt;
						if (!(enemyShootTimer < enemyShootChargeTTL))
						{
							// Subtracting rather than zeroing carries any overshoot into the next
							// charge.
							enemyShootTimer = enemyShootTimer - enemyShootChargeTTL;
							Transform plasmaTransform = null;
							// Imps at or above the limit fire plasmaBeam02 with a homing time;
							// lower ones fire plasmaBeam01. Both spawn 4 units below the imp.
							if (!(enemyTransform.position.y < MAX_Y_FOR_CHASING_PLASMA))
							{
								Vector3 muzzlePos = new Vector3(enemyTransform.position.x, enemyTransform.position.y - 4, enemyTransform.position.z);
								plasmaTransform = (Transform)Instantiate(plasmaBeam02Prefab, muzzlePos, plasmaBeam02Prefab.rotation);
								plasmaTransform.parent = enemyTransform.parent;
								plasmaTransform.GetComponent<PlasmaBeam>().convergeTTL = enemyShootFollowTTL;
							}
							else
							{
								Vector3 muzzlePos = new Vector3(enemyTransform.position.x, enemyTransform.position.y - 4, enemyTransform.position.z);
								plasmaTransform = (Transform)Instantiate(plasmaBeam01Prefab, muzzlePos, plasmaBeam01Prefab.rotation);
								plasmaTransform.parent = enemyTransform.parent;
							}
							enemyShootCount--;
							// The integer Range excludes 4, so when still high with shots left
							// there is a 1 in 4 chance to charge another shot at once.
							int rnd = UnityEngine.Random.Range(0, 4);
							if (rnd == 0 && !(enemyTransform.position.y < MAX_Y_FOR_CHASING_PLASMA) && enemyShootCount > 0)
							{
								enemyAIState = SHOOT_PLASMA;
							}
							else
							{
								enemyAIState = FLAPPING;
							}
						}
						else
						{
							// While charging, a charge effect spawns every 0.2 s at the muzzle,
							// parented to the imp so it moves with it.
							plasmaChargeTimer += dt;
							if (!(plasmaChargeTimer < 0.2f))
							{
								plasmaChargeTimer = 0f;
								Vector3 muzzlePos = new Vector3(enemyTransform.position.x, enemyTransform.position.y - 4, enemyTransform.position.z);
								Transform chargeFx = (Transform)Instantiate(fxPlasmaChargePrefab, muzzlePos, UnityEngine.Random.rotation);
								chargeFx.parent = enemyTransform;
							}
						}
					}
					else
					{
						if (enemyAIState == ESCAPE)
						{
							if (enemyDislocateTimer == 0f)
							{
								collider.enabled = false;
								coreRenderer.enabled = false;
								wingLxRenderer.enabled = false;
								wingRxRenderer.enabled = false;
								Vector3 fxPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);
								Transform fxTransform = (Transform)Instantiate(fxEnemyDislocationPrefab, fxPos, fxEnemyDislocationPrefab.rotation);
								fxTransform.parent = enemyTransform;
							}
							enemyDislocateTimer += dt;
							if (!(enemyDislocateTimer < enemyDislocateTTL))
							{
								collider.enabled = true;
								coreRenderer.enabled = true;
								wingLxRenderer.enabled = true;
								wingRxRenderer.enabled = true;
								Vector3 fxPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);
								Transform fxTransform = (Transform)Instantiate(fxEnemyDislocationPrefab, fxPos, fxEnemyDislocationPrefab.rotation);
								fxTransform.parent = enemyTransform;
								enemyDislocateTimer = 0f;
								enemyAIState = FLAPPING;
							}
						}
					}
				}
			}
			// The laser applies here in any AI state, once per raised flag. A kill this way passes
			// false and Vector3.zero to ComputeScore, unlike trigger kills.
			if (PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage)
			{
				PlayerHandler.applyPiercingLaserDamage = false;
				life = life - PlayerHandler.piercingLaserDamage;
				if (life > 0)
				{
					Transform fxTransform = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					fxTransform.parent = enemyTransform.parent;
					Destroy(fxTransform.gameObject, 4f);
				}
				else
				{
					ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
					Vector3 fxPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fxTransform = (Transform)Instantiate(fxEnemyExplodePrefab, fxPos, fxEnemyExplodePrefab.rotation);
					fxTransform.parent = enemyTransform.parent;
					Destroy(fxTransform.gameObject, 4f);
					Destroy(collider);
					Destroy(rigidbody);
					state = DEAD;
				}
			}
			// Leaving the play area kills the imp with no score or explosion; it then fades like
			// any death.
			if (enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)
			{
				Destroy(collider);
				Destroy(rigidbody);
				state = DEAD;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		// Contacts during BORN or DEAD are ignored.
		if (state == LIVE)
		{
			int layer = other.gameObject.layer;
			if (layer == StageHandler.PLAYER_VULCAN || layer == StageHandler.PLAYER_WEAPON || layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
			{
				// Vulcan shots are nullified while the imp is charging or firing.
				if (layer == StageHandler.PLAYER_VULCAN && enemyAIState == SHOOT_PLASMA)
				{
					Transform fxTransform = (Transform)Instantiate(fxNullifyHitPrefab, enemyTransform.position, fxNullifyHitPrefab.rotation);
					fxTransform.parent = enemyTransform.parent;
					Destroy(fxTransform.gameObject, 4f);
				}
				else
				{
					int damage = 0;
					ShootExtraData shootExtraData = (ShootExtraData)other.GetComponent(typeof(ShootExtraData));
					// A contact without ShootExtraData is ignored entirely, including the player
					// body.
					if (shootExtraData != null)
					{
						damage = shootExtraData.damage;
						// A vulcan id equal to lastVulcanId is ignored, so a repeat contact from
						// one vulcan shot counts once; non-vulcan hits skip this check.
						if (layer == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId != lastVulcanId)
						{
							lastVulcanId = shootExtraData.vulcanId;
						}
						else
						{
							if (layer == StageHandler.PLAYER_VULCAN && shootExtraData.vulcanId == lastVulcanId)
							{
								return;
							}
						}
					}
					else
					{
						return;
					}
					life = life - damage;
					if (life > 0)
					{
						Transform fxTransform = (Transform)Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
						fxTransform.parent = enemyTransform.parent;
						Destroy(fxTransform.gameObject, 4f);
					}
					else
					{
						// The player body with the delta wave earns DELTA_WAVE_HIT_SCORE; any
						// other kill earns ENEMY_SCORE.
						if (layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
						{
							ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
						}
						else
						{
							ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
						}
						Vector3 fxPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
						Transform fxTransform = (Transform)Instantiate(fxEnemyExplodePrefab, fxPos, fxEnemyExplodePrefab.rotation);
						fxTransform.parent = enemyTransform.parent;
						Destroy(fxTransform.gameObject, 4f);
						Destroy(collider);
						Destroy(rigidbody);
						state = DEAD;
					}
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
