/*
 * Drives an expanding, rotating wave effect whose behavior depends on type. Types 0 and 1 grow
 * uniformly at 12000 units per second up to 25000 or 17500, then shrink at the same rate until the
 * scale reaches zero and the object is destroyed. Type 0 also sets its ShootExtraData damage to 50
 * and spawns one extra wave from omegaWavePrefab once it passes 7500. Type 2 starts tiny and
 * transparent, fades in, then spins faster while shrinking slowly. BORN lasts exactly one frame.
 */
using UnityEngine;

[System.Serializable]
public class OmegaWaveHandler : MonoBehaviour
{
	[System.NonSerialized]
	private static int BORN = 0;
	[System.NonSerialized]
	private static int LIVE = 1;
	[System.NonSerialized]
	private static int DEAD = 2;
	
	[System.NonSerialized]
	private static float MAX_SCALE_1 = 25000f;
	/// <summary>
	/// 17500, the limit for type 1.
	/// </summary>
	[System.NonSerialized]
	private static float MAX_SCALE_2 = MAX_SCALE_1 * 0.7f;
	/// <summary>
	/// 7500, the scale at which type 0 spawns its extra wave.
	/// </summary>
	[System.NonSerialized]
	private static float EXTRA_WAVE_SCALE = MAX_SCALE_1 * 0.3f;
	/// <summary>
	/// 7.5, the uniform starting scale of type 2.
	/// </summary>
	[System.NonSerialized]
	private static float TYPE_3_START_SCALE = MAX_SCALE_1 * 0.0003f;
	
	[System.NonSerialized]
	private static float SCALE_SPEED = 12000f;
	[System.NonSerialized]
	private static float SCALE_SPEED_2 = 20f;
	[System.NonSerialized]
	private static float ROTATE_SPEED = 100f;
	[System.NonSerialized]
	private static float ROTATE_SPEED_2 = 300f;
	[System.NonSerialized]
	private static int OMEGA_DAMAGE = 50;

	[System.NonSerialized]
	private static int OMEGA_TYPE_1 = 0;
	[System.NonSerialized]
	private static int OMEGA_TYPE_2 = 1;
	[System.NonSerialized]
	private static int OMEGA_TYPE_3 = 2;
	
	private int state = BORN;
	
	/// <summary>
	/// Compared with OMEGA_TYPE_1, OMEGA_TYPE_2 and OMEGA_TYPE_3 (0, 1, 2); any other value only
	/// rotates and shrinks from its authored scale.
	/// </summary>
	public int type;			//0 = normal, 1 = small
	
	private float scaleToReach;
			
	private Color objectColor;
	
	private bool extraWaveCreated;
	
	/// <summary>
	/// Reused every frame to build the uniform scale before it is assigned.
	/// </summary>
	private Vector3 scaleVec = Vector3.zero;
	
	
	
	private Transform objectTransform;
	private Renderer objectRenderer;
	public ShootExtraData shootExtraDataScript;
	
	public Transform omegaWavePrefab;	//for additional wave type 1
	
	public virtual void Start()
	{			
		objectTransform = transform;
		objectRenderer = renderer;
		
		if (type == OMEGA_TYPE_1)
		{
			scaleToReach = MAX_SCALE_1;
			shootExtraDataScript.damage = OMEGA_DAMAGE;
		}
		else if (type == OMEGA_TYPE_2)
			scaleToReach = MAX_SCALE_2;
		else if (type == OMEGA_TYPE_3)
		{
			objectTransform.localScale = new Vector3(TYPE_3_START_SCALE,TYPE_3_START_SCALE,TYPE_3_START_SCALE);
			
			//color
			objectColor = objectRenderer.material.GetColor("_TintColor");
			objectColor.a = 0;
			objectRenderer.material.SetColor("_TintColor", objectColor);
		}
	}

	public virtual void Update()
	{
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
			return;
		
		float deltaTime = Time.deltaTime;
		if ( deltaTime > 0.0625f ) deltaTime = 0.0625f;
		
		// Player death sends any wave straight into shrinking; only type 0 loses its collider.
		if (PlayerHandler.state == PlayerHandler.DEAD)
		{
			if (state != DEAD)
			{
				if (type == OMEGA_TYPE_1)
					Destroy(collider);
				
				state = DEAD;
			}
		}
		
		if (state == BORN)
			state = LIVE;
		else if (state == LIVE)
		{
			if (type == OMEGA_TYPE_3)
			{
				// Alpha rises by 5 per second from 0, so type 2 is fully opaque after 0.2 s and
				// then starts shrinking.
				objectColor.a += deltaTime * 5;
							
				if (objectColor.a >= 1)
				{
					objectColor.a = 1;
					state = DEAD;
				}
				
				objectRenderer.material.SetColor("_TintColor", objectColor);
				objectTransform.Rotate(0, 0, deltaTime*ROTATE_SPEED);
			}			
			else
			{
				if (type == OMEGA_TYPE_1)
					objectTransform.Rotate(0, 0, deltaTime*ROTATE_SPEED);
				else
					objectTransform.Rotate(0, 0, -deltaTime*ROTATE_SPEED);

				// At 12000 per second, type 0 reaches 25000 in about 2.08 s, and the last step is
				// clamped to the limit.
				scaleVec.x = objectTransform.localScale.x + deltaTime * SCALE_SPEED;
				scaleVec.y = scaleVec.z = scaleVec.x;
				
				if (scaleVec.x >= scaleToReach)
				{
					scaleVec.x = scaleVec.y = scaleVec.z = scaleToReach;
					state = DEAD;
				}
				
				objectTransform.localScale = scaleVec;
				
				if (type == OMEGA_TYPE_1)
				{
					// extraWaveCreated ensures each type 0 wave spawns only one extra wave.
					if (scaleVec.x >= EXTRA_WAVE_SCALE && !extraWaveCreated)
					{
						extraWaveCreated = true;
						//instantiate
						Transform omegaWave = (Transform) Instantiate(omegaWavePrefab, objectTransform.position, omegaWavePrefab.rotation);
	    				omegaWave.parent = objectTransform.parent;
					}
				}
			}
		}
		else if (state == DEAD)
		{
			if (type == OMEGA_TYPE_1)
				objectTransform.Rotate(0, 0, deltaTime*ROTATE_SPEED);
			else if (type == OMEGA_TYPE_3)
				objectTransform.Rotate(0, 0, deltaTime*ROTATE_SPEED_2);
			else
				objectTransform.Rotate(0, 0, -deltaTime*ROTATE_SPEED);
			
			// Type 2 shrinks from 7.5 at 20 per second, taking 0.375 s; type 0 shrinks from 25000
			// in about 2.08 s.
			if (type == OMEGA_TYPE_3)
				scaleVec.x = objectTransform.localScale.x - deltaTime * SCALE_SPEED_2;
			else
				scaleVec.x = objectTransform.localScale.x - deltaTime * SCALE_SPEED;
			scaleVec.y = scaleVec.z = scaleVec.x;
			
			if (scaleVec.x <= 0)
			{
				// Destroy takes effect after this frame, so the final scale is still assigned
				// below.
				Destroy(gameObject);
			}
			
			
			objectTransform.localScale = scaleVec;
		}
	}
}
