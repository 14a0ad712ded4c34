/*
 * Drives one enemy that moves down its local up axis while swinging sideways on a sine wave around
 * its spawn x, and now and then turns invisible and intangible. Start caches the renderers and
 * collider, sets the sprite UVs, adds itself to EnemyGenerator.currentLiveEnemyCount and loads
 * tuning for its level. Update then moves through BORN, LIVE and DEAD. In LIVE, a dice roll every
 * enemyActionTTL seconds chooses between sprinting and invisibility. Damage comes from the
 * piercing-laser flag polled in Update or from trigger hits, and leaving the stage area also ends
 * it. DEAD fades the materials and, once they are transparent, undoes the live counts and destroys
 * the object.
 */
using UnityEngine;
using Boo.Lang;

[System.Serializable]
public class InfernalSpectre : MonoBehaviour
{
	[System.NonSerialized]
public static int LIVE = 1;
[System.NonSerialized]
public static int DEAD = 2;

/// <summary>
/// BORN has no initializer, so it is 0, distinct from NONE (-1), LIVE (1) and DEAD (2).
/// </summary>
[System.NonSerialized]
public static int BORN;

[System.NonSerialized]
public static int BECOME_INVISIBLE = 1;

/// <summary>
/// SPRINT_UP is 0 and BECOME_INVISIBLE is 1, so enemyAIState starts out sprinting.
/// </summary>
[System.NonSerialized]
public static int SPRINT_UP;

[System.NonSerialized]
public static float MAX_SPRINT_SPEED = 0.7f;

/// <summary>
/// Left at 0, so at any y above 0 the AI roll always yields SPRINT_UP, and invisibility can only be
/// chosen at or below y 0.
/// </summary>
[System.NonSerialized]
public static float MAX_Y_TO_BECOME_INVISIBLE;

[System.NonSerialized]
public static int NONE = -1;

[System.NonSerialized]
public static int HELIX_ROT_LX;

[System.NonSerialized]
public static int HELIX_ROT_RX = 1;

[System.NonSerialized]
public static int ENEMY_SCORE = 7;

[System.NonSerialized]
public static int ENEMY_DAMAGE = 7;

/// <summary>
/// 0 swings right first (defaultXPos + sine); any other value mirrors the swing to the left.
/// </summary>
public int sinDir;

/// <summary>
/// Selects a tuning block in Start; values other than 1 to 4 leave the tuning fields at their
/// defaults.
/// </summary>
public int level = 1;

private int life = NONE;

private int state = NONE;

private int enemyAIState = SPRINT_UP;

private float enemyAITimer;

/// <summary>
/// The first AI decision comes 0.5 s after spawning; later waits are re-rolled per action.
/// </summary>
private float enemyActionTTL = 0.5f;

/// <summary>
/// A phase that grows by 3 per second and is never reset; it feeds the sine swing and, clamped at
/// MAX_SPRINT_SPEED, the forward speed.
/// </summary>
private float acceleration;

private float speedFactor;

/// <summary>
/// Percent thresholds compared against a 1 to 100 roll.
/// </summary>
private int probToSprint;

private int probToBecomeInvisible;

private int helixAnimState = HELIX_ROT_RX;

private float helixRotAngle;

private float defaultXPos;

private float horizontalRange;

private float minInvisibleTime;

private float maxInvisibleTime;

/// <summary>
/// Holds the vulcanId of the last vulcan shot that hit, so repeated triggers from the same shot
/// deal damage once.
/// </summary>
private int lastVulcanId = NONE;

private Transform enemyTransform;

private SphereCollider enemyCollider;

public Color coreColor = Color.white;

public MeshFilter coreMeshFilter;

public Transform coreTransform;

private MeshRenderer coreRenderer;

public Color helixLxColor = Color.white;

public Color helixLxChargedColor = Color.white;

public MeshFilter helixLxMeshFilter;

public Transform helixLxTransform;

private MeshRenderer helixLxRenderer;

public Color helixRxColor = Color.white;

public Color helixRxChargedColor = Color.white;

public MeshFilter helixRxMeshFilter;

public Transform helixRxTransform;

private MeshRenderer helixRxRenderer;

public Transform fxEnemyInvisibilityPrefab;

public Transform fxEnemyExplodePrefab;

public Transform fxDamageHitPrefab;

public Transform textShieldDamagePrefab;

public void  Start (){
	enemyTransform = transform;
	// Assumes a SphereCollider on this object and MeshRenderers on the three child parts; any
	// other type makes the cast throw.
	enemyCollider = (SphereCollider) enemyTransform.collider;
	
	coreRenderer = (MeshRenderer) coreTransform.renderer;
	helixLxRenderer = (MeshRenderer) helixLxTransform.renderer;
	helixRxRenderer = (MeshRenderer) helixRxTransform.renderer;
	
	// MeshFilter.mesh gives each instance its own mesh copy, so the UV changes below do not touch
	// the shared asset.
	Mesh coreMesh = coreMeshFilter.mesh;
	Mesh helixLxMesh = helixLxMeshFilter.mesh;
	Mesh helixRxMesh = helixRxMeshFilter.mesh;
	coreMesh.uv = SpriteInfo.SPRITE_X2_FRAME_01;
	helixLxMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
	helixRxMesh.uv = SpriteInfo.SPRITE_X2_FRAME_02;
	
	// Matched by the decrement in the DEAD branch once the fade finishes.
	EnemyGenerator.currentLiveEnemyCount ++;
	
	// With level 1, a roll of 1 to 90 sprints and 91 to 100 goes invisible; higher levels shift
	// that split toward invisibility and narrow the swing.
	if (level == 1)
	{
		life = 10;
		speedFactor = 60f;
		horizontalRange = 75f;
		minInvisibleTime = 0.15f;
		maxInvisibleTime = 0.35f;
		probToSprint = 90;
		probToBecomeInvisible = 10;
	}
	else if (level == 2)
	{
		life = 10;
		speedFactor = 60f;
		horizontalRange = 75f;
		minInvisibleTime = 0.2f;
		maxInvisibleTime = 0.35f;
		probToSprint = 80;
		probToBecomeInvisible = 20;
	}
	else if (level == 3)
	{
		life = 10;
		speedFactor = 60f;
		horizontalRange = 40f;
		minInvisibleTime = 0.2f;
		maxInvisibleTime = 0.4f;
		probToSprint = 70;
		probToBecomeInvisible = 30;
	}
	else if (level == 4)
	{
		life = 10;
		speedFactor = 60f;
		horizontalRange = 35f;
		minInvisibleTime = 0.25f;
		maxInvisibleTime = 0.4f;
		probToSprint = 60;
		probToBecomeInvisible = 40;
	}
	
	// The swing is centred on the spawn x, captured once, so the sine offset never drifts.
	defaultXPos = enemyTransform.position.x;
	state = BORN;
}

public void  Update (){
	if(LoopHandler.gameInPause) return;

    float delta = Time.deltaTime;
	// Clamps a long frame to 1/16 s so movement and fades cannot jump.
	if(delta > 0.0625f)
		delta = 0.0625f;

	// BORN lasts exactly one frame; OnTriggerEnter ignores hits until LIVE.
	if (state == BORN) state = LIVE;
	else if (state == LIVE)
	{
		helixLxTransform.Rotate(0, 0, -delta*1000);
		helixRxTransform.Rotate(0, 0, delta*1000);
		// While the player's delta wave is active, the AI timer and all movement stop.
		if (!PlayerHandler.deltaWaveEnabled)
		{
			// Gerenciamento IA de movimentacao
			enemyAITimer += delta;
			if (enemyAITimer >= enemyActionTTL)
			{
				enemyAITimer = 0;
				
				var lastAIState = enemyAIState;
				// The int overload excludes its max, giving 1 to 100. Level 3 example: a roll of
				// 75 is above 70, so the enemy goes invisible if y is not above the threshold.
				var actionRoll = Random.Range(1, 101);
				var sprintProbTotal = probToSprint;
				var invisibleTotalProb = sprintProbTotal + probToBecomeInvisible;
				
				// && binds tighter than ||, so a position above MAX_Y_TO_BECOME_INVISIBLE forces
				// SPRINT_UP whatever the roll.
				if (actionRoll > 0 && actionRoll <= sprintProbTotal || enemyTransform.position.y > MAX_Y_TO_BECOME_INVISIBLE) enemyAIState = SPRINT_UP;
				else enemyAIState = BECOME_INVISIBLE;
				
				// SPRINT UP
				if (enemyAIState == SPRINT_UP)
				{
					// A sprint lasts 0.25 to 0.5 s before the next roll, and it re-enables
					// anything hidden by invisibility.
					enemyActionTTL = Random.Range(0.25f, 0.5f);
					
					coreRenderer.enabled = true;
					helixLxRenderer.enabled = true;
					helixRxRenderer.enabled = true;
					enemyCollider.enabled = true;
					
					// The effect spawns only on a state change, not on a repeated sprint, and is
					// parented so it follows the enemy.
					if (lastAIState != enemyAIState)
					{
						Vector3 fxInitPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);
						Transform fxInstance = (Transform) Instantiate(fxEnemyInvisibilityPrefab, fxInitPosition, fxEnemyInvisibilityPrefab.rotation);
						fxInstance.parent = enemyTransform;
					}
				}
				// INVISIBLE
				else if (enemyAIState == BECOME_INVISIBLE)
				{
					// Hiding every renderer and the collider also makes the enemy immune to
					// trigger hits for this period.
					enemyActionTTL = Random.Range(minInvisibleTime, maxInvisibleTime);
					
					coreRenderer.enabled = false;
					helixLxRenderer.enabled = false;
					helixRxRenderer.enabled = false;
					enemyCollider.enabled = false;
					
					if (lastAIState != enemyAIState)
					{
						Vector3 fxInitPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, enemyTransform.position.z);
						Transform fxInstance = (Transform) Instantiate(fxEnemyInvisibilityPrefab, fxInitPosition, fxEnemyInvisibilityPrefab.rotation);
						fxInstance.parent = enemyTransform;
					}
				}
			}
			
			float movSpeed;
			// Both AI states keep the enemy moving, so invisibility does not pause its path.
			if (enemyAIState == SPRINT_UP || enemyAIState == BECOME_INVISIBLE)
			{
				acceleration += delta * 3;
				
				// Direita
				if (sinDir == 0)
				{
					Vector3 newPosition = enemyTransform.position;
					// Example: defaultXPos 0, horizontalRange 75, acceleration π/2 gives x = 75.
					newPosition.x = defaultXPos + (Mathf.Sin(acceleration) * horizontalRange);
					enemyTransform.position = newPosition;
				}
				// Esquerda
				else
				{
					Vector3 newPosition = enemyTransform.position;
					newPosition.x = defaultXPos - (Mathf.Sin(acceleration) * horizontalRange);
					enemyTransform.position = newPosition;
				}
				
				// Speed ramps with the phase and clamps at 0.7 after about 0.23 s; at 60 fps with
				// speedFactor 60 that is 0.7 units per frame along -up.
				movSpeed = acceleration;
				if (movSpeed > MAX_SPRINT_SPEED) movSpeed = MAX_SPRINT_SPEED;
				enemyTransform.position -= enemyTransform.up * movSpeed * (delta * speedFactor);
			}
		}
		else
		{
			enemyTransform.position = enemyTransform.position;
		}
		// Fim IA de movimentacao
		
