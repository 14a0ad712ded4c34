/*
 * Moves a homing missile through BORN, LIVE and DEAD states each frame. BORN flies straight while
 * x scale grows from zero, then arms the linked SeekerHandler with TARGET_SEARCH. LIVE inflates
 * that seeker trigger until it reports TARGET_FOUND, then turns toward the target at an
 * accelerating, capped rate. DEAD keeps flying while tint alpha and trail time shrink, then
 * destroys the object.
 */
using UnityEngine;

[System.Serializable]
public class SeekerMissleHandler : MonoBehaviour {
	
	[System.NonSerialized]
	private static float TRANSLATION_SPEED = 110;
	[System.NonSerialized]
	private static float ROTATE_SPEED = 350.0f;
	[System.NonSerialized]
	private static float MAX_ROTATE_SPEED = 450.0f;
	[System.NonSerialized]
	private static float SCALE_SPEED = 2500.0f;
	
	[System.NonSerialized]
	private static float FADE_SPEED = 2.0f;
	[System.NonSerialized]
	private static float BORN_TIMER_TTL = 0.02f;
	
	
	[System.NonSerialized]
	private static int BORN = 0;
	[System.NonSerialized]
	private static int LIVE = 1;
	[System.NonSerialized]
	private static int DEAD = 2;
	    
    private int state = SeekerMissleHandler.BORN;
    private float scaleToReach;
    private Color objectColor;
    private float speed;
    private float bornTimer;
    private float rotateSpeed;
    
    private Transform objectTransform;
    private Renderer objectRenderer;
    private Transform seekerTransform;
    
    public ShootExtraData shootExtraDataScript;
    public SeekerHandler seekerScript;
    public TrailRenderer tr;
    public Transform fxNullifyHitPrefab;
    
    public virtual void  Start () {
        this.objectTransform = this.transform;
        this.objectRenderer = renderer;
        this.seekerTransform = this.seekerScript.gameObject.transform;
        // Store the authored width before zeroing x, so the birth phase can stretch back to
        // exactly this value.
        this.scaleToReach = this.objectTransform.localScale.x;
		
		var scale = this.objectTransform.localScale;
		scale.x = 0;
		this.objectTransform.localScale = scale;
		
		
		shootExtraDataScript.damage = 3;
		this.objectColor = this.objectRenderer.material.GetColor("_TintColor");
        this.speed = SeekerMissleHandler.TRANSLATION_SPEED;
        this.rotateSpeed = SeekerMissleHandler.ROTATE_SPEED;
        this.bornTimer = 0;
    }
    
