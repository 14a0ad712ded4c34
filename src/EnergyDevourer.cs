/*
 * Drives one enemy through three lifecycle stages: a one-second scale bounce on spawn, a live
 * phase, and a fade-out before it destroys itself. In the live phase an AI cycles between
 * stopping, sprinting, shooting plasma and a final forward dash, moving along its local down axis
 * by a speed that hits can push negative. Wing and tail animations run alongside, and the AI waits
 * on the wing phases before it changes state. Hits arrive through OnTriggerEnter and a polled
 * piercing-laser flag, and the enemy reads and writes static state on PlayerHandler,
 * EnemyGenerator and ScoreHandler. Start must run first, because it caches renderers, sets
 * per-level stats and enters BORN.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
[Serializable]
public class EnergyDevourer:MonoBehaviour 
{
	private Transform enemyTransform;
	/// <summary>
	/// Only the alpha of each part colour is used: the DEAD branch lowers it and copies it into the
	/// matching material, so the RGB values set here are never applied.
	/// </summary>
	public Color bodyColor = Color.white;
	public MeshFilter bodyMeshFilter;
	public Transform bodyTransform;
	private MeshRenderer bodyRenderer;
	public Color wingALxColor = Color.white;
	public MeshFilter wingALxMeshFilter;
	public Transform wingALxTransform;
	private MeshRenderer wingALxRenderer;
	public Color wingARxColor = Color.white;
	public MeshFilter wingARxMeshFilter;
	public Transform wingARxTransform;
	private MeshRenderer wingARxRenderer;
	public Color wingBLxColor = Color.white;
	public MeshFilter wingBLxMeshFilter;
	public Transform wingBLxTransform;
	private MeshRenderer wingBLxRenderer;
	public Color wingBRxColor = Color.white;
	public MeshFilter wingBRxMeshFilter;
	public Transform wingBRxTransform;
	private MeshRenderer wingBRxRenderer;
	public Color tailColor = Color.white;
	public MeshFilter tailMeshFilter;
	public Transform tailTransform;
	private MeshRenderer tailRenderer;
	/// <summary>
	/// Lifecycle values held in state; BORN only bounces, LIVE runs AI and takes hits, DEAD fades
	/// out.
	/// </summary>
	public static int BORN=0;
	public static int LIVE=1;
	public static int DEAD=2;
	/// <summary>
	/// AI states held in enemyAIState; the enemy starts in STOP_NOW.
	/// </summary>
	public static int GO_FORWARD=0;
	public static int SPRINT_UP=1;
	public static int STOP_NOW=2;
	public static int SHOOT_PLASMA=3;
	public static float MIN_SPRINT_SPEED=0.0f;
	public static float MAX_SPRINT_SPEED=0.5f;
	/// <summary>
	/// Floor for y: the STOP_NOW and SPRINT_UP branches snap the enemy back up to it and force
	/// their exit checks there.
	/// </summary>
	public static float MAX_Y_TO_SPRINT=-10.0f;
	/// <summary>
	/// Count of absorbed vulcan hits that ends a sprint early and resets the counter.
	/// </summary>
	public static float COUNTERATTACK_AT=20.0f;	
	/// <summary>
	/// Shots fired at or above this y use plasmaBeam02Prefab and receive convergeTTL; lower shots
	/// use plasmaBeam01Prefab.
	/// </summary>
	public static float MAX_Y_FOR_CHASING_PLASMA=20.0f;
	public static float MAX_Y_FOR_DESTROYING=StageHandler.AREA_MAX_Y_HIT_LIMIT+10;	
	/// <summary>
	/// Marker for unset values, shared by int fields and the float enemyActionTTL.
	/// </summary>
	public static int NONE=-1;
	public static int WINGS_A_ROT_LX=0;
	public static int WINGS_A_ROT_RX=1;
	public static int WINGS_B_ROT_LX=2;
	public static int WINGS_B_ROT_RX=3;
	public static int TAIL_SCALE_UP=4;
	public static int TAIL_SCALE_DW=5;
	/// <summary>
	/// Start reads values 1 to 4; any other value leaves life and the stats below at their initial
	/// values.
	/// </summary>
	public int level=1;
	private int life=NONE;
	private int state=NONE;
	private int enemyAIState=STOP_NOW;
	private float enemyAITimer=0;
	private float enemyActionTTL=NONE;
	/// <summary>
	/// Multiplied by deltaTime*speedFactor and subtracted along up each frame; e.g. 0.5*0.02*30
	/// moves 0.3 units down, and a negative value moves the enemy up.
	/// </summary>
	private float acceleration=0;
	private float speedFactor=0;
	private int probToShoot=0;
	private float enemyShootTimer=0;
	private float enemyShootChargeTTL=0.0f;
	private float enemyShootFollowTTL=0.0f;
	private int enemyShootCount=0;
	private int wingsAAnimState=WINGS_A_ROT_LX;
	private int wingsBAnimState=WINGS_B_ROT_LX;
	private int tailAnimState=TAIL_SCALE_DW;
	/// <summary>
	/// Both angles start at their upper limits, so the first STOP_NOW frame flips both wing phases
	/// to RX at once.
	/// </summary>
	private float wingsARotAngle=70.0f;
	private float wingsBRotAngle=50.0f;
	private float minAcceleration=0.0f;
	private float decelerationFactor=0.0f;
	/// <summary>
	/// Counts vulcan hits and is compared with COUNTERATTACK_AT during a sprint.
	/// </summary>
	private int absorbedEnergy=0;
	private float plasmaChargeTimer=0;
	public static int BOUNCE_COUNT=3;
	private float bounceT=0.0f;
	/// <summary>
	/// Bounce adds a decaying peak of up to 1325 on top of the 1300 rest scale; P1_BOUNCE makes
	/// three positive bumps, since the cosine is taken as an absolute value.
	/// </summary>
	public static float MAX_SCALE=0.1f*13250;
	public static float DEFAULT_SCALE=0.1f*13000;
	public static float P1_BOUNCE=BOUNCE_COUNT*Mathf.PI;
	public static float P2_BOUNCE=1.5f*Mathf.PI;
	private Vector3 tmpVec=Vector3.zero;
	public Transform plasmaBeam01Prefab;
	public Transform plasmaBeam02Prefab;
	public Transform fxPlasmaChargePrefab;
	public Transform fxFireCometPrefab;
	public Transform fxEnemyExplodePrefab;
	public Transform fxDamageHitPrefab;
	public Transform fxNullifyHitPrefab;
	/// <summary>
	/// Id of the last vulcan shot that registered; a trigger carrying the same id is ignored.
	/// </summary>
	private int lastVulcanId=NONE;
	public Transform textShieldDamagePrefab;
	public static int ENEMY_SCORE=20;
	public static int ENEMY_DAMAGE=20;

	public virtual void Start () 
	{
		enemyTransform=transform;
		bodyRenderer=(MeshRenderer)bodyTransform.renderer;
		wingALxRenderer=(MeshRenderer)wingALxTransform.renderer;
		wingARxRenderer=(MeshRenderer)wingARxTransform.renderer;
		wingBLxRenderer=(MeshRenderer)wingBLxTransform.renderer;
		wingBRxRenderer=(MeshRenderer)wingBRxTransform.renderer;
		tailRenderer=(MeshRenderer)tailTransform.renderer;
		// Reading MeshFilter.mesh gives this object its own mesh instance, so the UV and vertex
		// edits below affect only this enemy.
		Mesh bodyMesh=bodyMeshFilter.mesh;
		Mesh wingALxMesh=wingALxMeshFilter.mesh;
		Mesh wingARxMesh=wingARxMeshFilter.mesh;
		Mesh wingBLxMesh=wingBLxMeshFilter.mesh;
		Mesh wingBRxMesh=wingBRxMeshFilter.mesh;
		Mesh tailMesh=tailMeshFilter.mesh;
		// Each part shows a different frame of the same sprite layout; the left and right mesh of
		// each wing pair share a frame.
		bodyMesh.uv=SpriteInfo.SPRITE_X4_FRAME_01;
		wingALxMesh.uv=SpriteInfo.SPRITE_X4_FRAME_02;
		wingARxMesh.uv=SpriteInfo.SPRITE_X4_FRAME_02;
		wingBLxMesh.uv=SpriteInfo.SPRITE_X4_FRAME_03;
		wingBRxMesh.uv=SpriteInfo.SPRITE_X4_FRAME_03;
		tailMesh.uv=SpriteInfo.SPRITE_X4_FRAME_04;
		// Shifting the vertices moves the wing geometry away from the transform origin, so the
		// rotations set in Update pivot around an offset point.
		Vector3[] wings_a_vertex=wingALxMesh.vertices;
		for(int j=0;j!=wings_a_vertex.Length;++j)
		{
			wings_a_vertex[j].x+=0.36f*0.0025f;
			wings_a_vertex[j].y+=3.6f*0.0025f;
		}
		wingALxMesh.vertices=wings_a_vertex;
		wings_a_vertex=wingARxMesh.vertices;
		for(int j=0;j!=wings_a_vertex.Length;++j)
		{
			wings_a_vertex[j].x+=0.36f*0.0025f;
			wings_a_vertex[j].y+=3.6f*0.0025f;
		}
		wingARxMesh.vertices=wings_a_vertex;
		Vector3[] wings_b_vertex=wingBLxMesh.vertices;
		for(int j=0;j!=wings_b_vertex.Length;++j)
		{
			wings_b_vertex[j].x+=0.8f*0.0025f;
			wings_b_vertex[j].y+=3.6f*0.0025f;
		}
		wingBLxMesh.vertices=wings_b_vertex;
		wings_b_vertex=wingBRxMesh.vertices;
		for(int j=0;j!=wings_b_vertex.Length;++j)
		{
			wings_b_vertex[j].x+=0.8f*0.0025f;
			wings_b_vertex[j].y+=3.6f*0.0025f;
		}
		wingBRxMesh.vertices=wings_b_vertex;
		// The tail is shifted along y only, so the y-scale pulse in Update stretches it away from
		// its pivot.
		Vector3[] tail_vertex=tailMesh.vertices;
		for(int j=0;j!=tail_vertex.Length;++j)
		{
			tail_vertex[j].y+=2.8f*0.0025f;
		}
		tailMesh.vertices=tail_vertex;
		// Matched by the decrement in the DEAD branch once the fade completes.
		EnemyGenerator.currentLiveEnemyCount++;
		if(level==1)
		{
			life=40;
			speedFactor=30.0f;
			enemyShootChargeTTL=1.5f;
			enemyShootFollowTTL=0.65f;
			// Random.Range with int arguments excludes the upper bound, so level 1 fires 3 to 5
			// shots; level 3 fires 5 to 9 and charges for 0.75 s.
			enemyShootCount=UnityEngine.Random.Range(3,6);
			minAcceleration=-0.4f;
			decelerationFactor=12.0f;
			probToShoot=50;
		}
		else if(level==2)
		{
			life=40;
			speedFactor=40.0f;
			enemyShootChargeTTL=1.0f;
			enemyShootFollowTTL=0.65f;
			enemyShootCount=UnityEngine.Random.Range(4,8);
			minAcceleration=-0.3f;
			decelerationFactor=11.0f;
			probToShoot=60;
		}
		else if(level==3)
		{
			life=40;
			speedFactor=50.0f;
			enemyShootChargeTTL=0.75f;
			enemyShootFollowTTL=0.65f;			
			enemyShootCount=UnityEngine.Random.Range(5,10);
			minAcceleration=-0.2f;
			decelerationFactor=10.0f;
			probToShoot=70;
		}
		else if(level==4)
		{
			life=40;
			speedFactor=60.0f;
			enemyShootChargeTTL=0.75f;
			enemyShootFollowTTL=0.65f;			
			enemyShootCount=UnityEngine.Random.Range(6,12);
			minAcceleration=-0.2f;
			decelerationFactor=9.0f;
			probToShoot=70;
		}
		// The tag marks the spawning phase; Bounce sets it to Untagged when the enemy goes LIVE.
		gameObject.tag=StageHandler.ENEMY_BORN;
		state=BORN;
	}
	
	public virtual void Update () 
	{
		// While paused nothing advances, including the bounce and the fade.
		if(LoopHandler.gameInPause)
		{
			return;
		}
		// Capping the step at 1/16 s keeps a long frame from making one large jump in movement,
		// timers or fades.
		float deltaTime=Time.deltaTime;
		if(deltaTime>0.0625f)
		{
			deltaTime=0.0625f;
		}
		if(state==BORN)
		{
			Bounce(deltaTime);
			return;
		}
		if(state==LIVE)
		{
			// Wings A rise at 150 degrees/s toward 70 only in STOP_NOW and fall at 75 degrees/s
			// toward -5 only in SPRINT_UP; in any other AI state the angle holds. The right wing
			// mirrors the left through the 180-degree Y rotation.
			if(wingsAAnimState==WINGS_A_ROT_LX && enemyAIState==STOP_NOW)
			{
				wingsARotAngle+=deltaTime*150;
				if(wingsARotAngle>=70)
				{
					wingsAAnimState=WINGS_A_ROT_RX;
					wingsARotAngle=70;
					wingALxTransform.localEulerAngles=new Vector3(0,0,-wingsARotAngle);
					wingARxTransform.localEulerAngles=new Vector3(0,180,-wingsARotAngle);
				}
				else
				{
					wingALxTransform.localEulerAngles=new Vector3(0,0,-wingsARotAngle);
					wingARxTransform.localEulerAngles=new Vector3(0,180,-wingsARotAngle);
				}
			}
			else if(wingsAAnimState==WINGS_A_ROT_RX && enemyAIState==SPRINT_UP)
			{
				wingsARotAngle-=deltaTime*75;
				if(wingsARotAngle<=-5)
				{
					wingsAAnimState=WINGS_A_ROT_LX;
					wingsARotAngle=-5;
					wingALxTransform.localEulerAngles=new Vector3(0,0,-wingsARotAngle);
					wingARxTransform.localEulerAngles=new Vector3(0,180,-wingsARotAngle);
				}
				else
				{
					wingALxTransform.localEulerAngles=new Vector3(0,0,-wingsARotAngle);
					wingARxTransform.localEulerAngles=new Vector3(0,180,-wingsARotAngle);
				}				
			}
			// Wings B follow the same scheme at 100 degrees/s up to 50 and 50 degrees/s down to
			// -10, so in each AI state B reaches its limit after A.
			if(wingsBAnimState==WINGS_B_ROT_LX && enemyAIState==STOP_NOW)
			{
				wingsBRotAngle+=deltaTime*100;
				if(wingsBRotAngle>=50)
				{
					wingsBAnimState=WINGS_B_ROT_RX;
					wingsBRotAngle=50;
					wingBLxTransform.localEulerAngles=new Vector3(0,0,-wingsBRotAngle);
					wingBRxTransform.localEulerAngles=new Vector3(0,180,-wingsBRotAngle);
				}
				else
				{
					wingBLxTransform.localEulerAngles=new Vector3(0,0,-wingsBRotAngle);
					wingBRxTransform.localEulerAngles=new Vector3(0,180,-wingsBRotAngle);
				}
			}
			else if(wingsBAnimState==WINGS_B_ROT_RX && enemyAIState==SPRINT_UP)
			{
				wingsBRotAngle-=deltaTime*50;
				if(wingsBRotAngle<=-10)
				{
					wingsBAnimState=WINGS_B_ROT_LX;
					wingsBRotAngle=-10;
					wingBLxTransform.localEulerAngles=new Vector3(0,0,-wingsBRotAngle);
					wingBRxTransform.localEulerAngles=new Vector3(0,180,-wingsBRotAngle);
				}
				else
				{
					wingBLxTransform.localEulerAngles=new Vector3(0,0,-wingsBRotAngle);
					wingBRxTransform.localEulerAngles=new Vector3(0,180,-wingsBRotAngle);
				}				
			}
			// The tail pulses regardless of AI state: it grows 4/s to 0.85 and shrinks 2/s to 0.5,
			// giving about 0.26 s per cycle.
			if(tailAnimState==TAIL_SCALE_UP)
			{
				float tailScaleY=tailTransform.localScale.y+deltaTime*4;
				tailTransform.localScale=new Vector3(tailTransform.localScale.x,tailScaleY,tailTransform.localScale.z);
				if(tailTransform.localScale.y>=0.85f)
				{
					tailAnimState=TAIL_SCALE_DW;
					tailScaleY=0.85f;
					tailTransform.localScale=new Vector3(tailTransform.localScale.x,tailScaleY,tailTransform.localScale.z);					
				}
			}
			else if(tailAnimState==TAIL_SCALE_DW)
			{
				float tailScaleY=tailTransform.localScale.y-deltaTime*2;
				tailTransform.localScale=new Vector3(tailTransform.localScale.x,tailScaleY,tailTransform.localScale.z);
				if(tailTransform.localScale.y<=0.50f)
				{
					tailAnimState=TAIL_SCALE_UP;
					tailScaleY=0.50f;
					tailTransform.localScale=new Vector3(tailTransform.localScale.x,tailScaleY,tailTransform.localScale.z);					
				}
			}
			// While the delta wave is on, AI and movement freeze, but hits are still checked
			// below.
			if(!PlayerHandler.deltaWaveEnabled)
			{
				// The timer resets only when enemyActionTTL is set to something other than NONE.
				enemyAITimer+=deltaTime;
				if(enemyActionTTL!=NONE)
				{
					if(enemyAITimer>=enemyActionTTL)
					{
						enemyAITimer=0;
					}
				}
				// GO_FORWARD has no exit of its own; the enemy speeds up to MAX_SPRINT_SPEED and
				// keeps moving until it dies or leaves the area.
				if(enemyAIState==GO_FORWARD)
				{
					acceleration+=deltaTime*0.5f;
					if(acceleration>MAX_SPRINT_SPEED) acceleration=MAX_SPRINT_SPEED;
					enemyTransform.position=enemyTransform.position-enemyTransform.up*acceleration*(deltaTime*speedFactor);
				}
				else if(enemyAIState==SPRINT_UP)
				{
					// The empty branch keeps the sprint going while below top speed, above the y
					// floor and under the energy threshold; meeting any one of these ends it.
					acceleration+=deltaTime*0.5f;
					if(acceleration<MAX_SPRINT_SPEED 
						&& enemyTransform.position.y>MAX_Y_TO_SPRINT 
						&& absorbedEnergy<COUNTERATTACK_AT)
					{
					}
					else
					{
						if(acceleration>MAX_SPRINT_SPEED) acceleration=MAX_SPRINT_SPEED;
						if(enemyTransform.position.y<MAX_Y_TO_SPRINT)
						{
							enemyTransform.position=new Vector3(enemyTransform.position.x,
							                                    MAX_Y_TO_SPRINT,
							                                    enemyTransform.position.z);
						}
						if(absorbedEnergy>=COUNTERATTACK_AT) 
						{	
							absorbedEnergy=0;
						}
						// The exit waits for both wing pairs to finish their down stroke. With
						// shots left the enemy stops to charge again; otherwise it dashes forward
						// and attaches a comet effect 8 units above itself.
						if(wingsAAnimState==WINGS_A_ROT_LX && wingsBAnimState==WINGS_B_ROT_LX)
						{
							if(enemyShootCount>0)
							{
								enemyAIState=STOP_NOW;			
							}
							else
							{
								enemyAIState=GO_FORWARD;
								Vector3 pos=new Vector3(enemyTransform.position.x,enemyTransform.position.y+8,enemyTransform.position.z);			
								Transform fx=(Transform)Instantiate(fxFireCometPrefab,pos,fxFireCometPrefab.rotation);
								fx.parent=enemyTransform;
							}
						}
					}
					// Movement applies every frame in this state, so a negative acceleration from
					// vulcan hits pushes the enemy upward.
					enemyTransform.position=enemyTransform.position-enemyTransform.up*acceleration*(deltaTime*speedFactor);
				}
				else if(enemyAIState==STOP_NOW)
				{
					// While moving and above the floor the enemy just slows down; once stopped or
					// at the floor, acceleration is clamped to zero and the wings are checked.
					acceleration-=deltaTime*0.5f;
					if(acceleration>MIN_SPRINT_SPEED && enemyTransform.position.y>MAX_Y_TO_SPRINT)
					{
					}
					else
					{
						if(acceleration<MIN_SPRINT_SPEED) acceleration=MIN_SPRINT_SPEED;
						if(enemyTransform.position.y<MAX_Y_TO_SPRINT)
						{
							enemyTransform.position=new Vector3(enemyTransform.position.x,
							                                    MAX_Y_TO_SPRINT,
							                                    enemyTransform.position.z);
						}
						// After both wing pairs finish rising, a 1 to 100 roll picks the action:
						// with probToShoot 50, a roll of 37 shoots, while 80 sprints unless the
						// enemy sits at the floor. With no shots left it always sprints.
						if(wingsAAnimState==WINGS_A_ROT_RX && wingsBAnimState==WINGS_B_ROT_RX)
						{
							int actionRoll=UnityEngine.Random.Range(1,101);
							if((actionRoll>0 && actionRoll<=probToShoot || enemyTransform.position.y<=MAX_Y_TO_SPRINT) && enemyShootCount>0)
							{
								enemyAIState=SHOOT_PLASMA;			
							}
							else
							{
								enemyAIState=SPRINT_UP;
							}
						}
					}
					enemyTransform.position=enemyTransform.position-enemyTransform.up*acceleration*(deltaTime*speedFactor);
				}
				else if(enemyAIState==SHOOT_PLASMA)
				{
					// The charge time is subtracted rather than reset, so time past the threshold
					// carries over into the next charge.
					enemyShootTimer+=deltaTime;
					if(enemyShootTimer>=enemyShootChargeTTL)
					{
						enemyShootTimer-=enemyShootChargeTTL;
						Vector3 pos=Vector3.zero;
						Transform fx=null;
						// Both beam types spawn 8 units below the enemy and are parented to its
						// parent, so they do not follow the enemy after firing.
						if(enemyTransform.position.y>=MAX_Y_FOR_CHASING_PLASMA)
						{
							AudioManager.PlaySoundFX(AudioManager.ENEMY_SHOOT);
							pos=new Vector3(enemyTransform.position.x,enemyTransform.position.y-8,enemyTransform.position.z);							
							fx=(Transform)Instantiate(plasmaBeam02Prefab,pos,plasmaBeam02Prefab.rotation);
							fx.parent=enemyTransform.parent;
							PlasmaBeam plasmaBeamScript=(PlasmaBeam)fx.GetComponent(typeof(PlasmaBeam));
							plasmaBeamScript.convergeTTL=enemyShootFollowTTL;
						}
						else
						{
							AudioManager.PlaySoundFX(AudioManager.ENEMY_SHOOT);
							pos=new Vector3(enemyTransform.position.x,enemyTransform.position.y-8,enemyTransform.position.z);							
							fx=(Transform)Instantiate(plasmaBeam01Prefab,pos,plasmaBeam01Prefab.rotation);
							fx.parent=enemyTransform.parent;
						}
						// Zeroing acceleration makes the next sprint start from rest.
						acceleration=0;
						enemyShootCount--;
						// A 0 to 3 roll gives a 25% chance to chain another shot; at the floor a
						// chained shot is forced while shots remain.
						int actionRoll=UnityEngine.Random.Range(0,4);
						if((actionRoll==0 || enemyTransform.position.y<=MAX_Y_TO_SPRINT) && enemyShootCount>0)
						{
							enemyAIState=SHOOT_PLASMA;			
						}
						else
						{
							enemyAIState=SPRINT_UP;
						}
					}
					else
					{
						// Every 0.2 s of charging spawns a charge effect at the muzzle point with
						// a random rotation.
						plasmaChargeTimer+=deltaTime;
						if(plasmaChargeTimer>=0.2f)
						{
							plasmaChargeTimer=0;
							Vector3 pos=new Vector3(enemyTransform.position.x,enemyTransform.position.y-8,enemyTransform.position.z);				
							Transform fx=(Transform)Instantiate(fxPlasmaChargePrefab,pos,UnityEngine.Random.rotation);
							fx.parent=enemyTransform.parent;
						}
						// Only during the first 35% of the charge, e.g. 0.525 s of a 1.5 s charge,
						// and only with acceleration at or below zero, does the enemy keep
						// drifting, so knockback from vulcan hits still moves it.
						if(enemyShootTimer<=enemyShootChargeTTL*0.35f && acceleration<=0)
						{
							enemyTransform.position=enemyTransform.position-enemyTransform.up*acceleration*(deltaTime*speedFactor);
						}
					}					
					enemyTransform.position=enemyTransform.position;
				}
			}
			else
			{
				enemyTransform.position=enemyTransform.position;
			}
			// The static flag is cleared on use, so each piercing-laser hit is applied once. A
			// kill here scores without the theta-wave bonus and passes Vector3.zero as the
			// position.
			if(PlayerHandler.piercingLaserTarget==enemyTransform 
				&& PlayerHandler.applyPiercingLaserDamage==true)
			{
				PlayerHandler.applyPiercingLaserDamage=false;
				life=life-PlayerHandler.piercingLaserDamage;
				if(life>0)
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					Transform hitFx=(Transform)Instantiate(fxDamageHitPrefab,enemyTransform.position,fxDamageHitPrefab.rotation);
					hitFx.parent=enemyTransform.parent;						
					Destroy(hitFx.gameObject,4);
				}
				else
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					ScoreHandler.ComputeScore(ENEMY_SCORE,false,Vector3.zero);
					Vector3 pos=new Vector3(enemyTransform.position.x,
					                        enemyTransform.position.y,
					                        fxEnemyExplodePrefab.position.z);
					Transform explodeFx=(Transform)Instantiate(fxEnemyExplodePrefab,pos,fxEnemyExplodePrefab.rotation);
					explodeFx.parent=enemyTransform.parent;
					Destroy(explodeFx.gameObject,4);
					// Removing the collider and rigidbody stops further triggers while the enemy
					// fades.
					Destroy(collider);
					Destroy(rigidbody);
					state=DEAD;
				}
			}			
			// Leaving the play area kills the enemy silently, with no score or explosion, and it
			// then fades out like a normal death.
			if(enemyTransform.position.y<=-StageHandler.AREA_Y_LIMIT
				|| enemyTransform.position.y>=MAX_Y_FOR_DESTROYING
				|| enemyTransform.position.x>=StageHandler.AREA_X_LIMIT
				|| enemyTransform.position.x<=-StageHandler.AREA_X_LIMIT
				)
			{
				Destroy(collider);
				Destroy(rigidbody);
				state=DEAD;
			}
		}
		else if(state==DEAD)
		{
			// Alpha drops 2 per second, so a part at full alpha fades in 0.5 s; only the material
			// alpha changes and the RGB is kept.
			bodyColor.a-=deltaTime*2;
			wingALxColor.a-=deltaTime*2;
			wingARxColor.a-=deltaTime*2;
			wingBLxColor.a-=deltaTime*2;
			wingBRxColor.a-=deltaTime*2;
			tailColor.a-=deltaTime*2;
			Color materialColor=bodyRenderer.material.color;
			materialColor.a=bodyColor.a;
			bodyRenderer.material.color=materialColor;
			materialColor=wingALxRenderer.material.color;
			materialColor.a=wingALxColor.a;
			wingALxRenderer.material.color=materialColor;
			materialColor=wingARxRenderer.material.color;
			materialColor.a=wingARxColor.a;
			wingARxRenderer.material.color=materialColor;
			materialColor=wingBLxRenderer.material.color;
			materialColor.a=wingBLxColor.a;
			wingBLxRenderer.material.color=materialColor;
			materialColor=wingBRxRenderer.material.color;
			materialColor.a=wingBRxColor.a;
			wingBRxRenderer.material.color=materialColor;
			materialColor=tailRenderer.material.color;
			materialColor.a=tailColor.a;
			tailRenderer.material.color=materialColor;
			// Only body and tail are checked, since every part fades at the same rate from the
			// same starting alpha.
			if(bodyColor.a<=0 && tailColor.a<=0)
			{
				EnemyGenerator.currentLiveEnemyCount--;
				if(EnemyGenerator.currentLiveEnemyList!=null) EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_DEVOURER]-=1;
				Destroy(gameObject);
			}
		}
	}
	
	public virtual void OnTriggerEnter (Collider other) 
	{
		// Triggers are ignored while BORN or DEAD.
		if(state==LIVE)
		{
			int hitLayer=other.gameObject.layer;
			Transform hitFx=null;
			ShootExtraData shootExtraData=null;
			int shootDamage=0;
			// Vulcan shots deal no damage: they slow the enemy and add absorbed energy. A shot
			// without ShootExtraData, or with the same vulcanId as the previous shot, is ignored.
			if(hitLayer==StageHandler.PLAYER_VULCAN)
			{				
				shootExtraData=(ShootExtraData)other.GetComponent(typeof(ShootExtraData));
				if(shootExtraData!=null)
				{
					shootDamage=shootExtraData.damage;
					if(shootExtraData.vulcanId!=lastVulcanId) lastVulcanId=shootExtraData.vulcanId;
					else return;
				}
				else return;
				if(enemyAIState==SPRINT_UP || enemyAIState==SHOOT_PLASMA)
				{
					// This step uses the raw Time.deltaTime, not the capped value. E.g. at level 1
					// with a 0.016 s frame, each hit removes 0.192, floored at -0.4, which pushes
					// a sprinting or charging enemy back up.
					acceleration-=Time.deltaTime*decelerationFactor;
					if(acceleration<minAcceleration) acceleration=minAcceleration;
				}
				absorbedEnergy++;
				AudioManager.PlaySoundFX(AudioManager.ENEMY_NULLIFY);
				hitFx=(Transform)Instantiate(fxNullifyHitPrefab,enemyTransform.position,fxNullifyHitPrefab.rotation);
				hitFx.parent=enemyTransform.parent;						
				Destroy(hitFx.gameObject,4);
			}
			else if(hitLayer==StageHandler.PLAYER_WEAPON 
				|| (hitLayer==StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled==true)
				)
			{
				// Player weapons, or the player body while the delta wave is on, deal the damage
				// stored in ShootExtraData; drone vulcan shots always deal 1.
				shootExtraData=(ShootExtraData)other.GetComponent(typeof(ShootExtraData));				
				if(shootExtraData!=null)
				{
					shootDamage=shootExtraData.damage;					
				}
				else return;
				if(other.CompareTag(StageHandler.DRONE_VULCAN))
				{
					shootDamage=1;
				}				
				// Life starts at 40 on every level, so 40 single-damage hits are needed to kill.
				life=life-shootDamage;
				if(life>0)
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
					hitFx=(Transform)Instantiate(fxDamageHitPrefab,enemyTransform.position,fxDamageHitPrefab.rotation);
					hitFx.parent=enemyTransform.parent;						
					Destroy(hitFx.gameObject,4);
				}
				else
				{
					AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
					// A kill by delta-wave contact scores DELTA_WAVE_HIT_SCORE; every other kill
					// scores ENEMY_SCORE, and both pass the theta-wave flag and the enemy
					// position.
					if(hitLayer==StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled==true)
						ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE,PlayerHandler.thetaWaveEnabled,enemyTransform.position);
					else
						ScoreHandler.ComputeScore(ENEMY_SCORE,PlayerHandler.thetaWaveEnabled,enemyTransform.position);
					Vector3 pos=new Vector3(enemyTransform.position.x,
					                        enemyTransform.position.y,
					                        fxEnemyExplodePrefab.position.z);
					Transform explodeFx=(Transform)Instantiate(fxEnemyExplodePrefab,pos,fxEnemyExplodePrefab.rotation);
					explodeFx.parent=enemyTransform.parent;
					Destroy(explodeFx.gameObject,4);
					Destroy(collider);
					Destroy(rigidbody);
					state=DEAD;
				}
			}
			else if(hitLayer==StageHandler.SHIELD_DEFENSE_LINE)
			{
				// Touching the shield line removes ENEMY_DAMAGE from the shield, floored at 0, and
				// shows the amount as floating text; the enemy itself stays LIVE.
				AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);
				PlayerHandler.shieldLife-=ENEMY_DAMAGE;
				if(PlayerHandler.shieldLife<0) PlayerHandler.shieldLife=0;				
				Transform textShieldDamage=(Transform)Instantiate(textShieldDamagePrefab,enemyTransform.position,textShieldDamagePrefab.rotation);
				textShieldDamage.parent=enemyTransform.parent;
				TextMesh damageText=(TextMesh)textShieldDamage.GetComponent(typeof(TextMesh));
				damageText.text="-"+ENEMY_DAMAGE+"%";
				ShieldDefenseLineHandler.DamageAnim();
			}
		}
	}
	
	private void Bounce(float dt)
	{
		// bounceT runs from 0 to 1 s; the enemy goes LIVE on the first frame at or past 1.
		bounceT+=dt;
		if(bounceT<1.0f)
		{
			float f1=P1_BOUNCE*bounceT;
			float f2=P2_BOUNCE;
			// At t=0 the cosine of 1.5*pi is 0, giving the rest scale 1300; at t=1/6 the cosine of
			// 2*pi is 1, so the scale peaks near 1300+1325*5/6, about 2404.
			float scale=Mathf.Cos(f1+f2)*(MAX_SCALE*(1-bounceT));		
			if(scale<0) scale=-scale;
			scale=scale+DEFAULT_SCALE;
			tmpVec.x=scale;		
			tmpVec.y=scale;
			// Only x and y bounce, while z stays at the rest scale.
			tmpVec.z=DEFAULT_SCALE;
			enemyTransform.localScale=tmpVec;
		}
		else
		{
			// The timer is reset so a later BORN phase would replay the whole bounce.
			bounceT=0;
			tmpVec.x=DEFAULT_SCALE;
			tmpVec.y=DEFAULT_SCALE;
			tmpVec.z=DEFAULT_SCALE;
			enemyTransform.localScale=tmpVec;
			gameObject.tag="Untagged";
			state=LIVE;
		}
	}
}