		// Piercing Laster damage, ignora o checagem de "colisao"
		if (PlayerHandler.piercingLaserTarget == enemyTransform && PlayerHandler.applyPiercingLaserDamage)
		{
			// Clearing the shared flag makes one laser pulse damage this enemy once.
			PlayerHandler.applyPiercingLaserDamage = false;
			life -= PlayerHandler.piercingLaserDamage;

			if (life > 0)
			{
				AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);
				
				Transform fxInstance = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
				fxInstance.parent = enemyTransform.parent;
				Destroy(fxInstance.gameObject, 4f);
			}
			else
			{
				AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);

				// A laser kill scores ENEMY_SCORE with no theta bonus and Vector3.zero as
				// position, unlike trigger kills.
				ScoreHandler.ComputeScore(ENEMY_SCORE, false, Vector3.zero);
				// Keeps the prefab's own z so the explosion draws at its configured depth.
				Vector3 fxInitPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
				Transform fxInstance = (Transform) Instantiate(fxEnemyExplodePrefab, fxInitPosition, fxEnemyExplodePrefab.rotation);
				fxInstance.parent = enemyTransform.parent;
				Destroy(fxInstance.gameObject, 4f);
				
				// Removing the collider and rigidbody stops further trigger events while the
				// corpse fades.
				Destroy(collider);
				Destroy(rigidbody);
				state = DEAD;
			}
		}
		
		// Leaving the ±AREA_X_LIMIT / ±AREA_Y_LIMIT box also starts the death fade, with no score
		// or effect.
		if (enemyTransform.position.y <= -StageHandler.AREA_Y_LIMIT ||
			enemyTransform.position.y >= StageHandler.AREA_Y_LIMIT ||
			enemyTransform.position.x >= StageHandler.AREA_X_LIMIT ||
			enemyTransform.position.x <= -StageHandler.AREA_X_LIMIT)
		{
			Destroy(collider);
			Destroy(rigidbody);
			state = DEAD;
		}
	}
	else if (state == DEAD)
	{
		// Alpha falls by 3 per second, so a fully opaque part fades in about a third of a second.
		coreColor.a -= delta * 3;
		helixLxColor.a -= delta * 3;
		helixRxColor.a -= delta * 3;
		
		float curAlpha;
		Color newColor; 
		curAlpha = coreColor.a;
		newColor = coreRenderer.material.color;
		newColor.a = curAlpha;
		coreRenderer.material.color = newColor;
		
		curAlpha = helixLxColor.a;
		newColor = helixLxRenderer.material.color;
		newColor.a = curAlpha;
		helixLxRenderer.material.color = newColor;
		
		curAlpha = helixRxColor.a;
		newColor = helixRxRenderer.material.color;
		newColor.a = curAlpha;
		helixRxRenderer.material.color = newColor;
		
		if (coreColor.a <= 0 && helixLxColor.a <= 0)
		{
			EnemyGenerator.currentLiveEnemyCount --;
			if (EnemyGenerator.currentLiveEnemyList != null)
			{
				EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_SPECTRE] -= 1;
				// Floors the per-type count at 0 in case it was already lower than this enemy
				// accounts for.
				if (EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_SPECTRE] < 0) EnemyGenerator.currentLiveEnemyList[EnemyGenerator.ENEMY_SPECTRE] = 0;
			}
			
			Destroy(gameObject);
		}
	}
}

