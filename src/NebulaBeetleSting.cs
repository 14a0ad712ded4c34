/*
 * A one-hit enemy that reacts to the piercing laser in Update and to trigger contacts in
 * OnTriggerEnter. A vulcan contact only plays a nullify sound and effect. A player weapon, or the
 * player body while PlayerHandler.deltaWaveEnabled is set, scores, spawns an explosion and sets
 * needDestroy. From then on Update fades the material alpha and shrinks the child trail, and
 * destroys the object once both reach zero.
 */
using System;
using UnityEngine;

[Serializable]
public class NebulaBeetleSting : MonoBehaviour
{
	[NonSerialized]
	public static int ENEMY_SCORE = 1;

	/// <summary>
	/// Set by either kill path; once true, every unpaused Update advances the fade.
	/// </summary>
	private bool needDestroy;

	/// <summary>
	/// Drives the fade. It starts white, so the alpha falls from 1, and only its alpha is copied to
	/// the material.
	/// </summary>
	private Color stingColor;

	private Transform enemyTransform;

	private MeshRenderer enemyRenderer;

	private TrailRenderer enemyTrailRenderer;

	public Transform fxEnemyExplodePrefab;

	public Transform fxNullifyHitPrefab;

	public NebulaBeetleSting()
		: base()
	{
		stingColor = Color.white;
	}

	public virtual void Start()
	{
		enemyTransform = transform;
		enemyRenderer = (MeshRenderer)renderer;
	}

	public virtual void Update()
	{
		if (LoopHandler.gameInPause)
		{
			return;
		}
		// The frame time is capped at 0.0625 s, so one long frame cannot jump the fade far ahead.
		float dt = (!(0.0625f < Time.deltaTime)) ? Time.deltaTime : 0.0625f;
		if (PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage)
		{
			AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
			PlayerHandler.applyPiercingLaserDamage = false;
			ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
			Transform fxTransform = (Transform)Instantiate(fxEnemyExplodePrefab, new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z), fxEnemyExplodePrefab.rotation);
			fxTransform.parent = enemyTransform.parent;
			Destroy(fxTransform.gameObject, 4f);
			needDestroy = true;
			// Removing the collider and rigidbody stops further trigger contacts while the fade
			// runs.
			Destroy(collider);
			Destroy(rigidbody);
		}
		if (needDestroy) {
			if (enemyTrailRenderer == null)
			{
				// Looked up on the first fading frame only.
				enemyTrailRenderer = (TrailRenderer)enemyTransform.GetComponentInChildren(typeof(TrailRenderer));
			}
			Color color = stingColor;
			// At 3 per second, an alpha of 1 reaches 0 in about 0.33 s.
			color.a = color.a - dt * 3;
			stingColor = color;
			Material material = enemyRenderer.material;
			Color materialColor = material.color;
			materialColor.a = stingColor.a;
			material.color = materialColor;
			enemyTrailRenderer.time = enemyTrailRenderer.time - dt;
			// Both must be finished, so the object lives until the slower of the alpha fade and
			// the trail shrink ends.
			if (stingColor.a <= 0f && enemyTrailRenderer.time <= 0f)
			{
				Destroy(gameObject);
			}
		}
	}

	public virtual void OnTriggerEnter(Collider other)
	{
		int layer = other.gameObject.layer;
		if (layer == StageHandler.PLAYER_VULCAN)
		{
			AudioManager.PlaySoundFX(AudioManager.ENEMY_NULLIFY);
			Transform fxTransform = (Transform)Instantiate(fxNullifyHitPrefab, enemyTransform.position, fxNullifyHitPrefab.rotation);
			fxTransform.parent = enemyTransform.parent;
			Destroy(fxTransform.gameObject, 4f);
		}
		else if (layer == StageHandler.PLAYER_WEAPON || layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
		{
			// The same delta-wave test below picks which score to add.
			AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
			if (layer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
			{
				ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
			}
			else
			{
				ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
			}
			Transform fxTransform = (Transform)Instantiate(fxEnemyExplodePrefab, new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z), fxEnemyExplodePrefab.rotation);
			fxTransform.parent = enemyTransform.parent;
			Destroy(fxTransform.gameObject, 4f);
			needDestroy = true;
			Destroy(collider);
			Destroy(rigidbody);
		}
	}

	public virtual void Main()
	{
	}
}
