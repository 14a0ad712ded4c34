/*
 * Drives one vulcan shot from spawn to removal. Start reads PlayerHandler.vulcanLevel to set the
 * shot's damage, tint, speed, time to live and how many enemies it may pass through. Every frame,
 * Update moves the shot along its up axis in one of three states: BORN stretches its x scale to
 * full width, LIVE only moves, and DEAD keeps moving while it fades out, then destroys the object.
 * The shot turns DEAD and loses its collider when its time runs out, when it leaves the area, when
 * it hits something it cannot pass, or when the player dies or LoopHandler.needWaveUpState is set.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
public class VulcanHandler : MonoBehaviour
{
	[NonSerialized]
	private static int BORN;

	[NonSerialized]
	private static int LIVE = 1;

	[NonSerialized]
	private static int DEAD = 2;

	[NonSerialized]
	private static float TRANSLATION_SPEED_1 = 170f;

	/// <summary>
	/// Each speed is 1.4 times the last (170, 238, about 333), and the time-to-live constants
	/// divide by 1.4 and 1.96. Speed times life therefore stays about 110.5 units, so the range is
	/// the same at every level.
	/// </summary>
	[NonSerialized]
	private static float TRANSLATION_SPEED_2 = TRANSLATION_SPEED_1 * 1.4f;

	[NonSerialized]
	private static float TRANSLATION_SPEED_3 = TRANSLATION_SPEED_2 * 1.4f;

	[NonSerialized]
	private static float SCALE_SPEED = 4000f;

	[NonSerialized]
	private static float FADE_SPEED = 4f;

	[NonSerialized]
	private static float VULCAN_TTL_1 = 0.65f;

	[NonSerialized]
	private static float VULCAN_TTL_2 = VULCAN_TTL_1 / 1.4f;

	[NonSerialized]
	private static float VULCAN_TTL_3 = VULCAN_TTL_1 / 1.96f;

	/// <summary>
	/// Holds BORN, LIVE or DEAD, and starts as BORN from the constructor.
	/// </summary>
	private int state;

	public ShootExtraData shootExtraDataScript;

	public Transform fxNullifyHitPrefab;

	private float scaleToReach;

	private Color objectColor;

	private float speed;

	/// <summary>
	/// The number of enemy hits the shot survives before the next one kills it.
	/// </summary>
	private int trample;

	private float vulcanTimer;

	private float vulcanTTL;

	private Transform objectTransform;

	private Renderer objectRenderer;

	public VulcanHandler()
	{
		state = BORN;
	}

	public virtual void Start()
	{
		objectTransform = transform;
		objectRenderer = renderer;
		// The prefab's x scale is kept as the width to grow to, and the shot starts 0.5 wide.
		scaleToReach = objectTransform.localScale.x;
		Vector3 scale = objectTransform.localScale;
		scale.x = 0.5f;
		objectTransform.localScale = scale;
		// Across levels 1 to 13, damage rises from 1 to 4, speed steps up at 5 and 9, and only 11
		// and above get trample. A level outside 1 to 13 matches no case and leaves speed, trample
		// and vulcanTTL at zero and shootExtraDataScript untouched.
		switch (PlayerHandler.vulcanLevel)
		{
		case 1:
			shootExtraDataScript.damage = 1;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(0f, 0.9f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_1;
			trample = 0;
			vulcanTTL = VULCAN_TTL_1;
			break;
		case 2:
			shootExtraDataScript.damage = 1;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(0f, 0.9f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_1;
			trample = 0;
			vulcanTTL = VULCAN_TTL_1;
			break;
		case 3:
			shootExtraDataScript.damage = 2;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(0f, 0.9f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_1;
			trample = 0;
			vulcanTTL = VULCAN_TTL_1;
			break;
		case 4:
			shootExtraDataScript.damage = 2;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(0.6f, 0.5f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_1;
			trample = 0;
			vulcanTTL = VULCAN_TTL_1;
			break;
		case 5:
			shootExtraDataScript.damage = 2;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(0.6f, 0.5f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_2;
			trample = 0;
			vulcanTTL = VULCAN_TTL_2;
			break;
		case 6:
			shootExtraDataScript.damage = 2;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(0.6f, 0.5f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_2;
			trample = 0;
			vulcanTTL = VULCAN_TTL_2;
			break;
		case 7:
			shootExtraDataScript.damage = 3;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 1f, 0.3f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_2;
			trample = 0;
			vulcanTTL = VULCAN_TTL_2;
			break;
		case 8:
			shootExtraDataScript.damage = 3;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 1f, 0.3f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_2;
			trample = 0;
			vulcanTTL = VULCAN_TTL_2;
			break;
		case 9:
			shootExtraDataScript.damage = 3;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 1f, 0.3f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_3;
			trample = 0;
			vulcanTTL = VULCAN_TTL_3;
			break;
		case 10:
			shootExtraDataScript.damage = 3;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 0.5f, 0f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_3;
			trample = 0;
			vulcanTTL = VULCAN_TTL_3;
			break;
		case 11:
			shootExtraDataScript.damage = 3;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 0f, 0f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_3;
			trample = 1;
			vulcanTTL = VULCAN_TTL_3;
			break;
		case 12:
			shootExtraDataScript.damage = 3;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 0f, 0f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_3;
			trample = 2;
			vulcanTTL = VULCAN_TTL_3;
			break;
		case 13:
			shootExtraDataScript.damage = 4;
			shootExtraDataScript.vulcanId = PlayerHandler.vulcanId;
			objectColor = new Color(1f, 0f, 1f, 1f);
			objectRenderer.material.SetColor("_TintColor", objectColor);
			speed = TRANSLATION_SPEED_3;
			trample = 2;
			vulcanTTL = VULCAN_TTL_3;
			break;
		}
	}

	public virtual void Update()
	{
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
		{
			return;
		}
		float dt = Time.deltaTime;
		if (dt > 0.0625f)
		{
			dt = 0.0625f;
		}
		// Player death or a wave change kills the shot once. Its collider is removed so it stops
		// hitting while it fades.
		if ((PlayerHandler.state == PlayerHandler.DEAD || LoopHandler.needWaveUpState) && state != DEAD)
		{
			Destroy(collider);
			state = DEAD;
		}
		// Leaving the area on either axis, or reaching AREA_MAX_Y_HIT_LIMIT, kills the shot. The
		// nullify effect spawns only below that top limit and only for a shot not already dead; it
		// is placed under the same parent and removed after 4 s.
		if (objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT || objectTransform.position.y >= StageHandler.AREA_Y_LIMIT || objectTransform.position.x >= StageHandler.AREA_X_LIMIT || objectTransform.position.x <= -StageHandler.AREA_X_LIMIT || objectTransform.position.y >= StageHandler.AREA_MAX_Y_HIT_LIMIT)
		{
			if (objectTransform.position.y < StageHandler.AREA_MAX_Y_HIT_LIMIT && state != DEAD)
			{
				Transform fxNullifyHit = (Transform)Instantiate(fxNullifyHitPrefab, objectTransform.position, fxNullifyHitPrefab.rotation);
				fxNullifyHit.parent = objectTransform.parent;
				Destroy(fxNullifyHit.gameObject, 4f);
			}
			Destroy(collider);
			state = DEAD;
		}
		vulcanTimer += dt;
		// With level 1 values, the shot dies after 0.65 s, having travelled about 110 units.
		if (vulcanTimer >= vulcanTTL && state != DEAD)
		{
			Destroy(collider);
			state = DEAD;
		}
		// Growth at 4000 per second can overshoot in one frame, so the width is snapped to
		// scaleToReach before the switch to LIVE.
		if (state == BORN)
		{
			objectTransform.position += objectTransform.up * speed * dt;
			Vector3 scale = objectTransform.localScale;
			scale.x += dt * SCALE_SPEED;
			objectTransform.localScale = scale;
			if (objectTransform.localScale.x >= scaleToReach)
			{
				Vector3 snappedScale = objectTransform.localScale;
				snappedScale.x = scaleToReach;
				objectTransform.localScale = snappedScale;
				state = LIVE;
			}
		}
		else if (state == LIVE)
		{
			objectTransform.position += objectTransform.up * speed * dt;
		}
		else if (state == DEAD)
		{
			objectTransform.position += objectTransform.up * speed * dt;
			// Alpha falls 4 per second, so a fully opaque shot is destroyed about 0.25 s after
			// dying.
			objectColor.a -= dt * FADE_SPEED;
			objectRenderer.material.SetColor("_TintColor", objectColor);
			if (objectColor.a <= 0f)
			{
				Destroy(gameObject);
			}
		}
	}

	/// <summary>
	/// When no camera sees the renderer any more, the shot is destroyed at once, without the fade.
	/// </summary>
	public virtual void OnBecameInvisible()
	{
		Destroy(gameObject);
	}

	/// <summary>
	/// Each enemy-layer contact uses up one trample and keeps the shot alive, so with trample 2 the
	/// shot passes two enemies and dies on the third. Any other layer kills it at once, whatever
	/// trample remains.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other)
	{
		int layer = other.gameObject.layer;
		if (layer == StageHandler.ENEMY_FLEA || layer == StageHandler.ENEMY_DEFAULT || layer == StageHandler.ENEMY_BALL || layer == StageHandler.ENEMY_BRICK)
		{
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
