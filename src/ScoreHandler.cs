/*
 * Keeps the run's score totals and the running hit combo in static fields, and animates one combo
 * label for them. Each ComputeScore call adds points, multiplied by the running hit count when a
 * combo is requested, and pops the label to 1.5 times its start scale at the given position.
 * Update then closes combos after a quiet window, records them, and shrinks and fades the label
 * until it hides. Awake must run before any static method, because they all use the label
 * transform and renderer it caches.
 */
using UnityEngine;
using System;
using Boo.Lang;
using UnityScript.Lang;
using Extensions = UnityScript.Lang.Extensions;

[Serializable]
public class ScoreHandler : MonoBehaviour
{
	[NonSerialized]
	public static int SCALE_DOWN = 1;

	[NonSerialized]
	public static int FADE = 2;

	[NonSerialized]
	public static int IDLE = 3;

	[NonSerialized]
	public static float START_X_SCALE = 1f;

	[NonSerialized]
	public static float START_Y_SCALE = 1f;

	[NonSerialized]
	public static float END_X_SCALE = START_X_SCALE * 1.5f;

	[NonSerialized]
	public static float END_Y_SCALE = START_Y_SCALE * 1.5f;

	[NonSerialized]
	public static int textComboState = IDLE;

	[NonSerialized]
	public static float comboTimer;

	[NonSerialized]
	public static float HIT_MIN_TIME = 0.75f;

	[NonSerialized]
	public static int currentHitComboCount;

	[NonSerialized]
	public static int lastHitComboCount;

	[NonSerialized]
	public static float currentScore;

	[NonSerialized]
	public static float lastScore;

	[NonSerialized]
	public static int maxComboCount;

	[NonSerialized]
	public static int maxHitComboCount;

	[NonSerialized]
	public static int enemyDestroyedCount;

	[NonSerialized]
	public static bool showComboStat;

	public TextMesh textCombo;

	[NonSerialized]
	public static Transform textComboTransform;

	[NonSerialized]
	public static MeshRenderer textComboRenderer;

	[NonSerialized]
	private static Vector3 tmpVector = new Vector3(0f, 0f, 1f);

	/// <summary>
	/// Stores the label's transform and renderer in statics so the static ComputeScore and the
	/// reset methods can reach them without an instance.
	/// </summary>
	public virtual void Awake()
	{
		textComboTransform = textCombo.transform;
		textComboRenderer = (MeshRenderer)textCombo.renderer;
	}

	/// <summary>
	/// Returns the combo and label to a fresh state at scale 1 with text x0. It leaves the score
	/// totals alone; Clear resets those.
	/// </summary>
	public virtual void Init()
	{
		enabled = true;
		comboTimer = 0f;
		currentHitComboCount = (lastHitComboCount = 0);
		showComboStat = false;
		textComboState = IDLE;
		tmpVector = new Vector3(0f, 0f, 1f);
		textCombo.text = "x0";
		textComboTransform.localScale = new Vector3(START_X_SCALE, START_Y_SCALE, 1f);
	}

