/*
 * Flashes a line's tint when DamageAnim is called: green and blue are pulled down to zero and back
 * to one three times, leaving red, and then the animation stops until the next call. The animation
 * state and flash counter are static and shared by every instance, while each instance keeps its
 * own color.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
public class ShieldDefenseLineHandler : MonoBehaviour
{
	[NonSerialized]
	public static int NONE = -1;

	[NonSerialized]
	public static int DAMAGE_ANIM;

	[NonSerialized]
	public static int FLASH_UP;

	[NonSerialized]
	public static int FLASH_DW = 1;

	[NonSerialized]
	public static int animState = NONE;

	[NonSerialized]
	public static int animSubState = NONE;

	[NonSerialized]
	private static int flashCount;

	public Color lineColor;

	private Transform lineTransform;

	private MeshRenderer lineRenderer;

	public ShieldDefenseLineHandler()
	{
		lineColor = Color.white;
	}

	public virtual void Awake()
	{
		lineTransform = transform;
		lineRenderer = (MeshRenderer)renderer;
	}

	public virtual void Start()
	{
		animState = NONE;
		animSubState = NONE;
		flashCount = 0;
	}

	public virtual void Update()
	{
		if (!LoopHandler.gameInPause || LoopHandler.needWaveUpState)
		{
			float deltaTime = Time.deltaTime;
			if (deltaTime > 0.0625f)
			{
				deltaTime = 0.0625f;
			}
			if (animState == DAMAGE_ANIM)
			{
				if (flashCount >= 3)
				{
					animState = NONE;
				}
				else if (animSubState == FLASH_UP)
				{
					// Green and blue move 8 per second, so each half-flash takes about 0.125 s and
					// the three flashes about 0.75 s.
					lineColor -= new Color(0f, deltaTime * 8f, deltaTime * 8f, 0f);
					if (lineColor.g <= 0f)
					{
						animSubState = FLASH_DW;
					}
					lineRenderer.material.SetColor("_TintColor", lineColor);
				}
				else if (animSubState == FLASH_DW)
				{
					lineColor += new Color(0f, deltaTime * 8f, deltaTime * 8f, 0f);
					if (lineColor.g >= 1f)
					{
						animSubState = FLASH_UP;
						flashCount++;
					}
					lineRenderer.material.SetColor("_TintColor", lineColor);
				}
			}
		}
	}

	/// <summary>
	/// A call made while a flash is running is ignored rather than restarting it.
	/// </summary>
	public static void DamageAnim()
	{
		if (animState == NONE)
		{
			animState = DAMAGE_ANIM;
			animSubState = FLASH_UP;
			flashCount = 0;
		}
	}
}
