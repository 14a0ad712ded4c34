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
		shootColor = objectRenderer.material.GetColor("_TintColor");
		// A homing beam faces the player from its first frame.
		if (type == TYPE_1 && StageHandler.playerTransform != null)
		{
			Vector3 vector = StageHandler.playerTransform.position - objectTransform.position;
			vector.Normalize();
			float num = GameUtility.ComputeOrientedAngleFast(vector, -objectTransform.up);
			objectTransform.Rotate(0f, 0f, num);
		}
	}

	public virtual void Update()
	{
		// Keeps moving during a pause when the wave-up state is pending.
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
		{
			return;
		}
		var num4 = Time.deltaTime < 0.0625f ? Time.deltaTime : 0.0625f;
		if (type == TYPE_1)
		{
			convergeTimer = convergeTimer + num4;
			// Steering stops once convergeTTL has elapsed, so after that the beam flies straight.
			if (StageHandler.playerTransform != null && convergeTimer < convergeTTL)
			{
				Vector3 vector = StageHandler.playerTransform.position - objectTransform.position;
				vector.Normalize();
				float num = GameUtility.ComputeOrientedAngleFast(vector, -objectTransform.up);
				objectTransform.Rotate(0f, 0f, num);
			}
		}
		objectTransform.position = objectTransform.position - objectTransform.up * shootSpeed * num4;
		// Inside the play area nothing else happens; outside it the beam fades at 3 alpha per
		// second and is destroyed at 0.
		if (!(objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT) && !(objectTransform.position.y >= StageHandler.AREA_Y_LIMIT) && !(objectTransform.position.x >= StageHandler.AREA_X_LIMIT) && !(objectTransform.position.x <= -StageHandler.AREA_X_LIMIT))
		{
			return;
		}
		Color color = shootColor;
		float num2 = -num4 * 3f;
		color.a = color.a + num2;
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