public void OnTriggerEnter ( Collider other  ){
	if (state == LIVE)
	{
		var otherLayer = other.gameObject.layer;
		
		// && binds tighter than ||, so touching the player's body counts only while the delta wave
		// is on.
		if (otherLayer == StageHandler.PLAYER_VULCAN ||
			otherLayer == StageHandler.PLAYER_WEAPON ||
			otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
		{
			// Any hitter without ShootExtraData returns here and deals no damage.
			ShootExtraData otherShootData = (ShootExtraData) other.GetComponent(typeof(ShootExtraData));
			
			int damageValue = 0;
			if (otherShootData != null)
			{
				damageValue = otherShootData.damage;
				// A new vulcan id is recorded and damages; a repeat of the stored id returns
				// without damage.
				if (otherLayer == StageHandler.PLAYER_VULCAN && otherShootData.vulcanId != lastVulcanId)
					lastVulcanId = otherShootData.vulcanId;
				else if (otherLayer == StageHandler.PLAYER_VULCAN && otherShootData.vulcanId == lastVulcanId) return;
			}
			else
			{
				return;
			}
			
			life -= damageValue;

			if (life > 0)
			{
				AudioManager.PlaySoundFX(AudioManager.ENEMY_HIT);

				Transform fxInstance = (Transform) Instantiate(fxDamageHitPrefab, enemyTransform.position, fxDamageHitPrefab.rotation);
				fxInstance.parent = enemyTransform.parent;
				Destroy(fxInstance.gameObject, 4f);
			}
			else
			{
				AudioManager.PlaySoundFX(AudioManager.ENEMY_EXPLOSION);
				
				// A kill by the delta-wave body scores DELTA_WAVE_HIT_SCORE instead of
				// ENEMY_SCORE.
				if (otherLayer == StageHandler.PLAYER && PlayerHandler.deltaWaveEnabled)
					ScoreHandler.ComputeScore(PlayerHandler.DELTA_WAVE_HIT_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
				else
					ScoreHandler.ComputeScore(ENEMY_SCORE, PlayerHandler.thetaWaveEnabled, enemyTransform.position);
				
				Vector3 fxInitPosition = new Vector3(enemyTransform.position.x, enemyTransform.position.y, fxEnemyExplodePrefab.position.z);
				Transform fxInstance = (Transform) Instantiate(fxEnemyExplodePrefab, fxInitPosition, fxEnemyExplodePrefab.rotation);
				fxInstance.parent = enemyTransform.parent;
				Destroy(fxInstance.gameObject, 4f);
				
				Destroy(collider);
				Destroy(rigidbody);
				state = DEAD;
			}
		}
		else if (otherLayer == StageHandler.SHIELD_DEFENSE_LINE)
		{
			AudioManager.PlaySoundFX(AudioManager.BARRIER_HIT);

			// Reaching the defence line drains the shield floored at 0, and the enemy stays alive.
			PlayerHandler.shieldLife -= ENEMY_DAMAGE;
			if (PlayerHandler.shieldLife < 0) PlayerHandler.shieldLife = 0;
			
			Transform textShieldDamageInstance = (Transform) Instantiate(textShieldDamagePrefab, enemyTransform.position, textShieldDamagePrefab.rotation);
			textShieldDamageInstance.parent = enemyTransform.parent;
			TextMesh txtShield = (TextMesh) textShieldDamageInstance.GetComponent(typeof(TextMesh));
			// With ENEMY_DAMAGE 7 this reads "-7%".
			txtShield.text = "-" + ENEMY_DAMAGE + "%";
			
			ShieldDefenseLineHandler.DamageAnim();
		}
	}
}
}
