/*
 * Drives one intruder enemy from spawn to removal. Start gives it sprite UVs, shifts its wing
 * vertices, picks a three-point path from the spawner's generation points and sets stats by level.
 * Update then runs a BORN → LIVE → DEAD state machine: iTween moves a separate proxy transform
 * along the path, and the ship follows one frame behind and turns to face its travel direction.
 * While the ship is live it may charge and fire one plasma beam, and it takes damage from trigger
 * hits and the piercing-laser flags in PlayerHandler. When it dies or leaves the area it fades
 * out, then undoes Start's live-enemy count and destroys its parent object.
 */
using Boo.Lang.Runtime;
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;

[System.Serializable]
public class CelestialIntruder : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Values for the state machine; state stays NONE until Start sets BORN, and the first Update
	/// sets LIVE.
	/// </summary>
	public static int BORN = 0;
	
	public static int LIVE = 1;
	
	public static int DEAD = 2;
	
	/// <summary>
	/// SPRINT_UP is the only value ever assigned to enemyAIState, so Update's movement branch
	/// always runs unless the delta wave is on.
	/// </summary>
	public static int SPRINT_UP = 0;
	
	/// <summary>
	/// Wing states: in LX the angle rises toward 23 degrees, and in RX it falls toward -50 only
	/// while a shot is charging.
	/// </summary>
	public static int WINGS_ROT_LX = 0;
	
	/// <summary>
	/// A pending shot may begin only while the ship's y lies within this band, inclusive at both
	/// ends.
	/// </summary>
	public static float MAX_Y_SHOOT_RANGE = 60;
	
	public static float MIN_Y_SHOOT_RANGE = 30;
	
	/// <summary>
	/// Index of the spawn generation point, which selects the branch in Start that picks the exit
	/// point. Left at NONE, no branch assigns the exit, so it keeps x = 0 from the zero vector.
	/// </summary>
	public int startPointAId = NONE;
	
	public int level = 1;
	
	/// <summary>
	/// Instance fields above can read NONE (-1) in their initializers because static fields are set
	/// before any instance exists.
	/// </summary>
	public static int NONE = -1;
	
	public static int WINGS_ROT_RX = 1;
	
	public static int ENEMY_SCORE = 12;
	
	public static int ENEMY_DAMAGE = 5;
	
	private int life = NONE;
	
	private int state = NONE;
	
	private int enemyAIState = SPRINT_UP;
	
	private float enemyAITimer = 0f;
	
	/// <summary>
	/// While this stays NONE the AI timer is never reset.
	/// </summary>
	private float enemyActionTTL = NONE;
	
	private float acceleration = 0f;
	
	private float speedFactor = 0f;
	
	/// <summary>
	/// Percent chance, rolled once in Start, that this ship will fire at all.
	/// </summary>
	private int probToShoot = 0;
	
	/// <summary>
	/// A nonzero value means a charge is under way, and Update keeps calling ShootPlasma until it
	/// fires.
	/// </summary>
	private float enemyShootTimer = 0f;
	
	private float enemyShootChargeTTL = 0f;
	
	private float plasmaChargeTimer = 0f;
	
	private bool needNewPlasmaShoot = false;
	
	private int wingsAnimState = WINGS_ROT_RX;
	
	private float wingsRotAngle = 0f;
	
	/// <summary>
	/// Path points: [0] spawn position, [1] a midpoint, [2] an exit point placed beyond the top
	/// area limit.
	/// </summary>
	private Vector3[] currentIntruderPath = new Vector3[3];
	
	/// <summary>
	/// Proxy position from the previous frame; the ship copies it, so its facing can follow the
	/// proxy's newer position.
	/// </summary>
	private Vector3 tweenedLastFramePos = Vector3.zero;
	
	/// <summary>
	/// Id of the last vulcan shot that did damage, used to drop repeat hits from the same shot.
	/// </summary>
	private int lastVulcanId = NONE;
	
	public EnemyGenerator enemyGeneratorScript;
	
	public UnityEngine.Transform tweenedObjectTransform;
	
	private UnityEngine.Transform enemyTransform;
	
	public Color headColor = Color.white;
	
	public MeshFilter headMeshFilter;
	
	public Transform headTransform;
	
	private MeshRenderer headRenderer;
	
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
	
	public Transform plasmaBeamPrefab;
	
	public Transform fxPlasmaChargePrefab;
	
	public Transform fxEnemyExplodePrefab;
	
	public Transform fxDamageHitPrefab;
	
	public Transform textShieldDamagePrefab;
	
	/// <summary>
	/// Runs once before the first Update and must finish before it, since Update relies on the
	/// cached renderers, the path and the stats set here.
	/// </summary>
	public virtual void Start()
	{
		enemyTransform = transform;
		headRenderer = (MeshRenderer)headTransform.renderer;
		coreRenderer = (MeshRenderer)coreTransform.renderer;
		wingLxRenderer = (MeshRenderer)wingLxTransform.renderer;
		wingRxRenderer = (MeshRenderer)wingRxTransform.renderer;
		// Reading MeshFilter.mesh gives each instance its own mesh copy, so the UV and vertex
		// edits below leave the shared asset alone.
		var headMesh = headMeshFilter.mesh;
		var coreMesh = coreMeshFilter.mesh;
		var wingLxMesh = wingLxMeshFilter.mesh;
		var wingRxMesh = wingRxMeshFilter.mesh;
		headMesh.uv = SpriteInfo.SPRITE_X4_FRAME_01;
		coreMesh.uv = SpriteInfo.SPRITE_X4_FRAME_03;
		wingLxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_02;
		wingRxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_02;
		// Both wings get the same small x/y shift of their vertices.
		var verticesLx = wingLxMesh.vertices;
		for ( var i = 0; i < verticesLx.Length; i++)
		{
			verticesLx[i].x -= 0.0067f;
			verticesLx[i].y -= 0.0098f;
		}
		wingLxMesh.vertices = verticesLx;
		var verticesRx = wingRxMesh.vertices;
		for ( var i = 0; i < verticesRx.Length; i++)
		{
			verticesRx[i].x -= 0.0067f;
			verticesRx[i].y -= 0.0098f;
		}
		wingRxMesh.vertices = verticesRx;
		// Matched by the decrement in Update once the death fade ends.
		EnemyGenerator.currentLiveEnemyCount++;
		var pathRandomPoint = 0;
		currentIntruderPath[0] = enemyTransform.position;
		// Points 0–2 pick an exit from index start+3 up to GENERATION_POINTS_COUNT_A−1, since the
		// int form of Random.Range excludes its max; e.g. start 1 gives 4 to count−1.
		if (startPointAId >= 0 && startPointAId < 3)
		{
			pathRandomPoint = UnityEngine.Random.Range(startPointAId + 3, EnemyGenerator.GENERATION_POINTS_COUNT_A);
			currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[pathRandomPoint];
			currentIntruderPath[2].y = StageHandler.AREA_Y_LIMIT + 10;
			currentIntruderPath[1] = new Vector3(currentIntruderPath[0].x + (currentIntruderPath[2].x - currentIntruderPath[0].x) * 0.5f, 0, StageHandler.STAGE_Z_POS);
		}
		else
		{
			// Points 6 and above pick from 0 to start−4; e.g. start 7 means Range(0, 4), so 0 to
			// 3.
			if (startPointAId >= 6 && startPointAId < EnemyGenerator.GENERATION_POINTS_COUNT_A)
			{
				pathRandomPoint = UnityEngine.Random.Range(0, startPointAId - 3);
				currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[pathRandomPoint];
				currentIntruderPath[2].y = StageHandler.AREA_Y_LIMIT + 10;
				currentIntruderPath[1] = new Vector3(currentIntruderPath[0].x + (currentIntruderPath[2].x - currentIntruderPath[0].x) * 0.5f, 0, StageHandler.STAGE_Z_POS);
			}
			else
			{
				// Middle points 3, 4 and 5 each pick one of four fixed exits, with index 0 being
				// possible for every one of them.
				if (startPointAId == 3)
				{
					pathRandomPoint = UnityEngine.Random.Range(0, 4);
					if (pathRandomPoint == 0)
					{
						currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[0];
					}
					else
					{
						if (pathRandomPoint == 1)
						{
							currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[6];
						}
						else
						{
							if (pathRandomPoint == 2)
							{
								currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[7];
							}
							else
							{
								if (pathRandomPoint == 3)
								{
									currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[8];
								}
							}
						}
					}
				}
				else
				{
					if(startPointAId == 4)
					{
						pathRandomPoint = UnityEngine.Random.Range(0, 4);
						if (pathRandomPoint == 0)
						{
							currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[0];
						}
						else
						{
							if (pathRandomPoint == 1)
							{
								currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[1];
							}
							else
							{
								if (pathRandomPoint == 2)
								{
									currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[7];
								}
								else
								{
									if (pathRandomPoint == 3)
									{
										currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[8];
									}
								}
							}
						}
					}
					else
					{
						if( startPointAId == 5 )
						{
							pathRandomPoint = UnityEngine.Random.Range(0, 4);
							if( pathRandomPoint == 0 )
							{
								currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[0];
							}
							else
							{
								if( pathRandomPoint == 1 )
								{
									currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[1];
								}
								else
								{
									if( pathRandomPoint == 2 )
									{
										currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[2];
									}
									else
									{
										if( pathRandomPoint == 3 )
										{
											currentIntruderPath[2] = enemyGeneratorScript.generationPointsA[8];
										}
									}
								}
							}
						}
					}
				}
				// The exit sits 10 units past AREA_Y_LIMIT, so the bounds check in Update marks
				// the ship DEAD before the tween ends. The midpoint lies halfway in x at y 0 and
				// the stage z.
				currentIntruderPath[2].y = StageHandler.AREA_Y_LIMIT + 10;
				currentIntruderPath[1] = new Vector3(currentIntruderPath[0].x + (currentIntruderPath[2].x - currentIntruderPath[0].x) * 0.5f, 0, StageHandler.STAGE_Z_POS);
			}
		}
		// Higher levels move faster but are less likely to fire. The midpoint y is a random float
		// from a negative bound up to the player's y + 4. Any other level leaves life at NONE and
		// speedFactor at 0.
		if (level == 1)
		{
			life = 12;
			speedFactor = 130;
			if (StageHandler.playerTransform != null)
			{
				currentIntruderPath[1].y = UnityEngine.Random.Range(-10, StageHandler.playerTransform.position.y + 4);
			}
			enemyShootChargeTTL = 0.5f;
			probToShoot = 80;
			// The int Random.Range(1, 101) yields 1–100, so the test is true with probToShoot
			// percent odds, e.g. 80 of 100 values at level 1.
			if (UnityEngine.Random.Range(1, 101) <= probToShoot)
			{
				needNewPlasmaShoot = true;
			}
		}
		else
		{
			if (level == 2)
			{
				life = 12;
				speedFactor = 150;
				if (StageHandler.playerTransform != null)
				{
					currentIntruderPath[1].y = UnityEngine.Random.Range(-20, StageHandler.playerTransform.position.y + 4);
				}
				enemyShootChargeTTL = 0.5f;
				probToShoot = 60;
				if (UnityEngine.Random.Range(1, 101) <= probToShoot)
				{
					needNewPlasmaShoot = true;
				}
			}
			else
			{
				if (level == 3)
				{
					life = 12;
					speedFactor = 170;
					if (StageHandler.playerTransform != null)
					{
						currentIntruderPath[1].y = UnityEngine.Random.Range(-30, StageHandler.playerTransform.position.y + 4);
					}
					enemyShootChargeTTL = 0.5f;
					probToShoot = 40;
					if (UnityEngine.Random.Range(1, 101) <= probToShoot)
					{
						needNewPlasmaShoot = true;
					}
				}
				else
				{
					if (level == 4)
					{
						life = 12;
						speedFactor = 190;
						if (StageHandler.playerTransform != null)
						{
							currentIntruderPath[1].y = UnityEngine.Random.Range(-40, StageHandler.playerTransform.position.y + 4);
						}
						enemyShootChargeTTL = 0.5f;
						probToShoot = 20;
						if (UnityEngine.Random.Range(1, 101) <= probToShoot)
						{
							needNewPlasmaShoot = true;
						}
					}
				}
			}
		}
		// The proxy and the lagged position both start at the spawn point.
		tweenedObjectTransform.position = tweenedLastFramePos = enemyTransform.position;
		iTween.Init(tweenedObjectTransform.gameObject);
		state = BORN;
	}
	
	/// <summary>
	/// Draws the path in the editor once Start has filled it.
	/// </summary>
	public virtual void OnDrawGizmos()
	{
		if(!RuntimeServices.EqualityOperator( currentIntruderPath, null))
		{
			iTween.DrawPath(currentIntruderPath);
		}
	}
	
	/// <summary>
	/// Clamps the frame time to 0.0625 s; e.g. a 0.1 s hitch counts as 0.0625 so wings, fade and
	/// charge don't jump.
	/// </summary>
	public virtual void Update()
	{
		if (LoopHandler.gameInPause)
		{
			return;
		}
		var dt = Time.deltaTime;
		if (dt > 0.0625f)
		{
			dt = 0.0625f;
		}
		if (state == BORN)
		{
			// The tween starts on the first Update rather than in Start. Its name includes the
			// instance id, so each ship gets a distinct tween name.
			iTween.MoveTo(tweenedObjectTransform.gameObject, iTween.Hash("name", "ant-" + GetInstanceID(), "path", currentIntruderPath, "easeType", "linear", "loopType", "none", "speed", speedFactor));
			state = LIVE;
		}
		else
		{
			if (state == LIVE)
			{
				// Going from 23 to -50 degrees at 150 degrees per second takes about 0.49 s, close
				// to the 0.5 s charge time. ShootPlasma switches back to LX when the beam fires.
				if (wingsAnimState == WINGS_ROT_LX)
				{
					wingsRotAngle += dt * 150;
					if (wingsRotAngle >= 23)
					{
						wingsAnimState = WINGS_ROT_RX;
						wingsRotAngle = 23;
						wingLxTransform.localEulerAngles = new Vector3(0, 180, wingsRotAngle);
						wingRxTransform.localEulerAngles = new Vector3(0, 0, wingsRotAngle);
					}
					else
					{
						wingLxTransform.localEulerAngles = new Vector3(0, 180, wingsRotAngle);
						wingRxTransform.localEulerAngles = new Vector3(0, 0, wingsRotAngle);
					}
				}
				else
				{
					if (wingsAnimState == WINGS_ROT_RX && enemyShootTimer > 0 && enemyShootTimer <= enemyShootChargeTTL)
					{
						wingsRotAngle -= dt * 150;
						if (wingsRotAngle <= -50)
						{
							wingsAnimState = WINGS_ROT_LX;
							wingsRotAngle = -50;
							wingLxTransform.localEulerAngles = new Vector3(0, 180, wingsRotAngle);
							wingRxTransform.localEulerAngles = new Vector3(0, 0, wingsRotAngle);
						}
						else
						{
							wingLxTransform.localEulerAngles = new Vector3(0, 180, wingsRotAngle);
							wingRxTransform.localEulerAngles = new Vector3(0, 0, wingsRotAngle);
						}
					}
				}
				// During the delta wave the ship holds still and tweenedLastFramePos isn't
				// refreshed. Afterwards the ship jumps to the stored position and then follows the
				// proxy wherever it has got to.
				if (PlayerHandler.deltaWaveEnabled == false)
				{
					enemyAITimer += dt;
					if (enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL)
					{
						enemyAITimer = 0;
					}
					if (enemyAIState == SPRINT_UP)
					{
						// One-frame lag: the ship takes last frame's proxy position, then the
						// current one is stored. Their difference is the travel direction.
						enemyTransform.position = tweenedLastFramePos;
						tweenedLastFramePos = tweenedObjectTransform.position;
						if (enemyTransform.position != tweenedLastFramePos)
						{
							var enemyDir = tweenedObjectTransform.position - enemyTransform.position;
							enemyDir.Normalize();
							// Turns about z by the oriented angle between the travel direction and
							// the ship's down axis.
							var localAngle = GameUtility.ComputeOrientedAngleFast(enemyDir, -enemyTransform.up);
							enemyTransform.Rotate(0, 0, localAngle);
						}
						// && binds tighter than ||, so this fires when a pending shot is inside
						// the band, or when a charge has already started, wherever the ship is.
						if (needNewPlasmaShoot && enemyTransform.position.y <= MAX_Y_SHOOT_RANGE && enemyTransform.position.y >= MIN_Y_SHOOT_RANGE || enemyShootTimer != 0)
						{
							ShootPlasma(dt);
						}
						else
						{
							// Passing below the band without starting cancels the shot. Only Start
							// sets needNewPlasmaShoot, so each ship fires at most once.
							if (enemyTransform.position.y < MIN_Y_SHOOT_RANGE && enemyShootTimer == 0)
							{
								needNewPlasmaShoot = false;
							}
						}
					}
				}
				else
				{
					enemyTransform.position = enemyTransform.position;
				}
				// Clearing the flag applies this laser hit only once until the player sets it
				// again.
				if (PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage)
				{
					PlayerHandler.applyPiercingLaserDamage = false;
					life -= PlayerHandler.piercingLaserDamage;
					if (life > 0)
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
						Transform fxDamageHitClone;
						fxDamageHitClone = (Transform) UnityEngine.Object.Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
						// Effects go under the grandparent so they survive when the ship's parent
						// is destroyed at the end of the fade.
						fxDamageHitClone.parent = enemyTransform.parent.parent;
						UnityEngine.Object.Destroy(fxDamageHitClone.gameObject, 4);
					}
					else
					{
						AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
						ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
						Vector3 enemyPosition;
						enemyPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
						Transform enemyDeadEffect;
						enemyDeadEffect = (Transform) UnityEngine.Object.Instantiate(fxEnemyExplodePrefab, enemyPosition, fxEnemyExplodePrefab.rotation);
						enemyDeadEffect.parent = enemyTransform.parent.parent;
						UnityEngine.Object.Destroy(enemyDeadEffect.gameObject, 4);
						// Removing the collider and rigidbody stops any more trigger hits during
						// the fade.
						UnityEngine.Object.Destroy(collider);
						UnityEngine.Object.Destroy(rigidbody);
						state = DEAD;
					}
				}
				// Leaving the area kills the ship with no score and no explosion.
				if (enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT || enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT || enemyTransform.position.x >= StageHandler.AREA_X_LIMIT || enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)
				{
					UnityEngine.Object.Destroy(collider);
					UnityEngine.Object.Destroy(rigidbody);
					state = DEAD;
				}
			}
			else
			{
				if (state == DEAD)
				{
					// Alpha drops 3 per second, so from 1 the fade takes about 0.33 s. Both wings
					// follow the core's alpha.
					headColor.a -= dt * 3;
					coreColor.a -= dt * 3;
					Color headMaterialColor = headRenderer.material.color;
					headMaterialColor.a = headColor.a;
					headRenderer.material.color = headMaterialColor;
					Color coreMaterialColor = coreRenderer.material.color;
					coreMaterialColor.a = coreColor.a;
					coreRenderer.material.color = coreMaterialColor;
					Color wingLxMaterialColor = wingLxRenderer.material.color;
					wingLxMaterialColor.a = coreColor.a;
					wingLxRenderer.material.color = wingLxMaterialColor;
					Color wingRxMaterialColor = wingRxRenderer.material.color;
					wingRxMaterialColor.a = coreColor.a;
					wingRxRenderer.material.color = wingRxMaterialColor;
					// Undoes Start's count, lowers this type's live count, stops the tween and
					// destroys the parent along with this ship.
					if (headColor.a <= 0 && coreColor.a <= 0)
					{
						EnemyGenerator.currentLiveEnemyCount--;
						if(!RuntimeServices.EqualityOperator( EnemyGenerator.currentLiveEnemyList, null))
						{
							EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_INTRUDER] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_INTRUDER] - 1;
						}
						iTween.Stop(tweenedObjectTransform.gameObject);
						UnityEngine.Object.Destroy(enemyTransform.parent.gameObject);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Only live ships react to hits. By precedence, a player-layer hit counts only during the
	/// delta wave.
	/// </summary>
	public virtual void OnTriggerEnter( UnityEngine.Collider other )
	{
		if (state == LIVE)
		{
			var triggerLayer = other.gameObject.layer;
			if (triggerLayer == StageHandler.PLAYER_VULCAN || triggerLayer == StageHandler.PLAYER_WEAPON || triggerLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
			{
				// A collider with no ShootExtraData does no damage, and that includes the player
				// body.
				var triggerShootData = (ShootExtraData) other.GetComponent(typeof(ShootExtraData));
				var incomingDamage = 0;
				if (triggerShootData != null)
				{
					incomingDamage = triggerShootData.damage;
					// Several hits carrying the same vulcan id do damage only once; a new id is
					// recorded and damages.
					if (triggerLayer == StageHandler.PLAYER_VULCAN && triggerShootData.vulcanId != lastVulcanId)
					{
						lastVulcanId = triggerShootData.vulcanId;
					}
					else
					{
						if (triggerLayer == StageHandler.PLAYER_VULCAN && triggerShootData.vulcanId == lastVulcanId)
						{
							return;
						}
					}
				}
				else
				{
					return;
				}
				life -= incomingDamage;
				if (life > 0)
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					Transform fxDamageHitClone;
					fxDamageHitClone = (Transform) UnityEngine.Object.Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					fxDamageHitClone.parent = enemyTransform.parent.parent;
					UnityEngine.Object.Destroy(fxDamageHitClone.gameObject, 4);
				}
				else
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					// A kill by the delta wave scores DELTA_WAVE_HIT_SCORE; any other kill scores
					// ENEMY_SCORE.
					if (triggerLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
					{
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					}
					else
					{
						ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					}
					Vector3 enemyPosition;
					enemyPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform enemyDeadEffect;
					enemyDeadEffect = (Transform) UnityEngine.Object.Instantiate(fxEnemyExplodePrefab, enemyPosition, fxEnemyExplodePrefab.rotation);
					enemyDeadEffect.parent = enemyTransform.parent.parent;
					UnityEngine.Object.Destroy(enemyDeadEffect.gameObject, 4);
					UnityEngine.Object.Destroy(collider);
					UnityEngine.Object.Destroy(rigidbody);
					state = DEAD;
				}
			}
			else
			{
				// Reaching the defense line takes ENEMY_DAMAGE off the shield, floors it at 0 and
				// shows "-5%". The ship itself stays live.
				if (triggerLayer == StageHandler.SHIELD_DEFENSE_LINE)
				{
					AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
					PlayerHandler.shieldLife -= ENEMY_DAMAGE;
					if (PlayerHandler.shieldLife < 0)
					{
						PlayerHandler.shieldLife = 0;
					}
					Transform shieldText;
					shieldText = (Transform) UnityEngine.Object.Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
					shieldText.parent = enemyTransform.parent;
					var shieldTextMesh = (TextMesh) shieldText.GetComponent(typeof(TextMesh));
					shieldTextMesh.text = "-" + ENEMY_DAMAGE + "%";
					ShieldDefenseLineHandler.DamageAnim();
				}
			}
		}
	}
	
	/// <summary>
	/// Adds dt to the charge. Once it reaches enemyShootChargeTTL the beam fires and the timer
	/// resets to 0, which ends Update's calls. Until then a charge effect spawns every 0.2 s; e.g.
	/// at 60 fps with a 0.5 s charge, they appear at about 0.2 and 0.4 s.
	/// </summary>
	private void ShootPlasma(float dt)
	{
		enemyShootTimer += dt;
		if (enemyShootTimer >= enemyShootChargeTTL)
		{
			enemyShootTimer = 0;
			needNewPlasmaShoot = false;
			wingsAnimState = WINGS_ROT_LX;
			AudioManager.PlaySoundFX(AudioManager.ENEMY_SHOOT);
			Vector3 shootPosition;
			// The beam starts at the core's x and y, uses the ship's z and is aimed with the
			// ship's rotation.
			shootPosition = new Vector3(coreTransform.position.x, coreTransform.position.y, enemyTransform.position.z);
			Transform shootClone;
			shootClone = (Transform) UnityEngine.Object.Instantiate(plasmaBeamPrefab, shootPosition, enemyTransform.rotation);
			shootClone.parent = enemyTransform.parent.parent;
			var shootData = (PlasmaBeam) shootClone.GetComponent(typeof(PlasmaBeam));
			shootData.shootSpeed = 100;
		}
		else
		{
			plasmaChargeTimer += dt;
			if (plasmaChargeTimer >= 0.2f)
			{
				plasmaChargeTimer = 0;
				Vector3 shootPosition;
				shootPosition = new Vector3(coreTransform.position.x, coreTransform.position.y, enemyTransform.position.z);
				Transform fxChargeClone;
				fxChargeClone = (Transform) UnityEngine.Object.Instantiate(fxPlasmaChargePrefab, shootPosition, UnityEngine.Random.rotation);
				// Charge effects are parented to the ship, so they move with it.
				fxChargeClone.parent = enemyTransform;
			}
		}
	}
}
