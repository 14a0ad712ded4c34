/*
 * Drives one beetle enemy through a spawn bounce, a live phase and a fade-out death, all from
 * Update's per-frame state machine. Start reads the level to set life, sting count and timing
 * ranges, then tags the object as being born; Bounce scales it in and switches it to LIVE. While
 * live, an AI roll picks between fluttering around the spawn point, flipping over to fire stings
 * at the player, and a final dive. OnTriggerEnter and the piercing-laser check apply damage. Start
 * raises shared counters in EnemyGenerator, and Update lowers them only when the death fade ends.
 */
using UnityEngine;

public class NebulaBeetle : MonoBehaviour {
	/// <summary>
	/// Values of state. BORN, declared below without an initializer, is therefore 0 and runs the
	/// spawn bounce; LIVE runs animation, AI and damage; DEAD runs the fade-out.
	/// </summary>
	public static int LIVE = 1;
	public static int DEAD = 2;
	/// <summary>
	/// Values of enemyAIState. FLUTTERING, declared below without an initializer, is 0, so the
	/// three AI states are 0, 1 and 2.
	/// </summary>
	public static int CHASE_PLAYER = 1;
	public static int SHOOT_STING = 2;
	/// <summary>
	/// Values of enemyShootState (flip up, aim, shoot, flip down); the two FLIP_TO values are for
	/// enemyFlipSubState.
	/// </summary>
	public static int SS_FLIP_UP = 3;
	public static int SS_AIM = 4;
	public static int SS_SHOOT = 5;
	public static int SS_FLIP_DW = 6;
	public static int SS_FLIP_TO_0 = 7;
	public static int SS_FLIP_TO_180 = 8;
	/// <summary>
	/// MAX_SPRINT_SPEED caps acceleration during the dive, and SHOOT_SPEED is sting travel in units
	/// per second. CHASING_FACTOR is how far above the player the beetle must be to keep steering
	/// in a dive.
	/// </summary>
	public static float MAX_SPRINT_SPEED = 1.5f;
	public static float SHOOT_SPEED = 50f;
	public static float CHASING_FACTOR = 5f;
	public static int NONE = -1;
	
	public static int BORN;
	public static int FLUTTERING;
	/// <summary>
	/// Animation directions for the wing shells and wings; the unset ones default to 0, so each
	/// pair is 0 and 1.
	/// </summary>
	public static int WING_SHELL_ROT_LX;
	public static int WING_SHELL_ROT_RX = 1;
	public static int WINGS_SCALE_UP;
	public static int WINGS_SCALE_DW = 1;
	
	/// <summary>
	/// Spawn bounce: the scale rides four humps of a sine over one second, with an amplitude
	/// starting at MAX_SCALE and shrinking to 0, on top of DEFAULT_SCALE.
	/// </summary>
	public static int BOUNCE_COUNT = 4;
	public static float MAX_SCALE = 625;
	public static float DEFAULT_SCALE = 600;
	public static float P1_BOUNCE = Mathf.PI * BOUNCE_COUNT;
	/// <summary>
	/// cos(x + 1.5π) equals sin(x), so the bounce starts with zero extra scale.
	/// </summary>
	public static float P2_BOUNCE = Mathf.PI * 1.5f;
	
	public static int ENEMY_SCORE = 10;
	public static int ENEMY_DAMAGE = 10;
	
	public int level = 1; //1, 2, 3 or 4

	/// <summary>
	/// Replaced by the level value in Start. Damage is subtracted from it, and a result of 0 or
	/// below triggers death.
	/// </summary>
	private int life = NONE;
	private int state = NONE;
	
	private int enemyAIState = NONE;
	private float enemyAITimer = 0;
	/// <summary>
	/// Seconds the current AI action lasts. NONE means the action ends itself: shooting sets this
	/// back to 0 after flipping down, and diving never ends. The initial 0 makes the first live
	/// frame roll an action at once.
	/// </summary>
	private float enemyActionTTL = 0;
	/// <summary>
	/// Used as a sine phase while fluttering and as a speed multiplier while diving; the dive
	/// resets it to 0 on entry.
	/// </summary>
	private float acceleration = 0;
	/// <summary>
	/// Distance scale for the dive: at the capped acceleration of 1.5, the beetle moves 1.5 × 62 =
	/// 93 units per second.
	/// </summary>
	private float speedFactor;
	
