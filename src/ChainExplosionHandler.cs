/*
 * Runs one ring of a chain explosion. After Init the object spins and grows to full size, stays
 * briefly as a trigger, then loses its collider, shrinks and destroys itself. When it touches an
 * enemy whose NuclearTarget id differs from this blast's id, it stamps the enemy with that id and
 * spawns a new ring on it with the same id and damage. The reaction spreads from enemy to enemy,
 * but an enemy already holding the id spawns no further ring for it.
 */
using UnityEngine;
using System;

[Serializable]
public class ChainExplosionHandler : MonoBehaviour
{
[NonSerializedAttribute]
static int BORN = 0;
[NonSerializedAttribute]
static int LIVE = 1;
[NonSerializedAttribute]
static int DEAD = 2;

[NonSerializedAttribute]
static float MAX_SCALE = 3000.0f;
[NonSerializedAttribute]
static float SCALE_SPEED = 6000.0f;
[NonSerialized]
static float ROTATE_SPEED = 100.0f;
[NonSerialized]
static float OBJECT_TTL = 0.1f;


int state = BORN;
float scaleToReach;
Color objectColor;
float lifeTimer;
int nuclearBlastId;

Vector3 scaleVec = Vector3.zero;

Transform objectTransform;
Renderer objectRenderer;

public ShootExtraData shootExtraDataScript;
public Transform chainExplosionPrefab;

/// <summary>
/// Init must run before the first Update, because it caches the transform and renderer that Update
/// uses and sets the size to grow toward.
/// </summary>
public virtual
void Init(int nbId, int dmg)
{
	objectTransform = transform;
	objectRenderer = renderer;
	scaleToReach = MAX_SCALE;

	nuclearBlastId = nbId;
	shootExtraDataScript.damage = dmg;

	objectColor = new Color(0.0f, 0.9f, 1.0f, 1.0f); // cyan
	objectRenderer.material.SetColor("_TintColor", objectColor);
}

public virtual
void Update()
{
	// Paused frames are skipped except during a wave-up, when the ring keeps animating so it can
	// fall into DEAD and shrink away.
	if (LoopHandler.gameInPause && LoopHandler.needWaveUpState == false)
	{
		return;
	}
	// With delta capped at 0.0625 s, one long frame adds at most 375 scale units (0.0625 × 6000)
	// instead of jumping far past the target.
	float delta = Time.deltaTime;
	if (delta > 0.0625f)
	{
		delta = 0.0625f;
	}

	if (PlayerHandler.state == PlayerHandler.DEAD || LoopHandler.needWaveUpState == true)
		if (state != DEAD)
		{
			Destroy(collider);
			state = DEAD;
		}

	// Growth starts from the current local scale; starting at zero, reaching 3000 at 6000 per
	// second takes about 0.5 s, and shrinking from 3000 in DEAD takes about as long.
	if (state == BORN)
	{
		objectTransform.Rotate(0.0f, 0.0f, delta * ROTATE_SPEED);
		scaleVec.x = objectTransform.localScale.x + delta * SCALE_SPEED;
		scaleVec.y = scaleVec.z = scaleVec.x;
		if (scaleVec.x >= scaleToReach)
		{
			scaleVec.x = scaleVec.y = scaleVec.z = scaleToReach;
			state = LIVE;
		}

		objectTransform.localScale = scaleVec;

	} else if (state == LIVE)
	{
		lifeTimer += delta;
		// After 0.1 s at full size the collider goes, so only the growing and full-size phases can
		// start new rings.
		if (lifeTimer >= OBJECT_TTL)
		{
			Destroy(collider);
			state = DEAD;
		}

		objectTransform.Rotate(0.0f, 0.0f, delta * ROTATE_SPEED);

	} else if (state == DEAD)
	{
		objectTransform.Rotate(0.0f, 0.0f, delta * ROTATE_SPEED);
		scaleVec.x = objectTransform.localScale.x - delta * SCALE_SPEED;
		scaleVec.y = scaleVec.z = scaleVec.x;
		if (scaleVec.x <= 0)
		{
			scaleVec.x = scaleVec.y = scaleVec.z = 0;
			Destroy(gameObject);
		}

		objectTransform.localScale = scaleVec;
	}
}

public virtual 
void OnBecameInvisible()
{
	Destroy(gameObject);
}

public virtual
void OnTriggerEnter(Collider other)
{
	int layer = other.gameObject.layer;
	
	if (layer == StageHandler.ENEMY_FLEA || layer == StageHandler.ENEMY_DEFAULT || layer == StageHandler.ENEMY_BALL || layer == StageHandler.ENEMY_BRICK)
	{
		int enemyNuclearId = 0;
		
		NuclearTarget ntScript = (NuclearTarget)other.gameObject.GetComponent(typeof(NuclearTarget));
		if (ntScript != null)
		{
			enemyNuclearId = ntScript.nuclearTargetId;
		}

		if (ntScript != null && enemyNuclearId != nuclearBlastId)
		{
			AudioManager.PlaySoundFX(AudioManager.NUCLEAR_BLAST_REACTION);

			// The enemy is stamped before the new ring spawns, so this blast id triggers no second
			// ring on the same enemy.
			ntScript.nuclearTargetId = nuclearBlastId;
						
			Transform chainExplosion = (Transform)GameObject.Instantiate(chainExplosionPrefab, other.transform.position, chainExplosionPrefab.rotation);
			// The new ring shares this ring's parent and inherits its id and damage, so every ring
			// in the chain deals the same damage.
			chainExplosion.parent = objectTransform.parent;
			ChainExplosionHandler ceh = (ChainExplosionHandler)chainExplosion.GetComponent(typeof(ChainExplosionHandler));
			ceh.Init(nuclearBlastId, shootExtraDataScript.damage);
		}
	}
}
}