	public virtual void Update()
	{
		if (LoopHandler.gameInPause)
		{
			return;
		}
		// A frame longer than 1/16 second counts as 1/16, so a stall cannot skip the combo window
		// or jump the animation.
		float deltaTime = Time.deltaTime;
		if (deltaTime > 0.0625f)
		{
			deltaTime = 0.0625f;
		}
		if (currentHitComboCount >= 1)
		{
			comboTimer += deltaTime;
			if (currentHitComboCount != lastHitComboCount)
			{
				textCombo.text = "x" + currentHitComboCount;
				lastHitComboCount = currentHitComboCount;
			}
			// Once comboTimer reaches 0.75 s without a reset, the combo is closed. For example, a
			// run of 4 hits adds 1 to maxComboCount and raises maxHitComboCount to 4 if it was
			// lower.
			if (comboTimer >= HIT_MIN_TIME && currentHitComboCount > 0)
			{
				if (currentHitComboCount > 1)
				{
					maxComboCount++;
				}
				if (currentHitComboCount > maxHitComboCount)
				{
					maxHitComboCount = currentHitComboCount;
				}
				comboTimer = 0f;
				currentHitComboCount = (lastHitComboCount = 0);
			}
		}
		if (showComboStat)
		{
			// The label shrinks by deltaTime per second on both axes, so from 1.5 it reaches the
			// start scale after 0.5 s. It is clamped there and moves on to FADE.
			if (textComboState == SCALE_DOWN)
			{
				tmpVector.x = (tmpVector.y = deltaTime);
				textComboTransform.localScale -= new Vector3(tmpVector.x, tmpVector.y, 0f);
				if (textComboTransform.localScale.x < START_X_SCALE)
				{
					Vector3 vector = textComboTransform.localScale;
					vector.x = START_X_SCALE;
					textComboTransform.localScale = vector;
				}
				if (textComboTransform.localScale.y < START_Y_SCALE)
				{
					Vector3 vector2 = textComboTransform.localScale;
					vector2.y = START_Y_SCALE;
					textComboTransform.localScale = vector2;
				}
				if (textComboTransform.localScale.x == START_X_SCALE && textComboTransform.localScale.y == START_Y_SCALE)
				{
					textComboState = FADE;
				}
			}
			else if (textComboState == FADE)
			{
				// The label keeps shrinking at the same rate while alpha drops 1.25 per second.
				// From scale 1 it is fully transparent after 0.8 s and reaches zero scale after 1
				// s, when it is hidden and the state returns to IDLE.
				tmpVector.x = (tmpVector.y = deltaTime);
				textComboTransform.localScale -= new Vector3(tmpVector.x, tmpVector.y, 0f);
				Color color = textComboRenderer.material.color;
				color.a = textComboRenderer.material.color.a - deltaTime * 1.25f;
				textComboRenderer.material.color = color;
				if (textComboTransform.localScale.x < 0f)
				{
					Vector3 vector3 = textComboTransform.localScale;
					vector3.x = 0f;
					textComboTransform.localScale = vector3;
				}
				if (textComboTransform.localScale.y < 0f)
				{
					Vector3 vector4 = textComboTransform.localScale;
					vector4.y = 0f;
					textComboTransform.localScale = vector4;
				}
				if (textComboTransform.localScale.x == 0f && textComboTransform.localScale.y == 0f)
				{
					showComboStat = false;
					textComboState = IDLE;
					textComboTransform.gameObject.active = false;
					tmpVector.x = (tmpVector.y = 0f);
				}
			}
		}
		else if (!PlayerHandler.thetaWaveEnabled)
		{
			// With no label showing and no theta wave active, the hit count is zeroed every frame
			// without being recorded in the max counters.
			currentHitComboCount = (lastHitComboCount = 0);
		}
	}

	/// <summary>
	/// A soft clear only zeroes the score and statistics. A hard clear also disables this
	/// component's Update and hides the label.
	/// </summary>
	public virtual void Clear(bool soft)
	{
		if (!soft)
		{
			enabled = false;
			textComboTransform.gameObject.active = false;
		}
		currentScore = (lastScore = 0f);
		maxComboCount = (maxHitComboCount = (enemyDestroyedCount = 0));
	}

	/// <summary>
	/// The third hit in a chain with score 10 adds 30. The label and comboTimer restart only while
	/// the loop is in its play and update states, so hits outside them grow the count without
	/// reopening the window. Every call counts one destroyed enemy.
	/// </summary>
	public static void ComputeScore(int score, bool generateCombo, Vector3 newPos)
	{
		if (generateCombo)
		{
			currentHitComboCount++;
			int comboScore = score * currentHitComboCount;
			lastScore = currentScore;
			currentScore += comboScore;
			if (LoopHandler.loopMainState == LoopHandler.PLAY_STATE && LoopHandler.loopSubState == LoopHandler.UPDATE_STATE)
			{
				comboTimer = 0f;
				showComboStat = true;
				textComboState = SCALE_DOWN;
				textComboTransform.gameObject.active = true;
				Vector3 vector = textComboTransform.localScale;
				vector.x = END_X_SCALE;
				textComboTransform.localScale = vector;
				Vector3 vector2 = textComboTransform.localScale;
				vector2.y = END_Y_SCALE;
				textComboTransform.localScale = vector2;
				Color color = textComboRenderer.material.color;
				color.a = 1f;
				textComboRenderer.material.color = color;
				tmpVector.x = (tmpVector.y = 0f);
				textComboTransform.position = newPos;
			}
		}
		else
		{
			lastScore = currentScore;
			currentScore += score;
		}
		enemyDestroyedCount++;
	}

	/// <summary>
	/// Records the running combo in the max counters, drops it, and sends the label into FADE from
	/// whatever scale it has.
	/// </summary>
	public static void FlushComboStats()
	{
		if (currentHitComboCount > 0)
		{
			if (currentHitComboCount > 1)
			{
				maxComboCount++;
			}
			if (currentHitComboCount > maxHitComboCount)
			{
				maxHitComboCount = currentHitComboCount;
			}
		}
		comboTimer = 0f;
		currentHitComboCount = (lastHitComboCount = 0);
		textComboState = FADE;
	}

	/// <summary>
	/// Applies the same bookkeeping as FlushComboStats, ending in FADE.
	/// </summary>
	public static void ResetCurrentHitsCombo()
	{
		if (currentHitComboCount > 0)
		{
			if (currentHitComboCount > 1)
			{
				maxComboCount++;
			}
			if (currentHitComboCount > maxHitComboCount)
			{
				maxHitComboCount = currentHitComboCount;
			}
		}
		comboTimer = 0f;
		currentHitComboCount = (lastHitComboCount = 0);
		textComboState = FADE;
	}
}
