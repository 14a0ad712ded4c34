/*
 * Moves a spinning, wobbling projectile along its up axis. It grows the projectile's x scale from
 * zero to the prefab's value and, once it dies, fades it out before destroying the root object.
 * The state runs from BORN (growing) to LIVE (cruising) to DEAD (fading). It dies on any trigger
 * contact, on player death, on the wave-up state, or on leaving the play area. On hitting an enemy
 * whose NuclearTarget id differs from this blast's id, it stamps the target with its own id and
 * spawns a chain explosion carrying that id and its damage, so one blast triggers a given target
 * at most once.
 */
using UnityEngine;

[System.Serializable]
public class NuclearBlastHandler : MonoBehaviour
{
	[System.NonSerialized]
	private static int BORN = 0;
	[System.NonSerialized]
	private static int LIVE = 1;
	[System.NonSerialized]
	private static int DEAD = 2;
	
	private int state = BORN;
	
	private float scaleToReach;
				
	[System.NonSerialized]
	private static float TRANSLATION_SPEED = 100f;	
	[System.NonSerialized]
	private static float ROTATE_SPEED = 800f;
	[System.NonSerialized]
	private static float SCALE_SPEED = 2500f;
	[System.NonSerialized]
	private static float FADE_SPEED = 5f;
	
	private Color objectColor;
		
	private int damage;
	private float speed;
	private int trample;
	/// <summary>
	/// Accumulated time that drives the sideways sine wobble of the visible child.
	/// </summary>
	private float rotT;
		
	private bool enemyHit;
	
	
	/// <summary>
	/// Set in Start from PlayerHandler.nuclearBlastId.
	/// </summary>
	public int nuclearBlastId;		//dif for each bullet
	
	private Transform objectTransform;
	private Renderer objectRenderer;
	
	public Transform nuclearBlastTransform;
	
	//particle
	public Transform fxNullifyHitPrefab;
	
	//nuclear reaction
	public Transform chainExplosionPrefab;
	
	
	public virtual void Start()
	{				
		objectTransform = transform;
		objectRenderer = renderer;
		
		// Keeps the prefab's x scale as the target and collapses x to 0, so BORN grows the blast
		// from zero width.
		scaleToReach = nuclearBlastTransform.localScale.x;
	
		Vector3 scale = nuclearBlastTransform.localScale;
		scale.x = 0;
		nuclearBlastTransform.localScale = scale;
		
		damage = 2;
		
		// Starting tint; DEAD lowers its alpha to fade the blast.
		objectColor = objectRenderer.material.GetColor("_TintColor");
		
		speed = TRANSLATION_SPEED;
		
		// At 0, the first enemy contact ends the blast; each positive unit would let one enemy
		// pass untouched.
		trample = 0;
		
		nuclearBlastId = PlayerHandler.nuclearBlastId;
	}
	