	/// <summary>
	/// Percentages out of 100. With the flutter and shoot values of one level summing to 100, a
	/// roll of 1..100 above probToFlutter picks SHOOT_STING.
	/// </summary>
	private int probToFlutter;
	private int probToShoot;
	
	private int enemyShootState = NONE;
	private float enemyShootTimer = 0;
	private float enemyShootChargeTTL = 0;
	/// <summary>
	/// Stings left to fire, rolled in Start with an exclusive upper bound (e.g. level 2 gives 2, 3
	/// or 4). At 0, shooting stops and diving becomes possible.
	/// </summary>
	private int enemyShootCount = 0;
	private float wingShellRotAngle = 0;
	
	private int wingShellAnimState = WING_SHELL_ROT_RX;
	private int wingsAnimState = WINGS_SCALE_UP;	
	
	private int enemyFlipSubState = NONE;
	private float rotAngle = 0;
	/// <summary>
	/// Shared ramp value. It is a 0..1 turn weight while fluttering or aiming, a shrinking factor
	/// on the Euler angles while flipping to 0, and the wobble clock of a flying sting.
	/// </summary>
	private float rotT = 0;
	
	private float bounceT = 0;
	private Vector3 tmpVec = Vector3.zero;
	
	/// <summary>
	/// Advances only while diving and is never reset, so steering toward the player happens only in
	/// the first half second of the dive.
	/// </summary>
	private float chaseTimer = 0;
	
	//enemy level variables
	//1
    private float flutteringRange = 0;
    private float minFlutterTime = 0;
    private float maxFlutterTime = 0;
    private float minShootTime = 0;
    private float maxShootTime = 0;
    /// <summary>
    /// Spawn position, used as the centre the flutter oscillates around.
    /// </summary>
    private float defaultXPos=0;
	private float defaultYPos=0;
	
	//Attacked by vulcan cannon protection 
	private int lastVulcanId = NONE;
	

	private Transform enemyTransform;
	
	/// <summary>
	/// The alpha of headColor and wingsColor drives the death fade, so their starting alpha sets
	/// how long the fade takes.
	/// </summary>
	public Color headColor = Color.white;
	public MeshFilter headMeshFilter;
	public Transform headTransform;
	private MeshRenderer headRenderer;
	
	public Color wingsColor = Color.white;
	public MeshFilter wingsMeshFilter;
	public Transform wingsTransform;
	private MeshRenderer wingsRenderer;
	
	public Color wingShellLxColor = Color.white;
	public MeshFilter wingShellLxMeshFilter;
	public Transform wingShellLxTransform;
	private MeshRenderer wingShellLxRenderer;
	
	public Color wingShellRxColor = Color.white;
	public MeshFilter wingShellRxMeshFilter;
	public Transform wingShellRxTransform;
	private MeshRenderer wingShellRxRenderer;
	
	/// <summary>
	/// Its alpha drives a sting's fade after the sting leaves the area, and it is put back to 1 for
	/// the next sting.
	/// </summary>
	public Color stingColor = Color.white;
	public MeshFilter stingMeshFilter;
	public Transform stingTransform;
	public Transform stingFxTransform;
	private MeshRenderer stingRenderer;
	private SphereCollider stingCollider;
	/// <summary>
	/// Template for new stings. Its position, Euler angles and scale are copied as the new sting's
	/// local values under the beetle.
	/// </summary>
	public Transform stingPrefab;
	
	public Transform fxBeetleStingPrefab;
	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;
	public Transform fxNullifyHitPrefab;
	
	public Transform textShieldDamagePrefab;
	
