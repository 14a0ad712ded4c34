/*
 * Drives a spinning projectile that grows in, flies a four-waypoint arc over the player's
 * spawn-time position, then homes on the player, and finally fades out and destroys itself. Start
 * fixes the waypoints and initial values, and Update runs a state machine each frame. The outer
 * state (BORN, LIVE, DEAD) controls growth, spin and fading, while subState picks the current
 * waypoint. Both Update and OnTriggerEnter can move the object to DEAD, and the first such step
 * removes the collider so it stops hitting things. OnBecameInvisible destroys it as soon as no
 * camera renders it.
 */
using UnityEngine;

[System.Serializable]
public class SonicBoomHandler : MonoBehaviour
{
	/// <summary>
	/// Outer state values: BORN is growing in, LIVE is fully grown and spinning, DEAD is fading out
	/// with no collider.
	/// </summary>
	static int LIVE = 1;
	static int DEAD = 2;
	static int BORN = 0;
	[System.NonSerialized]
	static int REACH_A_STATE = 0;
	[System.NonSerialized]
	static int REACH_B_STATE = 1;
	[System.NonSerialized]
	static int REACH_C_STATE = 2;
	[System.NonSerialized]
	static int REACH_D_STATE = 3;
	[System.NonSerialized]
	static int REACH_PLAYER_STATE = 4;
	static float TRANSLATION_SPEED = 130;
	/// <summary>
	/// Turn rate in degrees per second, which Transform.Rotate expects. Against TRANSLATION_SPEED
	/// 130 it gives a turning radius of about 130 / (250·π/180) ≈ 29.8 units.
	/// </summary>
	static float ROTATE_SPEED = 250;
	/// <summary>
	/// Spin applied only to the child sonicBoomTransform, so the flight heading on objectTransform
	/// is not affected.
	/// </summary>
	static float SELF_ROTATE_SPEED = 2500;
	static float SCALE_SPEED = 2500;
	/// <summary>
	/// Alpha lost per second while DEAD; from a starting alpha of 1 the fade lasts 0.2 s.
	/// </summary>
	static float FADE_SPEED = 5;
	
	int state = BORN;
	public int subState = REACH_A_STATE;
	
	float scaleToReach;
	Color objectColor;
	float speed;
	
	/// <summary>
	/// Number of enemy contacts the projectile passes through before a contact kills it.
	/// </summary>
	int trample;
	Vector3 pointA;
	Vector3 pointB;
	Vector3 pointC;
	Vector3 pointD;
	
	Transform objectTransform;
	
	public Renderer sonicBoomRenderer;
	public Transform sonicBoomTransform;
	public ShootExtraData shootExtraDataScript;
	public Transform fxNullifyHitPrefab;
	
	public void  Start ()
	{
		objectTransform = transform;
		// The authored x scale is stored as the growth target, and x then starts at 0 so the BORN
		// state can stretch it back out.
		scaleToReach = objectTransform.localScale.x;
		Vector3 startScale = objectTransform.localScale;
		startScale.x = 0;
		objectTransform.localScale = startScale;
		shootExtraDataScript.damage = 1;
		// The tint is cached so that DEAD can lower only its alpha and write it back each frame.
		objectColor = sonicBoomRenderer.material.GetColor("_TintColor");
		speed = TRANSLATION_SPEED;
		trample = 2;
		
		// Random.Range with int bounds excludes the upper bound, so this is 1 or 2 and exactly one
		// branch below runs.
		int random = Random.Range(1, 3);
		// Arc from the player's right to left: A (+50,+50), B (+20,+100), C (−20,+100), D
		// (−50,+50) relative to the player, at the player's z. The points are fixed here and do
		// not follow the player later.
		if (random == 1) {
			pointA.x = StageHandler.playerTransform.position.x + 50;
			pointA.y = StageHandler.playerTransform.position.y + 50;
			pointA.z = StageHandler.playerTransform.position.z;
			pointB.x = StageHandler.playerTransform.position.x + 20;
			pointB.y = StageHandler.playerTransform.position.y + 100;
			pointB.z = StageHandler.playerTransform.position.z;
			pointC.x = StageHandler.playerTransform.position.x - 20;
			pointC.y = StageHandler.playerTransform.position.y + 100;
			pointC.z = StageHandler.playerTransform.position.z;
			pointD.x = StageHandler.playerTransform.position.x - 50;
			pointD.y = StageHandler.playerTransform.position.y + 50;
			pointD.z = StageHandler.playerTransform.position.z;
		}
		else if (random == 2) {
			pointA.x = StageHandler.playerTransform.position.x - 50;
			pointA.y = StageHandler.playerTransform.position.y + 50;
			pointA.z = StageHandler.playerTransform.position.z;
			pointB.x = StageHandler.playerTransform.position.x - 20;
			pointB.y = StageHandler.playerTransform.position.y + 100;
			pointB.z = StageHandler.playerTransform.position.z;
			pointC.x = StageHandler.playerTransform.position.x + 20;
			pointC.y = StageHandler.playerTransform.position.y + 100;
			pointC.z = StageHandler.playerTransform.position.z;
			pointD.x = StageHandler.playerTransform.position.x + 50;
			pointD.y = StageHandler.playerTransform.position.y + 50;
			pointD.z = StageHandler.playerTransform.position.z;
		}
	}
	
