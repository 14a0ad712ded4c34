/*
 * Drives a laser beam that links the player to one enemy above it, with a trigger sphere used to
 * find that enemy. Update runs a state machine: BORN becomes LIVE, and LIVE alternates between
 * searching, where the sphere centred on the player grows and wraps, and found, where the beam and
 * particles fade in and the sphere is switched off. OnTriggerEnter moves search to found when an
 * enemy from one of four layers enters at or above the player's height. The laser shares state
 * with other code through static fields on PlayerHandler: each frame it publishes the target, and
 * every DAMAGE_TTL seconds it raises a damage flag and amount. When the player dies or the laser
 * is removed, it fades out, clears those fields and destroys its object.
 */
using UnityEngine;

[System.Serializable]
public class PiercingLaserHandler : MonoBehaviour
{
	[System.NonSerialized]
	public static float RADIUS_SPEED = 400;
	[System.NonSerialized]
	public static float MAX_RADIUS = 60;

	[System.NonSerialized]
	public static float MAX_DISTANCE = MAX_RADIUS * 1.30f;

	[System.NonSerialized]
	public static float DAMAGE_TTL = 0.5f;
	[System.NonSerialized]
	public static int DAMAGE = 3;
	
	[System.NonSerialized]
	public static int NONE = -1;
	[System.NonSerialized]
	public static int BORN = 0;
	[System.NonSerialized]
	public static int LIVE = 1;
	[System.NonSerialized]
	public static int DEAD = 2;
	
	[System.NonSerialized]
	public static int TARGET_SEARCH = 3;
	[System.NonSerialized]
	public static int TARGET_FOUND = 4;

	private int state;
	private int subState;
	
	private float damageTimer;
	private Color psColor;
	
	public Color soulLinkColor01;
	public Color soulLinkColor02;
	
	private Transform objectTransform;
	private LineRenderer objectRenderer;
	private Transform targetTransform;
	
	public SphereCollider sphereCollider;
	
	public Transform piercingLaserParticlesPlayer;
	public Transform piercingLaserParticlesEnemy;
	public Renderer piercingLaserPSPlayerRenderer;
	public Renderer piercingLaserPSEnemyRenderer;
	
	/// <summary>
	/// Until Start sets BORN, no branch of Update matches NONE.
	/// </summary>
	public PiercingLaserHandler()
	{
		state = NONE;
		subState = NONE;
	}

	public virtual void Start()
	{
		objectTransform = transform;
		// The cast requires this object's renderer to be a LineRenderer, and the next lines
		// require both particle transforms to carry particle systems.
		objectRenderer = (LineRenderer)renderer;
		
		piercingLaserPSPlayerRenderer = piercingLaserParticlesPlayer.particleSystem.renderer;
		piercingLaserPSEnemyRenderer = piercingLaserParticlesEnemy.particleSystem.renderer;
		
		state = BORN;
		subState = TARGET_SEARCH;
		
		// One tint, read from the player particles, drives both particle materials so they fade
		// together.
		psColor = piercingLaserPSPlayerRenderer.material.GetColor("_TintColor");
		
		objectTransform.position = Vector3.zero;
	}
	