	public void Start() {
		enemyTransform = transform;
		// Cache the child renderers and the sting collider once; later code fades and toggles them
		// directly.
		headRenderer = (MeshRenderer)headTransform.renderer;
    	wingsRenderer = (MeshRenderer)wingsTransform.renderer;
		wingShellLxRenderer = (MeshRenderer)wingShellLxTransform.renderer;
    	wingShellRxRenderer = (MeshRenderer)wingShellRxTransform.renderer;
    	stingRenderer = (MeshRenderer)stingTransform.renderer;
    	stingCollider = (SphereCollider)stingTransform.collider;
		
		Mesh headMesh = headMeshFilter.mesh;
		Mesh wingsMesh = wingsMeshFilter.mesh;
		Mesh wingShellLxMesh = wingShellLxMeshFilter.mesh;
		Mesh wingShellRxMesh = wingShellRxMeshFilter.mesh;
		Mesh stingMesh = stingMeshFilter.mesh;
		
		// Each part shows a different frame of the same sprite sheet, chosen through its UV set.
		headMesh.uv = SpriteInfo.SPRITE_X4_FRAME_04;
		wingsMesh.uv = SpriteInfo.SPRITE_X4_FRAME_02;
		wingShellLxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_03;
		wingShellRxMesh.uv = SpriteInfo.SPRITE_X4_FRAME_03;
		stingMesh.uv = SpriteInfo.SPRITE_X4_FRAME_01;
		
		// Shift both wing-shell meshes 0.0075 along local x. MeshFilter.mesh returns this object's
		// own mesh copy, so the shared asset is unchanged.
		Vector3[] vertices = wingShellLxMesh.vertices;
	    for(int i=0; i<vertices.Length; i++)
	    		vertices[i].x += 0.0075f;
	    wingShellLxMesh.vertices = vertices;
	    
	    vertices = wingShellRxMesh.vertices;
	    for(int i=0; i<vertices.Length; i++)
	    		vertices[i].x += 0.0075f;
	    wingShellRxMesh.vertices = vertices;
	    // Counted as live from spawn; Update decrements the counter when the death fade completes.
	    EnemyGenerator.currentLiveEnemyCount ++;
		
		// Per-level tuning. Integer Random.Range excludes its upper bound, so level 1 gets 1 or 2
		// stings, level 3 gets 3 to 6, and level 4 gets 4 to 8.
		if(level == 1) {
	    	life = 22;
	    	speedFactor = 62f;
			
			enemyShootCount = Random.Range(1, 3);
			
	    	flutteringRange = 60f;
	    	minFlutterTime = 1f;
	    	maxFlutterTime = 3f;
	    	minShootTime = 1.5f;
	    	maxShootTime = 2.5f;
	    	
	    	probToFlutter = 70;
			probToShoot = 30;
	    } else if(level == 2) {
	    	life = 22;
	    	speedFactor = 62f;
			
			enemyShootCount = Random.Range(2, 5);
			
	    	flutteringRange = 26f;
	    	minFlutterTime = 1f;
	    	maxFlutterTime = 2.5f;
	    	minShootTime = 1f;
	    	maxShootTime = 2f;
	    	
	    	probToFlutter = 60;
			probToShoot = 40;
	    } else if(level == 3) {
	    	life = 22;
	    	speedFactor = 62f;
			
			enemyShootCount = Random.Range(3, 7);
			
	    	flutteringRange = 20f;
	    	minFlutterTime = 1f;
	    	maxFlutterTime = 2f;
	    	minShootTime = 0.5f;
	    	maxShootTime = 1.5f;
	    	
	    	probToFlutter = 50;
			probToShoot = 50;
	    } else if(level == 4) {
	    	life = 22;
	    	speedFactor = 62f;
			
			enemyShootCount = Random.Range(4, 9);
			
	    	flutteringRange = 20f;
	    	minFlutterTime = 1f;
	    	maxFlutterTime = 2f;
	    	minShootTime = 0.5f;
	    	maxShootTime = 1f;
	    	
	    	probToFlutter = 40;
			probToShoot = 60;
	    }
	    
	    // Saved after placement, so fluttering oscillates around the spawn point.
	    defaultXPos = enemyTransform.position.x;
		defaultYPos = enemyTransform.position.y;
		
		//Show Distortion 
		gameObject.tag = StageHandler.ENEMY_BORN;
		// The ENEMY_BORN tag stays until Bounce finishes and resets the tag to Untagged.
		state = BORN;		
	}

