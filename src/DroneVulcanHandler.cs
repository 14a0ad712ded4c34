/*
 * Moves one drone shot straight along its local up axis at 230 units per second. It widens from
 * 0.35 to its authored x scale, then moves at full size. On leaving the play area, on any trigger
 * contact, or when the player dies or a wave-up starts, it drops its collider and fades out while
 * still moving. Leaving the area below the top hit limit also leaves a short-lived nullify effect.
 */
using UnityEngine;
using System;

[Serializable]
public class DroneVulcanHandler : MonoBehaviour
{
	[NonSerializedAttribute]
	static int BORN = 0;
	[NonSerializedAttribute]
	static int LIVE = 1;
	[NonSerializedAttribute]
	static int DEAD = 2;

	[NonSerializedAttribute]
	static float TRANSLATION_SPEED = 230.0f;
	[NonSerializedAttribute]
	static float SCALE_SPEED = 4000.0f;
	[NonSerializedAttribute]
	static float FADE_SPEED = 4.0f;
	
	int state = BORN;
	
	float scaleToReach;
	Color objectColor;
	float speed;
	int trample;
	
	Transform objectTransform;
	Renderer objectRenderer;

	public ShootExtraData shootExtraDataScript;
	public Transform fxNullifyHitPrefab;

	
public virtual 
void Start()
{
	objectTransform = transform;
	objectRenderer = renderer;
	objectColor = objectRenderer.material.GetColor("_TintColor");
	// Only the x scale grows toward the authored value; y and z stay as authored.
	scaleToReach = objectTransform.localScale.x;

	objectTransform.localScale = new Vector3(0.35f, objectTransform.localScale.y, objectTransform.localScale.z);

	// Every shot carries 3 damage and starts with no trample.
	shootExtraDataScript.damage = 3;
	speed = TRANSLATION_SPEED;
	trample = 0;
}

public virtual 
void Update()
{
	if (LoopHandler.gameInPause && LoopHandler.needWaveUpState == false)
	{
		return;
	}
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
		
	// Crossing any area edge, or reaching AREA_MAX_Y_HIT_LIMIT, kills the shot. The nullify effect
	// is spawned only below that top limit and only when the shot is not already DEAD, so it
	// appears once, and it is destroyed after 4 s.
	if (objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT || 
	    objectTransform.position.y >= StageHandler.AREA_Y_LIMIT ||
	    objectTransform.position.x >= StageHandler.AREA_X_LIMIT || 
	    objectTransform.position.x <= -StageHandler.AREA_X_LIMIT ||
		objectTransform.position.y >= StageHandler.AREA_MAX_Y_HIT_LIMIT)
	{
		if (objectTransform.position.y < StageHandler.AREA_MAX_Y_HIT_LIMIT)
		if (state != DEAD)
		{
			Transform particles = (Transform)GameObject.Instantiate(fxNullifyHitPrefab, objectTransform.position, fxNullifyHitPrefab.rotation);
			particles.parent = objectTransform.parent;
			Destroy(particles.gameObject, 4.0f);
		}
	
		Destroy(collider);
		state = DEAD;
	}

	if (state == BORN)
	{
		objectTransform.position = objectTransform.position + objectTransform.up * speed * delta;
		Vector3 scale = objectTransform.localScale;
		// At 4000 units per second, widening from 0.35 to a target of 100 takes about 0.025 s,
		// while the shot already moves.
		scale.x += delta * SCALE_SPEED;
		objectTransform.localScale = scale;
		if (objectTransform.localScale.x >= scaleToReach)
		{
			Vector3 clampedScale = objectTransform.localScale;
			clampedScale.x = scaleToReach;
			objectTransform.localScale = clampedScale;
			state = LIVE;
		}

	} else if (state == LIVE)
	{
		objectTransform.position = objectTransform.position + objectTransform.up * speed * delta;

	} else if (state == DEAD)
	{
		objectTransform.position = objectTransform.position + objectTransform.up * speed * delta;
		// The tint alpha drops by 4 per second, so a fully opaque shot disappears in a quarter of
		// a second after dying.
		objectColor.a -= delta * FADE_SPEED;
		objectRenderer.material.SetColor("_TintColor", objectColor);
		if (objectColor.a <= 0) Destroy(gameObject);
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
		// An enemy hit while trample is above zero spends one count and leaves the shot alive. Any
		// other contact, including a non-enemy layer, kills the shot.
		if (trample > 0)
		{
			trample--;
			return;
		}
	}

	Destroy(collider);
	state = DEAD;
}

}