	public virtual void Update()
	{
		// While paused, the laser freezes unless the wave-up flag is set.
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
			return;
		
		float deltaTime = Time.deltaTime;
		// Clamps long frames to 1/16 s so fades and radius growth don't jump. A 0.2 s frame counts
		// as 0.0625, which grows the radius by 25.
		if (deltaTime >= 0.0625f)
			deltaTime = 0.0625f;
		
		// This overrides any state, BORN included.
		if (PlayerHandler.state == PlayerHandler.DEAD || !PlayerHandler.laserCreated)
			if (state != DEAD)
				state = DEAD;
		
		if (state == BORN) {
			state = LIVE;
		} else if (state == LIVE) {
			// While this flag is set, any held target is dropped and search restarts on every
			// frame.
			if (PlayerHandler.deltaWaveEnabled) {
				sphereCollider.enabled = true;
				subState = TARGET_SEARCH;
				
				targetTransform = null;
			}
			
			if (subState == TARGET_SEARCH) {
				if (StageHandler.playerTransform != null)
					sphereCollider.center = StageHandler.playerTransform.position;
				
				// Subtracting can overshoot below zero for one frame. The else branch then snaps
				// the alpha back to exactly 0.
				if (soulLinkColor01.a > 0) {
					soulLinkColor01.a -= deltaTime * 6;
				} else if (soulLinkColor01.a != 0) {
					soulLinkColor01.a = 0;
				}
				
				if (soulLinkColor02.a > 0) {
					soulLinkColor02.a -= deltaTime * 3;
				} else if (soulLinkColor02.a != 0) {
					soulLinkColor02.a = 0;
				}
				
				objectRenderer.SetColors(soulLinkColor01, soulLinkColor02);
				
				// The radius grows at 400 per second and wraps to 0, so the search pulses outward.
				// With clamped frames it goes 0, 25, 50, 75, then back to 0, so it can exceed 60
				// for one frame.
				if (sphereCollider.radius < MAX_RADIUS) {
					sphereCollider.radius += RADIUS_SPEED * deltaTime;
				} else if (sphereCollider.radius >= MAX_RADIUS) {
					sphereCollider.radius = 0;
				}
				
				if (psColor.a > 0) {
					psColor.a -= deltaTime * 3.00f;
					piercingLaserPSPlayerRenderer.material.SetColor("_TintColor", psColor);
					piercingLaserPSEnemyRenderer.material.SetColor("_TintColor", psColor);
				} else if (psColor.a != 0) {
					psColor.a = 0;
					piercingLaserPSPlayerRenderer.material.SetColor("_TintColor", psColor);
					piercingLaserPSEnemyRenderer.material.SetColor("_TintColor", psColor);
				}
			} else if (subState == TARGET_FOUND) {
				// This is called on every frame while a target is held.
				AudioManager.PlaySoundFX(AudioManager.PIERCING_LASER);
				
				if (soulLinkColor01.a < 1) {
					soulLinkColor01.a += deltaTime * 4;
				} else if (soulLinkColor01.a != 1) {
					soulLinkColor01.a = 1;
				}
				
				if (soulLinkColor02.a < 1) {
					soulLinkColor02.a += deltaTime * 2;
				} else if (soulLinkColor02.a != 1) {
					soulLinkColor02.a = 1;
				}
				
				objectRenderer.SetColors(soulLinkColor01, soulLinkColor02);
				
				if (psColor.a < 1) {
					psColor.a += deltaTime * 3.00f;
					piercingLaserPSPlayerRenderer.material.SetColor("_TintColor", psColor);
					piercingLaserPSEnemyRenderer.material.SetColor("_TintColor", psColor);
				} else if (psColor.a != 1) {
					psColor.a = 1;
					piercingLaserPSPlayerRenderer.material.SetColor("_TintColor", psColor);
					piercingLaserPSEnemyRenderer.material.SetColor("_TintColor", psColor);
				}
				
				// Disabling the sphere stops further trigger entries while a target is locked.
				if (sphereCollider.enabled) {
					sphereCollider.enabled = false;
					sphereCollider.radius = 0;
				}
				
				// The target is released if it was destroyed, has dropped below the player, or is
				// more than 78 units away. If the player transform is null, the target is kept.
				if (targetTransform == null || (targetTransform != null && StageHandler.playerTransform != null && (targetTransform.position.y < StageHandler.playerTransform.position.y || Vector3.Distance(StageHandler.playerTransform.position, targetTransform.position) > MAX_DISTANCE))) {
					sphereCollider.enabled = true;
					subState = TARGET_SEARCH;
					
					targetTransform = null;
				}
			}
		} else if (state == DEAD) {
			if (psColor.a > 0) {
				psColor.a -= deltaTime * 4.00f;
				piercingLaserPSPlayerRenderer.material.SetColor("_TintColor", psColor);
				piercingLaserPSEnemyRenderer.material.SetColor("_TintColor", psColor);
			} else if (psColor.a != 0) {
				psColor.a = 0;
				piercingLaserPSPlayerRenderer.material.SetColor("_TintColor", psColor);
				piercingLaserPSEnemyRenderer.material.SetColor("_TintColor", psColor);
			}
			
			if (soulLinkColor01.a > 0) {
				soulLinkColor01.a -= deltaTime * 6;
			} else if (soulLinkColor01.a != 0) {
				soulLinkColor01.a = 0;
			}
			
			if (soulLinkColor02.a > 0) {
				soulLinkColor02.a -= deltaTime * 6;
			} else if (soulLinkColor02.a != 0) {
				soulLinkColor02.a = 0;
			}
			
			objectRenderer.SetColors(soulLinkColor01, soulLinkColor02);
			
			// These are cleared on every dead frame so no damage is applied while fading out.
			PlayerHandler.piercingLaserTarget = null;
			targetTransform = null;
			PlayerHandler.applyPiercingLaserDamage = false;
			PlayerHandler.piercingLaserDamage = 0;
			
			if (soulLinkColor01.a == 0 && soulLinkColor02.a == 0)
				Destroy(gameObject);
		}
		
		// Index 0 of the beam is the target end and index 1 is the player end. Without a target,
		// only the player end is moved and index 0 keeps its last position.
		if (targetTransform != null && StageHandler.playerTransform != null) {
			objectRenderer.SetPosition(0, targetTransform.position);
			objectRenderer.SetPosition(1, StageHandler.playerTransform.position);
			
			// Scrolls the texture at 3 units per second and wraps it past 1. For example, 0.98 +
			// 0.05 = 1.03 becomes 0.03.
			float auxOffset = objectRenderer.material.mainTextureOffset.x + deltaTime * 3;
			
			Vector2 textureOffset = objectRenderer.material.mainTextureOffset;
			textureOffset.x = auxOffset;
			objectRenderer.material.mainTextureOffset = textureOffset;
			
			if (objectRenderer.material.mainTextureOffset.x > 1.00f) {
				auxOffset = objectRenderer.material.mainTextureOffset.x - 1.00f;
				
				textureOffset = objectRenderer.material.mainTextureOffset;
				textureOffset.x = auxOffset;
				objectRenderer.material.mainTextureOffset = textureOffset;
			}
			
			piercingLaserParticlesPlayer.position = StageHandler.playerTransform.position;
			piercingLaserParticlesEnemy.position = targetTransform.position;
		} else if (StageHandler.playerTransform != null) {
			objectRenderer.SetPosition(1, StageHandler.playerTransform.position);
			
			float auxOffset = objectRenderer.material.mainTextureOffset.x + deltaTime * 3;
			
			Vector2 textureOffset = objectRenderer.material.mainTextureOffset;
			textureOffset.x = auxOffset;
			objectRenderer.material.mainTextureOffset = textureOffset;
			
			if (objectRenderer.material.mainTextureOffset.x > 1.00f) {
				auxOffset = objectRenderer.material.mainTextureOffset.x - 1.00f;
				
				textureOffset = objectRenderer.material.mainTextureOffset;
				textureOffset.x = auxOffset;
				objectRenderer.material.mainTextureOffset = textureOffset;
			}
			
			piercingLaserParticlesPlayer.position = StageHandler.playerTransform.position;
		}
		
		// This is published on every frame, including null when nothing is held.
		PlayerHandler.piercingLaserTarget = targetTransform;
		
		if (PlayerHandler.piercingLaserTarget != null) {
			damageTimer += deltaTime;
			
			if (damageTimer >= DAMAGE_TTL) {
				// Subtracting keeps the remainder so the cadence stays at 0.5 s. Since frames are
				// capped at 0.0625 s, at most one tick fires per frame.
				damageTimer -= DAMAGE_TTL;
				
				// This method lowers the flag only when a new target is found. The DEAD branch
				// also clears it.
				PlayerHandler.applyPiercingLaserDamage = true;
				PlayerHandler.piercingLaserDamage = DAMAGE;
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		int layer = other.gameObject.layer;
		
		// Only these four enemy layers can become targets.
		if (layer == StageHandler.ENEMY_FLEA || layer == StageHandler.ENEMY_DEFAULT || layer == StageHandler.ENEMY_BALL || layer == StageHandler.ENEMY_BRICK) {
			if (state == LIVE && subState == TARGET_SEARCH && StageHandler.playerTransform != null)
				if (other.gameObject.transform.position.y >= StageHandler.playerTransform.position.y) {
					subState = TARGET_FOUND;
					targetTransform = other.gameObject.transform;
					
					// Resetting the timer makes the first hit land a full DAMAGE_TTL after locking
					// on.
					damageTimer = 0;
					PlayerHandler.applyPiercingLaserDamage = false;
				}
		}
	}
}