	public void Update() {
		// Returning early also stops every dt-based timer, so pausing freezes all phases.
		if(LoopHandler.gameInPause)	return;
		
		float dt = Time.deltaTime;
		// Clamp dt to 1/16 s so a long frame cannot push a step far past its limits; e.g. a 0.2 s
		// hitch advances only 0.0625 s.
		if(dt > 0.0625f) dt = 0.0625f;
		
		// While BORN, only the bounce runs: there is no AI, and OnTriggerEnter ignores hits
		// because it checks for LIVE.
		if(state == BORN) Bounce(dt);
		else {
			if(state == LIVE) {
				//animate Wing Shell
				if(wingShellAnimState == WING_SHELL_ROT_LX) {
					// The shells swing between -20 and 20 degrees at 100 degrees per second, one
					// full sweep taking 0.4 s. The right shell uses the same angle with a
					// 180-degree y turn, mirroring the left.
					wingShellRotAngle -= dt * 100;
					
					if(wingShellRotAngle <= -20) {
						wingShellAnimState = WING_SHELL_ROT_RX;
						wingShellRotAngle = -20;
						wingShellLxTransform.localEulerAngles = new Vector3(0, 0, wingShellRotAngle);
						wingShellRxTransform.localEulerAngles = new Vector3(0, 180, wingShellRotAngle);
					} else {
						wingShellLxTransform.localEulerAngles = new Vector3(0, 0, wingShellRotAngle);
						wingShellRxTransform.localEulerAngles = new Vector3(0, 180, wingShellRotAngle);
					}
					
				} else if(wingShellAnimState == WING_SHELL_ROT_RX) {
					wingShellRotAngle += dt * 100;
					
					if(wingShellRotAngle >= 20) {
						wingShellAnimState = WING_SHELL_ROT_LX;
						wingShellRotAngle = 20;
						wingShellLxTransform.localEulerAngles = new Vector3(0, 0, wingShellRotAngle);
						wingShellRxTransform.localEulerAngles = new Vector3(0, 180, wingShellRotAngle);
					} else {
						wingShellLxTransform.localEulerAngles = new Vector3(0, 0, wingShellRotAngle);
						wingShellRxTransform.localEulerAngles = new Vector3(0, 180, wingShellRotAngle);
					}
				}
				
				//animate Wings
				Vector3 wingsScale = wingsTransform.localScale;
				// Wings widen at 12 per second from 1 to 1.8 (about 0.07 s), then narrow at 6 per
				// second (about 0.13 s).
				if(wingsAnimState == WINGS_SCALE_UP) {
					wingsScale.x = wingsScale.x + dt * 12;
					wingsTransform.localScale = wingsScale;
					if(wingsTransform.localScale.x >= 1.8f) {
						wingsAnimState = WINGS_SCALE_DW;
						wingsScale.x = 1.8f;
						wingsTransform.localScale = wingsScale;
					}
				} else if(wingsAnimState == WINGS_SCALE_DW) {
					wingsScale.x = wingsScale.x - dt * 6;
					wingsTransform.localScale = wingsScale;
					if(wingsTransform.localScale.x <= 1) {
						wingsAnimState = WINGS_SCALE_UP;
						wingsScale.x = 1;
						wingsTransform.localScale = wingsScale;
					}
				}
				
				if(!PlayerHandler.deltaWaveEnabled){
					//control AI
					enemyAITimer += dt;
					// A NONE TTL skips this block, so shooting and diving keep running until they
					// change state themselves.
					if(enemyActionTTL != NONE && enemyAITimer >= enemyActionTTL) {
						
						enemyAITimer = 0;
						// Roll 1..100. At level 1, a roll of 1 to 70 takes the flutter branch and
						// 71 to 100 shoots. Once probToShoot is 0, every roll takes the flutter
						// branch.
						int nextActionProb = Random.Range(1, 101);
						int probRange1 = probToFlutter;
						
						// In the flutter branch, a beetle coming from shooting flutters, a
						// fluttering beetle with no stings left dives, and any other starts to
						// flutter. A beetle with no stings that rolls SHOOT_STING still flips and
						// aims once, then the shoot step sets probToShoot to 0.
						if((nextActionProb > 0 && nextActionProb <= probRange1) || probToShoot == 0){
							if(enemyAIState == SHOOT_STING) {
								enemyAIState = FLUTTERING;
							} else if(enemyAIState == FLUTTERING && enemyShootCount == 0) {
								enemyAIState = CHASE_PLAYER;
							} else {
								enemyAIState = FLUTTERING;
							}
						} else{
							enemyAIState = SHOOT_STING;
						}
						
						// Start the chosen action. Fluttering gets a random length, while shooting
						// and diving set TTL to NONE; the dive also zeroes acceleration so it
						// starts from rest.
						if(enemyAIState == FLUTTERING) {
							enemyActionTTL = Random.Range(minFlutterTime, maxFlutterTime);
						} else if(enemyAIState == SHOOT_STING) {
							enemyShootState = SS_FLIP_UP;
							enemyFlipSubState = SS_FLIP_TO_0;
							enemyActionTTL = NONE;
						} else if(enemyAIState == CHASE_PLAYER) {
							acceleration = 0;
							enemyActionTTL = NONE;
						}
					}
				
					Vector3 dir = Vector3.zero;
					float z = 0;
					// Flutter traces a sine path around the spawn point, using acceleration as a
					// phase that grows 2 per second. x swings by flutteringRange, and y swings by
					// 5 at three times the rate.
					if(enemyAIState == FLUTTERING) {
						acceleration += dt * 2;
						enemyTransform.position = new Vector3(defaultXPos + Mathf.Sin(acceleration) * flutteringRange, 
													  defaultYPos + Mathf.Sin(acceleration * 3) * 5,
							                          StageHandler.STAGE_Z_POS);
						                                   
						if(StageHandler.playerTransform != null) {
							dir = StageHandler.playerTransform.position - enemyTransform.position;
							dir.Normalize();
						}

						// rotT ramps to 1 over one second and weights each frame's turn, so the
						// turn starts gently. The angle is measured against -up, so the beetle's
						// underside faces the player.
						rotT += dt;
						if(rotT >= 1) rotT = 1;
						if(StageHandler.playerTransform != null) {
							z = GameUtility.ComputeOrientedAngleFast(dir, -enemyTransform.up);
							enemyTransform.Rotate(0, 0, z * rotT);	
						}
					}
					
					// The dive has no end state; it continues until the area check below marks the
					// beetle DEAD.
					if(enemyAIState == CHASE_PLAYER) {
						if(StageHandler.playerTransform != null) {
							chaseTimer += dt;
							// Steering happens only in the first half second, and only while the
							// beetle is at least CHASING_FACTOR above the player; after that it
							// flies straight.
							if(chaseTimer < 0.5f) {
								if (enemyTransform.position.y >= StageHandler.playerTransform.position.y + CHASING_FACTOR) {
									dir = StageHandler.playerTransform.position - enemyTransform.position;
									dir.Normalize();
							
									rotT += dt;
									if(rotT >= 1) rotT = 1;
									z = GameUtility.ComputeOrientedAngleFast(dir, -enemyTransform.up);
									enemyTransform.Rotate(0, 0, z * rotT);
								}
							}
						}
						// Speed ramps at 2 per second to the 1.5 cap, reached after 0.75 s, and
						// movement is along -up. E.g. at the cap with dt 0.02, the beetle moves
						// 1.5 × 0.02 × 62 = 1.86 units.
						acceleration += dt * 2;
						if(acceleration > MAX_SPRINT_SPEED) acceleration = MAX_SPRINT_SPEED;
						enemyTransform.position = enemyTransform.position - enemyTransform.up * acceleration * (dt * speedFactor);
					}
					
					if(enemyAIState == SHOOT_STING) {
						if(enemyShootState == SS_FLIP_UP) {
							// Flip up in two steps. First, multiply the Euler angles by a
							// shrinking rotT until they are level; on the switching frame rotT is
							// 0, so the angles become exactly 0. Then spin at 250 degrees per
							// second until z is within 175 to 185, about 0.72 s from level.
							if(enemyFlipSubState == SS_FLIP_TO_0) {
								rotT -= dt;
								if(rotT <= 0 || enemyTransform.localEulerAngles.z == 0) {
									enemyFlipSubState = SS_FLIP_TO_180;
									rotT = 0;
								}
								enemyTransform.localEulerAngles = enemyTransform.localEulerAngles * rotT;
							} else if(enemyFlipSubState == SS_FLIP_TO_180) {
								enemyTransform.Rotate(0,0, dt * 250);
								z = Mathf.Abs(enemyTransform.localEulerAngles.z);
								if(z >= 175 && z <= 185) {
									enemyShootState = SS_AIM;
									enemyShootChargeTTL = Random.Range(minShootTime, maxShootTime);
									rotAngle = 180;
								}
							}
						} else if(enemyShootState == SS_AIM) {
							// While charging, turn so +up faces the player, the reverse of
							// fluttering because the beetle is flipped. OnTriggerEnter nullifies
							// weapon hits in this state.
							enemyShootTimer += dt;
							if(enemyShootTimer <= enemyShootChargeTTL) {
								if(StageHandler.playerTransform != null) {
									dir = StageHandler.playerTransform.position - enemyTransform.position;
									dir.Normalize();
								}

								rotT += dt;
								if(rotT >= 1) rotT = 1;
								if(StageHandler.playerTransform != null) {
									z = GameUtility.ComputeOrientedAngleFast(dir, enemyTransform.up);
									enemyTransform.Rotate(0, 0, z * rotT);
								}
							
							} else {
								// Charge over: arm the sting collider and reset rotT, which now
								// drives the sting's wobble.
								enemyShootState = SS_SHOOT;
								enemyShootTimer = 0;
								if(stingCollider != null) stingCollider.enabled = true;
								rotT = 0;
							}
						} else if(enemyShootState == SS_SHOOT) {
							// The sting flies along its own up at 50 units per second, with its
							// effect child wobbling sideways. Its scale grows 0.5 per second up to
							// 0.7.
							if(stingTransform != null && enemyShootCount > 0) {
								enemyTransform.position = enemyTransform.position;
								rotT += dt;
								stingTransform.position = stingTransform.position + stingTransform.up * dt * SHOOT_SPEED;
								stingFxTransform.localPosition = new Vector3(Mathf.Sin(rotT * 15) * 0.005f, -0.01f, 0);
							
								if(stingTransform.localScale.x < 0.7f) stingTransform.localScale = stingTransform.localScale + new Vector3(dt * 0.5f, dt * 0.5f, dt * 0.5f);
								else if(stingTransform.localScale.x != 0.7f) stingTransform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
							
								// Once past the play area, the sting loses its collider and
								// rigidbody and fades over about a third of a second. Then a shot
								// is counted and the sting destroyed, so a later frame takes the
								// else branch.
								if(stingTransform.position.y <= -StageHandler.AREA_Y_LIMIT ||
									stingTransform.position.y >= StageHandler.AREA_Y_LIMIT ||
									stingTransform.position.x >= StageHandler.AREA_X_LIMIT ||
									stingTransform.position.x <= -StageHandler.AREA_X_LIMIT	) {
								
									if(stingCollider != null) {
										Destroy(stingCollider);
										Destroy(stingCollider.rigidbody);
									}
								
									stingColor.a = stingColor.a - dt * 3;
									SetAlpha(stingRenderer, stingColor.a);
								
									if(stingColor.a <= 0) {
										stingColor.a = 1;
										if(enemyShootCount > 0) enemyShootCount --;
										Destroy(stingTransform.gameObject);
									}
								}
							} else {
								// Build the next sting as a child of the beetle, renewing the
								// references the flying code uses. A coin flip then either aims
								// again at once or flips the beetle back down first.
								if(enemyShootCount > 0) {
									stingTransform = (Transform)Instantiate(stingPrefab, enemyTransform.position, Quaternion.identity);
									stingTransform.parent = enemyTransform;
									stingTransform.localPosition = stingPrefab.position;
									stingTransform.localEulerAngles = stingPrefab.localEulerAngles;
									stingTransform.localScale = stingPrefab.localScale;
									
									stingRenderer = (MeshRenderer)stingTransform.renderer;
									stingCollider = (SphereCollider)stingTransform.collider;
									MeshFilter stingMeshFilter = (MeshFilter)stingRenderer.GetComponent(typeof(MeshFilter));
									Mesh stingMesh = stingMeshFilter.mesh;
									stingMesh.uv = SpriteInfo.SPRITE_X4_FRAME_01;
									
									stingFxTransform = (Transform) Instantiate(fxBeetleStingPrefab, stingTransform.position, stingTransform.rotation);
									stingFxTransform.parent = stingTransform;
									
									int shootSequenceRoll = Random.Range(0, 2);
									
									if(shootSequenceRoll == 0) {
										enemyShootState = SS_AIM;
										enemyShootChargeTTL = Random.Range(minShootTime, maxShootTime);
										rotT = 0;
									} else {
										enemyShootState = SS_FLIP_DW;
										enemyFlipSubState = SS_FLIP_TO_0;
										rotT = 1;
									}
									
								} else {
									// Out of stings: right the beetle. With probToShoot at 0,
									// later rolls never choose shooting, so the beetle flutters
									// and then dives.
									enemyShootState = SS_FLIP_DW;
									enemyFlipSubState = SS_FLIP_TO_0;
									rotT = 1;
									
									probToShoot = 0;
								}
							}
						} else if(enemyShootState == SS_FLIP_DW && enemyFlipSubState == SS_FLIP_TO_0) {
							// Flip back to level by shrinking the Euler angles. When done, clear
							// the shoot states and set TTL to 0 so the next frame rolls a new
							// action.
							rotT -= dt;
							if(rotT <= 0 || enemyTransform.localEulerAngles.z == 0) {
								enemyShootState = NONE;
								enemyFlipSubState = NONE;
								rotAngle = 0;
								rotT = 0;
								enemyActionTTL = 0;
							}
							enemyTransform.localEulerAngles = enemyTransform.localEulerAngles * rotT;
						}
					}
				} else{
					// While the delta wave is on, no AI step runs, so the beetle holds its
					// position and pose.
					enemyTransform.position = enemyTransform.position;
				}
				
				
				// Enemy Hit by Piercing Laser 
				if(PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage) {
		
					// Clearing the flag first makes each laser damage application land once. E.g.
					// life 22 and damage 10 leave 12, with only the hit effect.
					PlayerHandler.applyPiercingLaserDamage = false;
					life = life - PlayerHandler.piercingLaserDamage;

					if(life > 0) {	
						AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
						Transform fxTransform = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
						fxTransform.parent = enemyTransform.parent;
						Destroy(fxTransform.gameObject, 4);
					} else {
						AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
						// A laser kill scores without the theta flag or a position, unlike a kill
						// in OnTriggerEnter.
						ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);

						Vector3 fxPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
						Transform fxTransform = (Transform) Instantiate(fxEnemyExplodePrefab, fxPos, fxEnemyExplodePrefab.rotation);
						fxTransform.parent = enemyTransform.parent;
						Destroy(fxTransform.gameObject, 4);

						// Removing the collider and rigidbody stops further hits, and the beetle
						// then fades out in the DEAD state.
						Destroy(collider);
						Destroy(rigidbody);
						
						if(stingCollider != null) {
							Destroy(stingCollider);
							Destroy(stingCollider.rigidbody);
						}

						state = DEAD;
					}
				}
				
				// A beetle that leaves the area dies without score or explosion.
				if(enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT ||
									enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT ||
									enemyTransform.position.x >= StageHandler.AREA_X_LIMIT ||
									enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT	) {
					Destroy(collider);
					Destroy(rigidbody);
						
					if(stingCollider != null) {
						Destroy(stingCollider);
						Destroy(stingCollider.rigidbody);
					}
					
					state = DEAD;
				}

			} else if(state == DEAD) {
				
				// Fade at 3 per second, about a third of a second from alpha 1; the shells and
				// sting follow the head's alpha.
				headColor.a = headColor.a - dt * 3;
				wingsColor.a = wingsColor.a - dt * 3;
				
				SetAlpha(headRenderer, headColor.a);
				SetAlpha(wingsRenderer, wingsColor.a);
				
				SetAlpha(wingShellLxRenderer, headColor.a);
				SetAlpha(wingShellRxRenderer, headColor.a);
				
				if(stingRenderer != null) SetAlpha(stingRenderer, headColor.a);
				
				// Only when both parts are fully clear are the counters raised in Start lowered
				// and the object destroyed.
				if(headColor.a <= 0 && wingsColor.a <= 0) {
					EnemyGenerator.currentLiveEnemyCount --;	

					if(EnemyGenerator.currentLiveEnemyList != null)
						EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_BEETLE] = EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_BEETLE] - 1;
					Destroy(gameObject);
				}
			}
		}
	}
	
	/// <summary>
	/// Reading renderer.material gives this renderer its own material instance, so the alpha change
	/// affects only this part.
	/// </summary>
	private void SetAlpha(Renderer targetRenderer, float alpha) {
		Color color = targetRenderer.material.color;
		color.a = alpha;
		targetRenderer.material.color = color;
	}
	
	/// <summary>
	/// Scale follows |sin(4πt)| × 625 × (1 − t) + 600 for t in [0, 1). E.g. t = 0.125 gives 546.875
	/// + 600 ≈ 1147, and t = 0.25 gives 600. At t ≥ 1 the scale settles at 600, the born tag is
	/// cleared and the state goes to LIVE.
	/// </summary>
	private void Bounce(float dt) {
		bounceT += dt;
		
		if(bounceT < 1) {
			float x = P1_BOUNCE * bounceT;
			float y = P2_BOUNCE;
			float scale = Mathf.Cos(x + y) * (MAX_SCALE * (1 - bounceT));
			if(scale < 0) scale = -scale;
			
			scale = scale + DEFAULT_SCALE;
			tmpVec.x = scale;
			tmpVec.y = scale;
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
	
	public void OnTriggerEnter(Collider other) {
		// Only a LIVE beetle reacts; born and dead beetles ignore contacts.
		if(state == LIVE) {
			int layer = other.gameObject.layer;
			
			// Player weapons damage the beetle, and so does the player's body while the delta wave
			// is on.
			if(layer == StageHandler.PLAYER_VULCAN || layer == StageHandler.PLAYER_WEAPON
				 || (layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)) {
				 
				 // During the aim charge, weapon hits only show a nullify effect and deal no
				 // damage. Omega-wave hits and delta-wave body contact still go through.
				 if(layer != StageHandler.PLAYER || !PlayerHandler.deltaWaveEnabled)
				 if(enemyShootState == SS_AIM && !other.CompareTag(StageHandler.OMEGA_WAVE)) {
				 	AudioManager.PlaySoundFX(AudioManager.ENEMY_NULLIFY);
						Transform fxTransform = (Transform) Instantiate(fxNullifyHitPrefab, enemyTransform.position, fxNullifyHitPrefab.rotation);
						fxTransform.parent = enemyTransform.parent;
						Destroy(fxTransform.gameObject, 4);
					return;
				 }
				
				
				// Damage comes from the ShootExtraData on the other object, and without one
				// nothing happens. A vulcan shot whose id matches the last vulcan hit is ignored.
				ShootExtraData shootExtraData = (ShootExtraData)other.GetComponent(typeof(ShootExtraData));
				
				int damage = 0;
				if(shootExtraData != null)
				{
					damage = shootExtraData.damage;
					if (layer == StageHandler.PLAYER_VULCAN  && shootExtraData.vulcanId != lastVulcanId)
						lastVulcanId = shootExtraData.vulcanId;
					else if(layer == StageHandler.PLAYER_VULCAN  && shootExtraData.vulcanId == lastVulcanId)
						return;
				}
				else return;
				
				//Drone Vulcan Damage
				if(other.CompareTag(StageHandler.DRONE_VULCAN)) damage = 1;
				
				// Drone vulcan hits always deal 1 whatever the data says, so 22 life takes 22 such
				// hits.
				life = life - damage;
				
				if(life > 0) {	
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					Transform fxTransform = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
					fxTransform.parent = enemyTransform.parent;
					Destroy(fxTransform.gameObject, 4);
				} else {
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					// A delta-wave body kill scores DELTA_WAVE_HIT_SCORE and any other kill scores
					// ENEMY_SCORE; both pass the theta flag and the beetle's position.
					if(layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled) ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					else ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
					Vector3 fxPos = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
					Transform fxTransform = (Transform) Instantiate(fxEnemyExplodePrefab, fxPos, fxEnemyExplodePrefab.rotation);
					fxTransform.parent = enemyTransform.parent;
					Destroy(fxTransform.gameObject, 4);
					
					Destroy(collider);
					Destroy(rigidbody);
					
					if(stingCollider != null) {
						Destroy(stingCollider);
						Destroy(stingCollider.rigidbody);
					}
					
					state = DEAD;
				}
				
				
			} else if (layer == StageHandler.SHIELD_DEFENSE_LINE) {
				// Touching the defense line takes ENEMY_DAMAGE off the shield, clamped at 0, and
				// shows it as text such as "-10%". The beetle's own state is left unchanged here.
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				PlayerHandler.shieldLife = PlayerHandler.shieldLife - ENEMY_DAMAGE;
				if(PlayerHandler.shieldLife < 0) PlayerHandler.shieldLife = 0;
				
				Transform fxTransform = (Transform) Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
				fxTransform.parent = enemyTransform.parent;				
				TextMesh textMesh = (TextMesh)fxTransform.GetComponent(typeof(TextMesh));
				textMesh.text = "-" + ENEMY_DAMAGE + "%";
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}
}
