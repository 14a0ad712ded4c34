/*
 * Moves a projectile along its negative up axis at shootSpeed units per second. TYPE_1 beams turn
 * toward StageHandler.playerTransform at Start and keep turning each frame until convergeTTL
 * seconds have passed. TYPE_0 beams fly straight. Once past any area limit, the beam fades its
 * _TintColor alpha and destroys itself when the alpha reaches zero.
 */
using System;
using UnityEngine;

[Serializable]
public class PlasmaBeam : MonoBehaviour
{
	[NonSerialized]
	public static int TYPE_0;

	[NonSerialized]
	public static int TYPE_1 = 1;

	public int type;

	public float shootSpeed;

	/// <summary>
	/// Homing time in seconds for TYPE_1; StarImp sets it from its enemyShootFollowTTL.
	/// </summary>
	public float convergeTTL;

	private float convergeTimer;

	private Color shootColor;

	private Transform objectTransform;

	private Renderer objectRenderer;

	public PlasmaBeam()
		: base()
	{
		type = TYPE_0;
		shootSpeed = 80f;
		shootColor = Color.white;
	}

	public virtual void Start()
	{
		objectTransform = transform;
		objectRenderer = renderer;
		// The fade starts from the material's own tint alpha, not from white.
		shootColor = objectRenderer.material.GetColor("_TintColor");
		if (type == TYPE_1 && StageHandler.playerTransform != null)
		{
			Vector3 dir = StageHandler.playerTransform.position - objectTransform.position;
			dir.Normalize();
			float angle = GameUtility.ComputeOrientedAngleFast(dir, -objectTransform.up);
			objectTransform.Rotate(0f, 0f, angle);
		}
	}

	public virtual void Update()
	{
		// The beam keeps moving during a pause while LoopHandler.needWaveUpState is set.
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
		{
			return;
		}
		var dt = Time.deltaTime < 0.0625f ? Time.deltaTime : 0.0625f;
		if (type == TYPE_1)
		{
			convergeTimer = convergeTimer + dt;
			if (StageHandler.playerTransform != null && convergeTimer < convergeTTL)
			{
				Vector3 dir = StageHandler.playerTransform.position - objectTransform.position;
				dir.Normalize();
				float angle = GameUtility.ComputeOrientedAngleFast(dir, -objectTransform.up);
				objectTransform.Rotate(0f, 0f, angle);
			}
		}
		// Example: at 80 units/s and the 0.0625 s cap, a beam moves 5 units in one frame.
		objectTransform.position = objectTransform.position - objectTransform.up * shootSpeed * dt;
		// Inside all four limits, there is no fade this frame.
		if (!(objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT) && !(objectTransform.position.y >= StageHandler.AREA_Y_LIMIT) && !(objectTransform.position.x >= StageHandler.AREA_X_LIMIT) && !(objectTransform.position.x <= -StageHandler.AREA_X_LIMIT))
		{
			return;
		}
		Color color = shootColor;
		// Out of bounds, alpha drops 3 per second while the beam keeps moving, so a full alpha is
		// gone in about 0.33 s.
		color.a = color.a - dt * 3f;
		shootColor = color;
		objectRenderer.material.SetColor("_TintColor", shootColor);
		if (!(shootColor.a > 0f))
		{
			Destroy(gameObject);
		}
	}

	public virtual void Main()
	{
	}
}