	public void  Update ()
	{
		// While paused, the object freezes unless a wave-up is pending; in that case it keeps
		// updating so it can die and fade.
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
			return;
		
		float deltaTime = Time.deltaTime;
		// Caps the step at 1/16 s. For example, a 0.2 s hitch moves the object 130 × 0.0625 =
		// 8.125 units instead of 26.
		if (deltaTime > 0.0625f)
			deltaTime = 0.0625f;
		
		if (PlayerHandler.state == PlayerHandler.DEAD || LoopHandler.needWaveUpState) {
			// The guard removes the collider only on the first transition into DEAD.
			if (state != DEAD) {
				Destroy (GetComponent<Collider>());
				state = DEAD;
			}		
		}
				
		if (objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT 
			|| objectTransform.position.y >= StageHandler.AREA_Y_LIMIT
			|| objectTransform.position.x >= StageHandler.AREA_X_LIMIT
			|| objectTransform.position.x <= -StageHandler.AREA_X_LIMIT
			|| objectTransform.position.y >= StageHandler.AREA_MAX_Y_HIT_LIMIT) 
		{
			// Destroy bullets.
			if (!(objectTransform.position.y >= StageHandler.AREA_MAX_Y_HIT_LIMIT) && state != DEAD) {
				Transform fx = (Transform)Instantiate(fxNullifyHitPrefab, objectTransform.position, fxNullifyHitPrefab.rotation);
				fx.parent = objectTransform.parent;
				Destroy (fx.gameObject, 4.0f);
			}			
			Destroy (GetComponent<Collider>());
			state = DEAD; 			
		}
		
		Vector3 vectorD = new Vector3();
		float angleD = 0;
		float rotationD = 0;
		float translationD = 0;
		Vector3 targetPosition = new Vector3();
		
		// BORN grows the x scale and steers at the same time; once the target scale is reached the
		// state becomes LIVE, and steering continues there.
		if (state == BORN) {
			Vector3 scale = objectTransform.localScale;
			scale.x += deltaTime * SCALE_SPEED;
			objectTransform.localScale = scale;
			// The scale is clamped to exactly scaleToReach, because one step of 2500·dt can
			// overshoot the target.
			if (objectTransform.localScale.x >= scaleToReach) {
				scale.x = scaleToReach;
				objectTransform.localScale = scale;
				state = LIVE;
			}
			if (subState == REACH_A_STATE) {
			    // Each substate uses the same steering pattern. The negated angle from
			    // ComputeOrientedAngleSlow2 is the signed turn, capped at ROTATE_SPEED·dt. At 60
			    // fps that cap is about 4.17°, so a 10° error turns 4.17° and a 3° error turns the
			    // full 3°. The object then moves forward along its own up axis.
			    vectorD =  (pointA-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				// A waypoint counts as reached when it is within one step's length. This keeps a
				// fast step from skipping past it without triggering the switch.
				if (Vector3.Distance(objectTransform.position, pointA) <= translationD)
					subState = REACH_B_STATE;
			}
			else if (subState == REACH_B_STATE) {
			    vectorD =  (pointB-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointB) <= translationD)
					subState = REACH_C_STATE;
			}
			else if (subState == REACH_C_STATE) {
			    vectorD =  (pointC-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointC) <= translationD)
					subState = REACH_D_STATE;
			}
			else if (subState == REACH_D_STATE) {
			    vectorD =  (pointD-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointD) <= translationD)
					subState = REACH_PLAYER_STATE;
			}
			else if (subState == REACH_PLAYER_STATE) {
				targetPosition = StageHandler.playerTransform.position;
			    vectorD =  (targetPosition-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				// In BORN, reaching the player only switches to DEAD, and the collider is left in
				// place.
				if (Vector3.Distance(objectTransform.position, targetPosition) <= translationD)
					state = DEAD;
			}
		}
		else if (state == LIVE) {
			// Spin runs only while LIVE, so a growing or fading projectile does not spin.
			sonicBoomTransform.Rotate(0, 0, SELF_ROTATE_SPEED * deltaTime);
			if (subState == REACH_A_STATE) {
			    vectorD =  (pointA-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointA) <= translationD)
					subState = REACH_B_STATE;
			}
			else if (subState == REACH_B_STATE) {
			    vectorD =  (pointB-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointB) <= translationD)
					subState = REACH_C_STATE;
			}
			else if (subState == REACH_C_STATE) {
			    vectorD =  (pointC-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointC) <= translationD)
					subState = REACH_D_STATE;
			}
			else if (subState == REACH_D_STATE) {
			    vectorD =  (pointD-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				if (Vector3.Distance(objectTransform.position, pointD) <= translationD)
					subState = REACH_PLAYER_STATE;
			}
			else if (subState == REACH_PLAYER_STATE) {
				targetPosition = StageHandler.playerTransform.position;
			    vectorD =  (targetPosition-objectTransform.position).normalized;
				angleD = -GameUtility.ComputeOrientedAngleSlow2(vectorD, -objectTransform.up);
				rotationD = ROTATE_SPEED * deltaTime;
				if (Mathf.Abs(angleD) >= rotationD) 
					objectTransform.Rotate(0, 0, Mathf.Sign(angleD)*rotationD);
				else
					objectTransform.Rotate(0, 0, angleD);
				translationD = speed * deltaTime;
				objectTransform.position = objectTransform.position + objectTransform.up*translationD;
				// In LIVE, homing ends once the projectile drops to or below the player's y, which
				// tests height rather than distance. While PlayerHandler.deltaWaveEnabled is set,
				// it keeps chasing.
				if (objectTransform.position.y <= targetPosition.y && !PlayerHandler.deltaWaveEnabled) {
					Destroy (GetComponent<Collider>());
					state = DEAD;
				}
			}
		}
		else if (state == DEAD) {
			// A dead projectile keeps drifting along its last heading at full speed while it
			// fades.
			objectTransform.position = objectTransform.position + objectTransform.up*speed*deltaTime;
			objectColor.a -= deltaTime * FADE_SPEED;
			sonicBoomRenderer.material.SetColor("_TintColor", objectColor);
			// Destroys the object once alpha reaches 0, so the time to destroy depends on the
			// starting tint alpha.
			if (objectColor.a <= 0)
				Destroy(gameObject);
		}
	}
	
	void OnBecameInvisible () 
	{
		// Unity calls this when the object is no longer rendered by any camera, so leaving the
		// view removes it at once, without a fade.
		Destroy(gameObject);
	}
	
	void OnTriggerEnter(Collider other)
	{
		int otherLayer = other.gameObject.layer;
		// Only these four enemy layers use up trample. With trample 2, the first two enemy
		// contacts pass through and the third kills the projectile.
		if (otherLayer == StageHandler.ENEMY_FLEA || otherLayer == StageHandler.ENEMY_DEFAULT || otherLayer == StageHandler.ENEMY_BALL || otherLayer == StageHandler.ENEMY_BRICK) {
			if (trample > 0) {
				trample--;
				return;
			}    	
		}
		// Any other layer, or an enemy contact once trample is spent, kills the projectile.
		Destroy (GetComponent<Collider>());
		state = DEAD;
	}
}