	public virtual void Update()
	{		
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
			return;
		
		float deltaTime = Time.deltaTime;
		// Caps a frame's step at 1/16 s, so a 0.1 s hitch moves the blast as if 0.0625 s had
		// passed.
		if ( deltaTime > 0.0625f ) deltaTime = 0.0625f;
		
		if (PlayerHandler.state == PlayerHandler.DEAD || LoopHandler.needWaveUpState)
		{
			if (state != DEAD)
			{
				Destroy(collider);
				state = DEAD;
			}
		}
		
		if(objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT || objectTransform.position.y >= StageHandler.AREA_Y_LIMIT || objectTransform.position.x >= StageHandler.AREA_X_LIMIT || objectTransform.position.x <= -StageHandler.AREA_X_LIMIT || objectTransform.position.y >= StageHandler.AREA_MAX_Y_HIT_LIMIT)//limite out naves enemigas
		{
			// The nullify effect spawns only when the blast leaves below the upper hit limit while
			// still alive, and it is destroyed after 4 s.
			if (objectTransform.position.y < StageHandler.AREA_MAX_Y_HIT_LIMIT)
			{	
				if (state != DEAD)
				{
					//newParticle
					Transform nullifyFX = (Transform) Instantiate(fxNullifyHitPrefab, objectTransform.position, fxNullifyHitPrefab.rotation);
				 	nullifyFX.parent = nuclearBlastTransform.parent;
    				Destroy(nullifyFX.gameObject, 4);
				}
			}
						
			Destroy(collider);
			state = DEAD;
		} 
		
		rotT += deltaTime;
		
		if (state == BORN)
		{
			//x,down
			nuclearBlastTransform.position += nuclearBlastTransform.up * speed * deltaTime;
			
			// The child sways up to 0.03 units left and right about its parent.
			objectTransform.localPosition = new Vector3(Mathf.Sin(rotT*8)*0.03f, -0.01f, 0);
			
			objectTransform.Rotate(0, 0, ROTATE_SPEED*deltaTime);
			
			
			Vector3 scale = nuclearBlastTransform.localScale;
			scale.x += deltaTime * SCALE_SPEED;
			nuclearBlastTransform.localScale = scale;
			
			// Width grows at 2500 units per second and snaps to scaleToReach before switching to
			// LIVE.
			if (nuclearBlastTransform.localScale.x >= scaleToReach)
			{
				Vector3 scale2 = nuclearBlastTransform.localScale;
				scale2.x = scaleToReach;
				nuclearBlastTransform.localScale = scale2;
				
				state = LIVE;
			}
			
		}
		else if (state == LIVE)
		{
			//x,down
			nuclearBlastTransform.position += nuclearBlastTransform.up * speed * deltaTime;
			
			objectTransform.localPosition = new Vector3(Mathf.Sin(rotT*8)*0.03f, -0.01f, 0);
			
			objectTransform.Rotate(0, 0, ROTATE_SPEED*deltaTime);
		}
		else if (state == DEAD)
		{
			// A blast that struck an enemy stops in place while it fades; any other dead blast
			// keeps flying as it fades.
			if (!enemyHit)
			{
				//x,down
				nuclearBlastTransform.position += nuclearBlastTransform.up * speed * deltaTime;
				
				objectTransform.localPosition = new Vector3(Mathf.Sin(rotT*8)*0.03f, -0.01f, 0);
				
				objectTransform.Rotate(0, 0, ROTATE_SPEED*deltaTime);
			}
			
			
			// Alpha drops by 5 per second, so a fully opaque tint fades out in 0.2 s.
			objectColor.a -= deltaTime * FADE_SPEED;
			objectRenderer.material.SetColor("_TintColor", objectColor);
			
			if (objectColor.a <= 0)
			{
				Destroy(nuclearBlastTransform.gameObject);
			}			
		}		
	}
	
	public virtual void OnBecameInvisible()
	{
		// Removes the whole blast once its renderer is no longer seen by any camera.
		Destroy(nuclearBlastTransform.gameObject);
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		int otherLayer = other.gameObject.layer;
					
		if (otherLayer == StageHandler.ENEMY_FLEA || otherLayer == StageHandler.ENEMY_DEFAULT ||otherLayer == StageHandler.ENEMY_BALL || otherLayer == StageHandler.ENEMY_BRICK)
		{
			if (trample > 0)
			{
				trample--;
				return;
			}
		}
		
		if (otherLayer == StageHandler.ENEMY_FLEA || otherLayer == StageHandler.ENEMY_DEFAULT ||otherLayer == StageHandler.ENEMY_BALL || otherLayer == StageHandler.ENEMY_BRICK)
		{
			enemyHit = true;
			int otherNuclearBlastId = -1;
			NuclearTarget nuclearTarget = (NuclearTarget) other.gameObject.GetComponent(typeof(NuclearTarget));
    		if (nuclearTarget != null)
    			otherNuclearBlastId = nuclearTarget.nuclearTargetId;
    		
    		// -1 marks a collider with no NuclearTarget, which never starts a chain.
    		if (otherNuclearBlastId != nuclearBlastId && otherNuclearBlastId != -1)
			{
				nuclearTarget.nuclearTargetId = nuclearBlastId;
				
				AudioManager.PlaySoundFX(AudioManager.NUCLEAR_BLAST_REACTION);
				
				
				Transform chainExplosion = (Transform) Instantiate(chainExplosionPrefab, other.transform.position, chainExplosionPrefab.rotation);				
    			chainExplosion.parent = nuclearBlastTransform.parent;
    			
    			ChainExplosionHandler chainExplosionScript = (ChainExplosionHandler) chainExplosion.GetComponent(typeof(ChainExplosionHandler));
    			chainExplosionScript.Init(nuclearBlastId, damage);				
			}
			
		}
		
		// Any trigger contact, enemy or not, ends the blast.
		Destroy(collider);
		state = DEAD;
	}
}