	public virtual void  Update () {
		// While paused the missile freezes, unless a wave-up is pending, since that must still be
		// able to kill it below.
		if(LoopHandler.gameInPause && !LoopHandler.needWaveUpState) {
			return;
		}
		var elapsedTime = Time.deltaTime;
		// Clamp the frame time to 1/16 s so a hitch can't jump the missile or overshoot its turns;
		// e.g. a 0.2 s frame moves it only 110 * 0.0625 = 6.875 units.
		if(elapsedTime > 0.0625f) {
			elapsedTime = 0.0625f;
		}
		
		// Player death or a wave change kills the missile once, and removing the collider stops it
		// hitting anything while it fades.
		if(PlayerHandler.state == PlayerHandler.DEAD || LoopHandler.needWaveUpState) {
			if(this.state != SeekerMissleHandler.DEAD) {
				Object.Destroy(this.collider);
				this.state = SeekerMissleHandler.DEAD;
			}
		}
		
		// Leaving the play area, or reaching the hit ceiling, kills the missile.
		if(this.objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT ||
		   this.objectTransform.position.y >= StageHandler.AREA_Y_LIMIT ||
		   this.objectTransform.position.x >= StageHandler.AREA_X_LIMIT ||
		   this.objectTransform.position.x <= -StageHandler.AREA_X_LIMIT ||
		   this.objectTransform.position.y >= StageHandler.AREA_MAX_Y_HIT_LIMIT) {
			// The nullify effect appears only for exits below the ceiling by a missile not already
			// dead; it is parented beside the missile and removed after 4 s.
			if(this.objectTransform.position.y < StageHandler.AREA_MAX_Y_HIT_LIMIT && this.state != SeekerMissleHandler.DEAD) {
				var fx = (Transform) Object.Instantiate(this.fxNullifyHitPrefab, this.objectTransform.position, this.fxNullifyHitPrefab.rotation);
				fx.parent = this.objectTransform.parent;
				Object.Destroy(fx.gameObject, 4);
			}
			
			Object.Destroy(this.collider);
			this.state = SeekerMissleHandler.DEAD;
		}
		
		if(this.state == SeekerMissleHandler.BORN) {
			this.objectTransform.position = this.objectTransform.position + this.objectTransform.up * this.speed * elapsedTime;
			
			// Width grows at 2500 units/s, and reaching the stored width ends the birth phase
			// early.
			if(this.objectTransform.localScale.x < this.scaleToReach) {
				
				var scale = this.objectTransform.localScale;
				scale.x = this.objectTransform.localScale.x + elapsedTime * SeekerMissleHandler.SCALE_SPEED;
				this.objectTransform.localScale = scale;
				if(this.objectTransform.localScale.x >= this.scaleToReach) {
					scale = this.objectTransform.localScale;
					scale.x = this.scaleToReach;
					this.objectTransform.localScale = scale;
					this.state = SeekerMissleHandler.LIVE;
					this.seekerScript.state = SeekerHandler.TARGET_SEARCH;
				}
			}
			
			// Whichever comes first ends BORN: full width, or 0.02 s of flight. Either way, the
			// seeker is armed with TARGET_SEARCH.
			this.bornTimer += elapsedTime;	
			if(this.bornTimer >= SeekerMissleHandler.BORN_TIMER_TTL) {
				this.state = SeekerMissleHandler.LIVE;
				this.seekerScript.state = SeekerHandler.TARGET_SEARCH;
			}
		} else if(this.state == SeekerMissleHandler.LIVE) {
			if(this.objectTransform.localScale.x < this.scaleToReach) {
				var scale = this.objectTransform.localScale;
				scale.x = this.objectTransform.localScale.x + elapsedTime * SeekerMissleHandler.SCALE_SPEED;
				this.objectTransform.localScale = scale;
				if(this.objectTransform.localScale.x >= this.scaleToReach) {
					scale = this.objectTransform.localScale;
					scale.x = this.scaleToReach;
					this.objectTransform.localScale = scale;
				}
			}
		
			if(this.seekerScript.state == SeekerHandler.TARGET_SEARCH) {
				// While searching, the seeker trigger grows by 100 per second on every axis,
				// sweeping a wider area, and the missile flies straight.
				this.seekerScript.gameObject.transform.localScale = this.seekerScript.gameObject.transform.localScale +	Vector3.one * SeekerHandler.SCALE_SPEED * elapsedTime;
				this.objectTransform.position = this.objectTransform.position + this.objectTransform.up * this.speed * elapsedTime;
			} else if(this.seekerScript.state == SeekerHandler.TARGET_FOUND) {
				// The target is gone, so return to searching with the seeker reset to scale 3 and
				// the base turn rate, and skip movement this frame.
				if(!this.seekerScript.targetTransform) {
					this.seekerScript.state = SeekerHandler.TARGET_SEARCH;
					this.seekerTransform.localScale = new Vector3(3, 3, 3);
					this.rotateSpeed = SeekerMissleHandler.ROTATE_SPEED;
					return;
				}
				
				var turnVector = (this.seekerScript.targetTransform.position - this.objectTransform.position).normalized;
				var turnAngle = -GameUtility.ComputeOrientedAngleSlow2(turnVector, -this.objectTransform.up);
				// The turn rate ramps from 350 to 450 degrees/s at 50 per second, so it reaches
				// the cap after 2 s of lock.
				if(this.rotateSpeed < SeekerMissleHandler.MAX_ROTATE_SPEED) {
					this.rotateSpeed += elapsedTime * 50.0f;
					if(this.rotateSpeed > SeekerMissleHandler.MAX_ROTATE_SPEED) {
						this.rotateSpeed = SeekerMissleHandler.MAX_ROTATE_SPEED;
					}
				}
				var turnAngleStep = this.rotateSpeed * elapsedTime;
				
				// Turn exactly onto the target when it is within this frame's step, otherwise by
				// the full step; e.g. at 350 degrees/s and 0.016 s the step is 5.6 degrees.
				if(Mathf.Abs(turnAngle) < turnAngleStep) {
					this.objectTransform.Rotate(0, 0, turnAngle);
				} else {
					this.objectTransform.Rotate(0, 0, Mathf.Sign(turnAngle) * turnAngleStep);
				}
				var translationDelta = this.speed * elapsedTime;
				this.objectTransform.position = this.objectTransform.position + this.objectTransform.up * translationDelta;
			}
		} else if(this.state == SeekerMissleHandler.DEAD) {
			this.objectTransform.position = this.objectTransform.position + this.objectTransform.up * this.speed * elapsedTime;
			// Alpha drops by 2 per second, so from an alpha of 1 the fade takes 0.5 s; the trail's
			// time shrinks at twice that rate.
			this.objectColor.a = this.objectColor.a - elapsedTime * SeekerMissleHandler.FADE_SPEED;
			this.objectRenderer.material.SetColor("_TintColor", this.objectColor);
			this.tr.time = this.tr.time - elapsedTime * 2.0f;
			if(this.objectColor.a <= 0) {	
				Object.Destroy(this.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Leaving every camera's view destroys the missile immediately, skipping the fade.
	/// </summary>
	public virtual void  OnBecameInvisible () {
		Object.Destroy(this.gameObject);
	}
	
	/// <summary>
	/// On an enemy hit the collider is dropped so it hits only once, and DEAD then fades it out.
	/// </summary>
	public virtual void  OnTriggerEnter (Collider other) {
		var hitLayer = other.gameObject.layer;
		if(hitLayer == StageHandler.ENEMY_FLEA || hitLayer == StageHandler.ENEMY_DEFAULT || hitLayer == StageHandler.ENEMY_BALL || hitLayer == StageHandler.ENEMY_BRICK) {
			Destroy(this.collider);
			state = SeekerMissleHandler.DEAD;
		}
	}
	
	public virtual void  Main () {
	}
}
