/*
 * Runs one play session of a wave-based stage. Init sets the wave counters, rebuilds the
 * infinity-mode wave pools and shows the background. Update then moves a state machine from
 * INITIALIZING through WAITING to UPDATING, where a wave ends once the enemy and bonus generators
 * report nothing left, and the next wave is handed to the wave configurator. Wave numbers are
 * folded into a 1 to 10 value that drives background scroll speeds and rank limits, and progress
 * is kept in public statics. SaveData writes unlocks and ranks to PlayerPrefs and posts scores,
 * Clear sets CLEARING, and ClearFinal tears down spawned objects, textures and the camera pose.
 */
using System;

[Serializable]
public class StageHandler : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Collaborators assigned in the inspector. Update calls their Init, WaveUp and Clear methods
	/// when the stage state changes, so each must be set before the first in-game frame.
	/// </summary>
	public StartGameTextHandler startGameTextScript;
	
	public WaveUpTextHandler waveUpTextScript;
	
	public WaveConfigurator waveConfigScript;
	
	public EnemyGenerator enemyGeneratorScript;
	
	public BonusGenerator bonusGeneratorScript;
	
	public ScoreHandler scoreScript;
	
	/// <summary>
	/// Passed to PlayerHandler every time a player is spawned, both in LoadInGameAssets and in
	/// RecreatePlayer.
	/// </summary>
	public UnityEngine.TextMesh textShieldLife;
	
	/// <summary>
	/// Main camera transform, cached in Awake. It is moved to the in-game pose on INITIALIZING and
	/// back to the menu pose in ClearFinal.
	/// </summary>
	private UnityEngine.Transform cameraTransform;

	/// <summary>
	/// This component's own transform. Every spawned player, shield line and omega wave is parented
	/// to it, which lets ClearFinal destroy them all by walking its children.
	/// </summary>
	private UnityEngine.Transform objectTransform;
	
	/// <summary>
	/// Background layers. Their textures are loaded in LoadInGameAssets, scrolled by
	/// UpdateBgAnimations and tinted by the color fade in Update. ClearFinal switches them off.
	/// </summary>
	public UnityEngine.MeshRenderer bgAreaBorderRenderer;
	
	public UnityEngine.MeshRenderer bgElectricCircuitRenderer;
	
	public UnityEngine.MeshRenderer bgVortexCylinderRenderer;
	
	public UnityEngine.MeshRenderer bgNebulaPlaneRenderer;
	
	public UnityEngine.MeshRenderer bgStaticUniverseRenderer;
	
	/// <summary>
	/// Wave script on the nebula plane, fetched in Awake. It is enabled on INITIALIZING and
	/// disabled on CLEARING.
	/// </summary>
	private SinusCurveModifier bgNebulaPlaneScript;
	
	/// <summary>
	/// The player and the shield line spawn at their prefab's own position and rotation. The omega
	/// wave instead spawns at the live player's position.
	/// </summary>
	public UnityEngine.Transform playerPrefab;
	
	public UnityEngine.Transform shieldDefenseLinePrefab;
	
	public UnityEngine.Transform omegaWavePrefab;

	/// <summary>
	/// Values of stageState: NONE (-1) means idle, then INITIALIZING (0), WAITING (1), UPDATING (2)
	/// and CLEARING (3). INITIALIZING shares the value 0 with STAGE_STANDARD_MODE, but the two are
	/// only ever compared against different fields.
	/// </summary>
	[NonSerialized]
	public static int INITIALIZING = 0;
	
	/// <summary>
	/// Values of stageMode: STAGE_STANDARD_MODE (0), STAGE_INFINITY_MODE (1), or NONE after a full
	/// Clear.
	/// </summary>
	[NonSerialized]
	public static int STAGE_STANDARD_MODE = 0;
	
	/// <summary>
	/// Damage taken in the current span of waves. UpdateStageStats adds it to
	/// stageTotalDamageSuffered, SaveData with mode 0 subtracts it back out, and SaveData with any
	/// other mode resets it to zero.
	/// </summary>
	[NonSerialized]
	public static int stageCurrentDamageSuffered = 0;
	
	[NonSerialized]
	public static int stageTotalDamageSuffered = 0;
	
	/// <summary>
	/// Running sum of ScoreHandler.currentScore across calls to UpdateStageStats. SaveData posts it
	/// to a leaderboard.
	/// </summary>
	[NonSerialized]
	public static int stageTotalScore = 0;
	
	[NonSerialized]
	public static int PLAYER = 8;
	
	[NonSerialized]
	public static int PLAYER_VULCAN = 9;
	
	[NonSerialized]
	public static int PLAYER_WEAPON = 10;
	
	[NonSerialized]
	public static int ENEMY_DEFAULT = 11;
	
	[NonSerialized]
	public static int ENEMY_FLEA = 12;
	
	[NonSerialized]
	public static int ENEMY_BRICK = 13;
	
	[NonSerialized]
	public static int BG_PLANE = 14;
	
	[NonSerialized]
	public static int SHIELD_DEFENSE_LINE = 15;
	
	[NonSerialized]
	public static int ENEMY_BALL = 16;
	
	[NonSerialized]
	public static int ENEMY_SHOOT = 17;
	
	[NonSerialized]
	public static int BONUS_VULCAN_UP = 18;
	
	[NonSerialized]
	public static int BONUS_SHIELD_UP = 19;
	
	[NonSerialized]
	public static int BONUS_POINTS_UP = 20;
	
	[NonSerialized]
	public static int BONUS_SONIC_BOOM = 21;
	
	[NonSerialized]
	public static int BONUS_NUCLEAR_BLAST = 22;
	
	[NonSerialized]
	public static int BONUS_SEEKER_MISSLE = 23;
	
	[NonSerialized]
	public static int BONUS_PIERCING_LASER = 24;
	
	[NonSerialized]
	public static int BONUS_ELECTRIC_RADIANCE = 25;
	
	[NonSerialized]
	public static int SEEKER_SEARCH = 26;
	
	[NonSerialized]
	public static int BONUS_OMEGA_WAVE = 27;
	
	[NonSerialized]
	public static int BONUS_THETA_WAVE = 28;
	
	[NonSerialized]
	public static int BONUS_DELTA_WAVE = 29;
	
	[NonSerialized]
	public static int BONUS_DRONE_UP = 30;
	
	[NonSerialized]
	public static int DRONE = 31;
	
	[NonSerialized]
	public static string ENEMY_BORN = "ENEMY_BORN";
	
	[NonSerialized]
	public static string DRONE_VULCAN = "DRONE_VULCAN";
	
	[NonSerialized]
	public static string OMEGA_WAVE = "OMEGA_WAVE";
	
	/// <summary>
	/// Shared sentinel -1. It marks an unset wave, rank, state or mode, and also a used slot in the
	/// infinity wave pools.
	/// </summary>
	[NonSerialized]
	public static int NONE = -1;
	
	[NonSerialized]
	public static int WAITING = 1;
	
	[NonSerialized]
	public static int UPDATING = 2;
	
	[NonSerialized]
	public static int CLEARING = 3;
	
	/// <summary>
	/// Camera z for the menu pose, used by ClearFinal, and for the in-game pose, used by Update on
	/// INITIALIZING.
	/// </summary>
	[NonSerialized]
	public static float CAM_MENU_Z_POS = 5f;
	
	[NonSerialized]
	public static float CAM_INGAME_Z_POS = -10f;
	
	[NonSerialized]
	public static float STAGE_Z_POS = -85f;
	
	[NonSerialized]
	public static float AREA_X_LIMIT = 95f;
	
	[NonSerialized]
	public static float AREA_Y_LIMIT = 95f;
	
	[NonSerialized]
	public static float AREA_MAX_Y_HIT_LIMIT = 50f;
	
	[NonSerialized]
	public static float PLAYER_DEFAULT_Y_POS = -75f;
	
	/// <summary>
	/// Seconds the vortex cylinder stays at its full alpha of 0.235 before Update starts fading it
	/// out.
	/// </summary>
	[NonSerialized]
	public static float VORTEX_FX_TTL = 7f;
	
	[NonSerialized]
	public static int STAGE_INFINITY_MODE = 1;

	/// <summary>
	/// Starts at NONE, which matches no branch in Update, so nothing happens until Init sets
	/// INITIALIZING.
	/// </summary>
	[NonSerialized]
	public static int stageState = NONE;
	
	/// <summary>
	/// 1-based wave number. It is incremented as soon as a wave is cleared, so after finishing wave
	/// 10 it reads 11; SaveData, IsStageFinalWave and UpdateStageStats therefore subtract one.
	/// </summary>
	[NonSerialized]
	public static int currentWave = NONE;
	
	[NonSerialized]
	public static int lastWave = NONE;
	
	/// <summary>
	/// currentWave folded into 1 to 10 within each block of ten: 23 becomes 3 and 20 becomes 10.
	/// UpdateBgAnimations uses it in standard mode.
	/// </summary>
	[NonSerialized]
	public static int normalizedWave = NONE;
	
	/// <summary>
	/// Loaded from PlayerPrefs by Clear, defaulting to 1 when nothing is stored. It holds -1 until
	/// then.
	/// </summary>
	[NonSerialized]
	public static int playerContinueCount = -1;
	
	[NonSerialized]
	public static int stageMode = NONE;
	
	/// <summary>
	/// First wave of the selected stage. The values 1, 11, 21, 31 and 41 select the stage unlocks,
	/// the leaderboard and the rank offset.
	/// </summary>
	[NonSerialized]
	public static int stageStartWave = 1;
	
	/// <summary>
	/// Set by UpdateStageStats to 1 (letter A) up to 6 (letter F), otherwise NONE. Lower is better
	/// when SaveData compares it with stored ranks.
	/// </summary>
	[NonSerialized]
	public static int stageTotalRank = NONE;
	
	private float waveUpTimer;
	
	/// <summary>
	/// -1 means the vortex is fading in or hidden. A value of 0 or more counts the seconds spent at
	/// full alpha.
	/// </summary>
	private float vortexFxTimer = -1;
	
	/// <summary>
	/// Palette of nine background tints, built in Awake and sampled by GetRandomColor.
	/// </summary>
	private UnityEngine.Color[] colors;
	
	/// <summary>
	/// Lerp parameter of the background color fade. It grows by 0.2 per second, so one fade takes
	/// about five seconds.
	/// </summary>
	private float changeColorTimer;
	
	/// <summary>
	/// Set whenever a new target tint is picked, and cleared once the fade reaches that target.
	/// </summary>
	private bool needBGColorChange;
	
	/// <summary>
	/// Wave id drawn from the pools in infinity mode and passed to WaveConfigurator.WaveUp.
	/// infinityLastWave keeps the previous id so the final pool never plays the same wave twice in
	/// a row.
	/// </summary>
	private int infinityCurrentWave = NONE;
	
	private int infinityLastWave = NONE;
	
	/// <summary>
	/// Pool for the next infinity wave: values 1 to 8 select infinityWavesListV4 through V11, and 9
	/// selects infinityWavesListFinal, which is drawn from with replacement.
	/// </summary>
	private int infinityWaveBlock = 1;
	
	private int[] infinityWavesListV3;
	
	/// <summary>
	/// Pools of wave ids for infinity mode, rebuilt by Init. A taken entry is overwritten with NONE
	/// so it cannot be drawn again in the same session.
	/// </summary>
	private int[] infinityWavesListV4;
	
	private int[] infinityWavesListV5;
	
	private int[] infinityWavesListV6;
	
	private int[] infinityWavesListV7;
	
	private int[] infinityWavesListV8;
	
	private int[] infinityWavesListV9;
	
	private int[] infinityWavesListV10;
	
	private int[] infinityWavesListV11;
	
	private int[] infinityWavesListFinal;
	
	/// <summary>
	/// Background tints. Current is where a fade starts, New is its target, and Last keeps the
	/// previous Current. The nebula's target alpha is later drawn between 0.3 and 0.5.
	/// </summary>
	public UnityEngine.Color staticUniverseCurrentColor = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 1f);
	
	public UnityEngine.Color staticUniverseLastColor;
	
	public UnityEngine.Color staticUniverseNewColor;
	
	public UnityEngine.Color nebulaPlaneCurrentColor = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 0.3f);
	
	public UnityEngine.Color nebulaPlaneLastColor;
	
	public UnityEngine.Color nebulaPlaneNewColor;
	
	/// <summary>
	/// Static so other classes can reach the live player. LoadInGameAssets and RecreatePlayer
	/// replace it each time they spawn one.
	/// </summary>
	[NonSerialized]
	public static UnityEngine.Transform playerTransform;
	
	/// <summary>
	/// Field initializers have already set the current tints, so copying them makes Last and New
	/// equal to Current. No fade is pending before the first random pick.
	/// </summary>
	public StageHandler()
	{
		staticUniverseLastColor = staticUniverseCurrentColor;
		staticUniverseNewColor = staticUniverseCurrentColor;
		nebulaPlaneLastColor = nebulaPlaneCurrentColor;
		nebulaPlaneNewColor = nebulaPlaneCurrentColor;
	}
	
	/// <summary>
	/// Caches the transforms and the nebula's wave script, builds the palette and scales the
	/// backgrounds for the screen. This needs Camera.main to exist and bgNebulaPlaneRenderer to
	/// carry a SinusCurveModifier.
	/// </summary>
	public virtual void Awake()
	{
		objectTransform = transform;
		cameraTransform = UnityEngine.Camera.main.transform;
		bgNebulaPlaneScript = (SinusCurveModifier)bgNebulaPlaneRenderer.GetComponent(typeof(SinusCurveModifier));
		colors = new UnityEngine.Color[9];
		colors[0] = new UnityEngine.Color(0.6f, 0f, 0f, 1f);
		colors[1] = new UnityEngine.Color(0f, 0.6f, 0f, 1f);
		colors[2] = new UnityEngine.Color(0.1f, 0.1f, 0.6f, 1f);
		colors[3] = new UnityEngine.Color(0.7f, 0.7f, 0f, 1f);
		colors[4] = new UnityEngine.Color(0f, 0.7f, 0.7f, 1f);
		colors[5] = new UnityEngine.Color(0.7f, 0f, 0.7f, 1f);
		colors[6] = new UnityEngine.Color(1f, 0.5f, 0.5f, 1f);
		colors[7] = new UnityEngine.Color(1f, 0.5f, 0f, 1f);
		colors[8] = new UnityEngine.Color(0f, 0.9f, 0.6f, 1f);
		AdjustToCurrentScreen();
	}
	
	/// <summary>
	/// Scales the universe sphere and the nebula plane by ratio_ratio, the actual width-to-height
	/// ratio divided by the ratio the device is classed as. For the 3:2 and 4:3 classes the scale
	/// never drops below its base; other classes scale either way, and an unlisted class leaves
	/// both scales untouched. Example: ratio_ratio 1.1 on a 3:2 device gives a universe scale of
	/// 11220 and a nebula scale of 42.35, while 0.9 keeps 10200 and 38.5.
	/// </summary>
	public virtual void AdjustToCurrentScreen()
	{
		float current_xy_ratio = LoopHandler.xWidth / LoopHandler.yHeight;
		float ratio_ratio = current_xy_ratio / LoopHandler.deviceScreenAR;
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_3_2)
		{
			// Comparing 10200 * ratio_ratio with 10200 is the same test as ratio_ratio >= 1.
			if (10200 * ratio_ratio >= 10200f)
			{
				bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(10200 * ratio_ratio, 10200 * ratio_ratio, 10200 * ratio_ratio);
				bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(38.5f * ratio_ratio, 38.5f * ratio_ratio, 38.5f * ratio_ratio);
			}
			else
			{
				bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(10200, 10200, 10200);
				bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(38.5f, 38.5f, 38.5f);
			}
		}
		else
		{
			if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_4_3)
			{
				if (9700 * ratio_ratio >= 9700f)
				{
					bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(9700 * ratio_ratio, 9700 * ratio_ratio, 9700 * ratio_ratio);
					bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(35 * ratio_ratio, 35 * ratio_ratio, 35 * ratio_ratio);
				}
				else
				{
					bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(9700, 9700, 9700);
					bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(35, 35, 35);
				}
			}
			else
			{
				if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_5_3)
				{
					bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(10715 * ratio_ratio, 10715 * ratio_ratio, 10715 * ratio_ratio);
					bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(42.5f * ratio_ratio, 42.5f * ratio_ratio, 42.5f * ratio_ratio);
				}
				else
				{
					if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_5_3_B)
					{
						bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(10970 * ratio_ratio, 10970 * ratio_ratio, 10970 * ratio_ratio);
						bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(43.5f * ratio_ratio, 43.5f * ratio_ratio, 43.5f * ratio_ratio);
					}
					else
					{
						if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_16_9)
						{
							bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(11445 * ratio_ratio, 11445 * ratio_ratio, 11445 * ratio_ratio);
							bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(45f * ratio_ratio, 45f * ratio_ratio, 45f * ratio_ratio);
						}
						else
						{
							if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_16_10)
							{
								bgStaticUniverseRenderer.transform.localScale = new UnityEngine.Vector3(10285 * ratio_ratio, 10285 * ratio_ratio, 10285 * ratio_ratio);
								bgNebulaPlaneRenderer.transform.localScale = new UnityEngine.Vector3(40.5f * ratio_ratio, 40.5f * ratio_ratio, 40.5f * ratio_ratio);
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Spawns a fresh player under this object and flags it as a respawn. During normal play,
	/// outside the wave-up state, it also spawns an omega wave at the new player's position.
	/// </summary>
	public virtual void RecreatePlayer()
	{
		playerTransform = (UnityEngine.Transform)UnityEngine.Object.Instantiate(playerPrefab, playerPrefab.position, playerPrefab.rotation);
		playerTransform.parent = objectTransform;
		PlayerHandler.isRespawn = true;
		PlayerHandler.textShieldLifeTextMesh = textShieldLife;
		// The omega wave is skipped in the wave-up state and whenever the main loop is not in its
		// play state.
		if (LoopHandler.loopMainState == LoopHandler.PLAY_STATE && !LoopHandler.needWaveUpState)
		{
			UnityEngine.Transform omegaWave = (UnityEngine.Transform)UnityEngine.Object.Instantiate(omegaWavePrefab, playerTransform.position, omegaWavePrefab.rotation);
			omegaWave.parent = objectTransform;
		}
	}
	
	/// <summary>
	/// Loads the background textures from Resources and sets their tiling. It then spawns the
	/// player and the shield defense line under this object and resets the player's vulcan level
	/// and drone count. The nebula texture loads only when enableGraphic is 1, the same condition
	/// every other nebula update checks.
	/// </summary>
	public virtual void LoadInGameAssets()
	{
		bgAreaBorderRenderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("Textures/Backgrounds/BG_border_1024");
		bgElectricCircuitRenderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("Textures/Backgrounds/BG_Electric_Circuit_2048");
		bgVortexCylinderRenderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("Textures/Backgrounds/BG_FX_256");
		if (LoopHandler.enableGraphic == 1)
		{
			bgNebulaPlaneRenderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("Textures/UserInterface/menu_screen_BG_FX1_2048");
		}
		bgStaticUniverseRenderer.material.mainTexture = (UnityEngine.Texture)UnityEngine.Resources.Load("Textures/Backgrounds/BG_universe_2048");
		// The circuit tiles 2x2 and the vortex 4x1. UpdateBgAnimations then scrolls only the y
		// offset of each.
		bgElectricCircuitRenderer.material.mainTextureScale = new UnityEngine.Vector2(2f, 2f);
		bgVortexCylinderRenderer.material.mainTextureScale = new UnityEngine.Vector2(4f, 1f);
		playerTransform = (UnityEngine.Transform)UnityEngine.Object.Instantiate(playerPrefab, playerPrefab.position, playerPrefab.rotation);
		playerTransform.parent = objectTransform;
		UnityEngine.Transform ShieldDefenseLineTemp = (UnityEngine.Transform)UnityEngine.Object.Instantiate(shieldDefenseLinePrefab, shieldDefenseLinePrefab.position, shieldDefenseLinePrefab.rotation);
		ShieldDefenseLineTemp.parent = objectTransform;
		PlayerHandler.lastMaxVulcanLevel = 1;
		PlayerHandler.droneNumber = 0;
		PlayerHandler.textShieldLifeTextMesh = textShieldLife;
	}
	
	/// <summary>
	/// Drops the textures set by LoadInGameAssets. ClearFinal calls it last, after the layers are
	/// hidden.
	/// </summary>
	public virtual void UnloadInGameAssets()
	{
		bgAreaBorderRenderer.material.mainTexture = null;
		bgElectricCircuitRenderer.material.mainTexture = null;
		bgVortexCylinderRenderer.material.mainTexture = null;
		bgNebulaPlaneRenderer.material.mainTexture = null;
		bgStaticUniverseRenderer.material.mainTexture = null;
	}
	
	/// <summary>
	/// Starts a session. It sets INITIALIZING so the next Update does the camera and text setup,
	/// and sets the wave counters from stageStartWave. It then rebuilds the infinity pools with
	/// every entry available, loads assets, and shows the background with the current tints.
	/// </summary>
	public virtual void Init()
	{
		enabled = true;
		stageState = INITIALIZING;
		currentWave = stageStartWave;
		normalizedWave = currentWave;
		
		// Folds the wave into 1 to 10 by subtracting the highest multiple of ten strictly below
		// it, up to 100. Examples: 11 gives 1, 20 gives 10, 105 gives 5. Waves above 110 stay
		// above 10.
		if (currentWave > 100)
		{
			normalizedWave -= 100;
		}
		else
		{
			if (currentWave > 90)
			{
				normalizedWave -= 90;
			}
			else
			{
				if (currentWave > 80)
				{
					normalizedWave -= 80;
				}
				else
				{
					if (currentWave > 70)
					{
						normalizedWave -= 70;
					}
					else
					{
						if (currentWave > 60)
						{
							normalizedWave -= 60;
						}
						else
						{
							if (currentWave > 50)
							{
								normalizedWave -= 50;
							}
							else
							{
								if (currentWave > 40)
								{
									normalizedWave -= 40;
								}
								else
								{
									if (currentWave > 30)
									{
										normalizedWave -= 30;
									}
									else
									{
										if (currentWave > 20)
										{
											normalizedWave -= 20;
										}
										else
										{
											if (currentWave > 10)
											{
												normalizedWave -= 10;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		
		// New arrays on each Init discard the NONE marks left by an earlier infinity run.
		infinityWavesListV4 = new int[3];
		infinityWavesListV4[0] = 2;
		infinityWavesListV4[1] = 11;
		infinityWavesListV4[2] = 21;
		infinityWavesListV5 = new int[3];
		infinityWavesListV5[0] = 3;
		infinityWavesListV5[1] = 4;
		infinityWavesListV5[2] = 12;
		infinityWavesListV6 = new int[8];
		infinityWavesListV6[0] = 5;
		infinityWavesListV6[1] = 6;
		infinityWavesListV6[2] = 7;
		infinityWavesListV6[3] = 8;
		infinityWavesListV6[4] = 13;
		infinityWavesListV6[5] = 14;
		infinityWavesListV6[6] = 15;
		infinityWavesListV6[7] = 31;
		infinityWavesListV7 = new int[12];
		infinityWavesListV7[0] = 9;
		infinityWavesListV7[1] = 10;
		infinityWavesListV7[2] = 16;
		infinityWavesListV7[3] = 17;
		infinityWavesListV7[4] = 18;
		infinityWavesListV7[5] = 19;
		infinityWavesListV7[6] = 20;
		infinityWavesListV7[7] = 22;
		infinityWavesListV7[8] = 23;
		infinityWavesListV7[9] = 24;
		infinityWavesListV7[10] = 25;
		infinityWavesListV7[11] = 32;
		infinityWavesListV8 = new int[7];
		infinityWavesListV8[0] = 26;
		infinityWavesListV8[1] = 27;
		infinityWavesListV8[2] = 28;
		infinityWavesListV8[3] = 29;
		infinityWavesListV8[4] = 30;
		infinityWavesListV8[5] = 33;
		infinityWavesListV8[6] = 34;
		infinityWavesListV9 = new int[3];
		infinityWavesListV9[0] = 35;
		infinityWavesListV9[1] = 36;
		infinityWavesListV9[2] = 37;
		infinityWavesListV10 = new int[3];
		infinityWavesListV10[0] = 38;
		infinityWavesListV10[1] = 39;
		infinityWavesListV10[2] = 41;
		infinityWavesListV11 = new int[1];
		infinityWavesListV11[0] = 40;
		// The final pool repeats the V10 and V11 ids and adds ids 42 to 53. It is drawn from with
		// replacement.
		infinityWavesListFinal = new int[16];
		infinityWavesListFinal[0] = 38;
		infinityWavesListFinal[1] = 39;
		infinityWavesListFinal[2] = 41;
		infinityWavesListFinal[3] = 40;
		infinityWavesListFinal[4] = 42;
		infinityWavesListFinal[5] = 43;
		infinityWavesListFinal[6] = 44;
		infinityWavesListFinal[7] = 45;
		infinityWavesListFinal[8] = 46;
		infinityWavesListFinal[9] = 47;
		infinityWavesListFinal[10] = 48;
		infinityWavesListFinal[11] = 49;
		infinityWavesListFinal[12] = 50;
		infinityWavesListFinal[13] = 51;
		infinityWavesListFinal[14] = 52;
		infinityWavesListFinal[15] = 53;
		LoadInGameAssets();
		// The nebula object is only shown when enableGraphic is 1, matching its texture load.
		bgAreaBorderRenderer.gameObject.active = true;
		bgElectricCircuitRenderer.gameObject.active = true;
		
		if (LoopHandler.enableGraphic == 1)
		{
			bgNebulaPlaneRenderer.gameObject.active = true;
		}
		
		bgStaticUniverseRenderer.gameObject.active = true;
		bgStaticUniverseRenderer.material.color = staticUniverseCurrentColor;
		if (LoopHandler.enableGraphic == 1)
		{
			bgNebulaPlaneRenderer.material.color = nebulaPlaneCurrentColor;
		}
		// The border's _TintColor follows the universe color, both here and on every fade step in
		// Update.
		bgAreaBorderRenderer.material.SetColor("_TintColor", bgStaticUniverseRenderer.material.color);
	}
	
	/// <summary>
	/// Per-frame state machine for the stage. INITIALIZING places the camera, starts the intro
	/// texts, picks the first background targets and moves to WAITING. WAITING scrolls the
	/// background until the start text reports DONE, then initializes the configurator, generators
	/// and score and moves to UPDATING. CLEARING disables the component and resets the tints.
	/// </summary>
	public virtual void Update()
	{
		// Paused frames are skipped, except during the wave-up state, so that transition can still
		// progress while the game is paused.
		if (LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
		{
			return ;
		}
		
		float deltaTime = UnityEngine.Time.deltaTime;
		// Caps the step at 1/16 s, so one long frame cannot make scroll offsets, fades or the
		// vortex timer jump.
		if (deltaTime > 0.0625f)
		{
			deltaTime = 0.0625f;
		}
		
		if (stageState == INITIALIZING)
		{
			bgNebulaPlaneScript.enabled = true;
			// In-game camera pose: 112 units below the origin, tilted to 322 degrees around x, and
			// turned 180 degrees around y.
			cameraTransform.position = new UnityEngine.Vector3(0f, -112f, CAM_INGAME_Z_POS);
			cameraTransform.localEulerAngles = new UnityEngine.Vector3(322f, 180f, 0f);
			startGameTextScript.Init();
			waveUpTextScript.Init();
			needBGColorChange = true;
			// The universe target always differs from its current tint. The nebula target is drawn
			// relative to the universe target, so it never picks the same palette entry, and it
			// gets a random alpha between 0.3 and 0.5.
			staticUniverseNewColor = GetRandomColor(staticUniverseCurrentColor);
			if (LoopHandler.enableGraphic == 1)
			{
				nebulaPlaneNewColor = GetRandomColor(staticUniverseNewColor);
				nebulaPlaneNewColor.a = UnityEngine.Random.Range(0.3f, 0.5f);
			}
			stageState = WAITING;
		}
		else
		{
			if (stageState == WAITING)
			{
				UpdateBgAnimations(deltaTime);
				if (startGameTextScript.state == StartGameTextHandler.DONE)
				{
					startGameTextScript.Clear();
					waveConfigScript.Init();
					enemyGeneratorScript.Init();
					// The bonus generator receives the enemy generator, which is initialized on
					// the line before.
					bonusGeneratorScript.Init(enemyGeneratorScript);
					scoreScript.Init();
					stageState = UPDATING;
				}
			}
			else
			{
				if (stageState == UPDATING)
				{
					// First-time tutorial prompts for the stage that starts at wave 1, up to wave
					// 11. An index is shown only while its entry in howToTextsNeededList is 0. It
					// is then marked 1, saved under howTo<index>-show, and needHowToPlayPause is
					// raised. This block runs on every UPDATING frame, so that mark is what keeps
					// each prompt to a single showing.
					if (stageStartWave == 1 && currentWave - 1 <= 10)
					{
						if (currentWave == 1)
						{
							// Wave 1 queues prompts 0 to 3 together. Later waves queue 4 (wave 2),
							// 5 (wave 3), 8 (wave 5), 6 and 7 (wave 8), 9 (wave 9), and 10 to 12
							// (wave 10).
							int howToIndex = 0;
							if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
							{
								LoopHandler.needHowToPlayPause = true;
								LoopHandler.howToTextsNeededList[howToIndex] = 1;
								UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
							}
							howToIndex = 1;
							if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
							{
								LoopHandler.needHowToPlayPause = true;
								LoopHandler.howToTextsNeededList[howToIndex] = 1;
								UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
							}
							howToIndex = 2;
							if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
							{
								LoopHandler.needHowToPlayPause = true;
								LoopHandler.howToTextsNeededList[howToIndex] = 1;
								UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
							}
							howToIndex = 3;
							if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
							{
								LoopHandler.needHowToPlayPause = true;
								LoopHandler.howToTextsNeededList[howToIndex] = 1;
								UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
							}
						}
						else
						{
							if (currentWave == 2)
							{
								int howToIndex = 4;
								if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
								{
									LoopHandler.needHowToPlayPause = true;
									LoopHandler.howToTextsNeededList[howToIndex] = 1;
									UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
								}
							}
							else
							{
								if (currentWave == 3)
								{
									int howToIndex = 5;
									if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
									{
										LoopHandler.needHowToPlayPause = true;
										LoopHandler.howToTextsNeededList[howToIndex] = 1;
										UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
									}
								}
								else
								{
									if (currentWave == 5)
									{
										int howToIndex = 8;
										if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
										{
											LoopHandler.needHowToPlayPause = true;
											LoopHandler.howToTextsNeededList[howToIndex] = 1;
											UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
										}
									}
									else
									{
										if (currentWave == 8)
										{
											int howToIndex = 6;
											if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
											{
												LoopHandler.needHowToPlayPause = true;
												LoopHandler.howToTextsNeededList[howToIndex] = 1;
												UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
											}
											howToIndex = 7;
											if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
											{
												LoopHandler.needHowToPlayPause = true;
												LoopHandler.howToTextsNeededList[howToIndex] = 1;
												UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
											}
										}
										else
										{
											if (currentWave == 9)
											{
												int howToIndex = 9;
												if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
												{
													LoopHandler.needHowToPlayPause = true;
													LoopHandler.howToTextsNeededList[howToIndex] = 1;
													UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
												}
											}
											else
											{
												if (currentWave == 10)
												{
													int howToIndex = 10;
													if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
													{
														LoopHandler.needHowToPlayPause = true;
														LoopHandler.howToTextsNeededList[howToIndex] = 1;
														UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
													}
													howToIndex = 11;
													if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
													{
														LoopHandler.needHowToPlayPause = true;
														LoopHandler.howToTextsNeededList[howToIndex] = 1;
														UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
													}
													howToIndex = 12;
													if (LoopHandler.enableHowToPlay == 1 && LoopHandler.howToTextsNeededList[howToIndex] == 0)
													{
														LoopHandler.needHowToPlayPause = true;
														LoopHandler.howToTextsNeededList[howToIndex] = 1;
														UnityEngine.PlayerPrefs.SetInt("howTo" + howToIndex + "-show", LoopHandler.howToTextsNeededList[howToIndex]);
													}
												}
											}
										}
									}
								}
							}
						}
					}
					// A wave is over only when the wave-up text is idle, the generator needs no
					// more enemies, and no enemy or bonus is left alive. If the player is dead at
					// that moment, this frame does nothing.
					if (waveUpTextScript.state == WaveUpTextHandler.NONE && enemyGeneratorScript.totalEnemyNeeded <= 0 && EnemyGenerator.currentLiveEnemyCount <= 0 && BonusGenerator.currentLiveBonusCount <= 0)
					{
						if (PlayerHandler.state != PlayerHandler.DEAD)
						{
							lastWave = currentWave;
							// Advances the wave and refolds normalizedWave the same way as in
							// Init. Example: clearing wave 19 gives currentWave 20 and
							// normalizedWave 10.
							currentWave++;
							normalizedWave = currentWave;
							
							if (currentWave > 100)
							{
								normalizedWave -= 100;
							}
							else
							{
								if (currentWave > 90)
								{
									normalizedWave -= 90;
								}
								else
								{
									if (currentWave > 80)
									{
										normalizedWave -= 80;
									}
									else
									{
										if (currentWave > 70)
										{
											normalizedWave -= 70;
										}
										else
										{
											if (currentWave > 60)
											{
												normalizedWave -= 60;
											}
											else
											{
												if (currentWave > 50)
												{
													normalizedWave -= 50;
												}
												else
												{
													if (currentWave > 40)
													{
														normalizedWave -= 40;
													}
													else
													{
														if (currentWave > 30)
														{
															normalizedWave -= 30;
														}
														else
														{
															if (currentWave > 20)
															{
																normalizedWave -= 20;
															}
															else
															{
																if (currentWave > 10)
																{
																	normalizedWave -= 10;
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
							
							// Starts the wave-up text and raises needWaveUpState, clears both
							// generators with true, and starts a new background fade. The next
							// wave is only configured after needWaveUpState has been lowered and
							// the text reports DONE.
							waveUpTextScript.Init();
							LoopHandler.needWaveUpState = true;
							enemyGeneratorScript.Clear(true);
							bonusGeneratorScript.Clear(true);
							needBGColorChange = true;
							staticUniverseNewColor = GetRandomColor(staticUniverseCurrentColor);
							if (LoopHandler.enableGraphic == 1)
							{
								nebulaPlaneNewColor = GetRandomColor(staticUniverseNewColor);
								nebulaPlaneNewColor.a = UnityEngine.Random.Range(0.3f, 0.5f);
							}
						}
					}
					else
					{
						// Reached while a wave is still running or the wave-up text is playing.
						// Wave setup and the vortex effect wait until the wave-up state is over.
						if (!LoopHandler.needWaveUpState)
						{
							// The wave-up text has finished, so the next wave is chosen. Standard
							// mode passes currentWave directly; infinity mode draws a wave id from
							// the current pool.
							if (waveUpTextScript.state == WaveUpTextHandler.DONE)
							{
								waveUpTextScript.Clear();
								if (stageMode == STAGE_STANDARD_MODE)
								{
									waveConfigScript.WaveUp(currentWave);
								}
								else
								{
									if (stageMode == STAGE_INFINITY_MODE)
									{
										// Blocks 1 to 8 draw without replacement from V4 through
										// V11 and move to the next block once enough entries are
										// used. Block 9 draws from the final pool with
										// replacement.
										int tmpRandIndex = 0;
										bool isFound = false;
										int blockCleanCount = 0;
										int minEnableToNextBlock = 0;
										int[] currentInfinityWaveList = null;
										if (infinityWaveBlock == 1)
										{
											currentInfinityWaveList = infinityWavesListV4;
										}
										else
										{
											if (infinityWaveBlock == 2)
											{
												currentInfinityWaveList = infinityWavesListV5;
											}
											else
											{
												if (infinityWaveBlock == 3)
												{
													currentInfinityWaveList = infinityWavesListV6;
												}
												else
												{
													if (infinityWaveBlock == 4)
													{
														currentInfinityWaveList = infinityWavesListV7;
													}
													else
													{
														if (infinityWaveBlock == 5)
														{
															currentInfinityWaveList = infinityWavesListV8;
														}
														else
														{
															if (infinityWaveBlock == 6)
															{
																currentInfinityWaveList = infinityWavesListV9;
															}
															else
															{
																if (infinityWaveBlock == 7)
																{
																	currentInfinityWaveList = infinityWavesListV10;
																}
																else
																{
																	if (infinityWaveBlock == 8)
																	{
																		currentInfinityWaveList = infinityWavesListV11;
																	}
																	else
																	{
																		if (infinityWaveBlock == 9)
																		{
																			currentInfinityWaveList = infinityWavesListFinal;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
										if (infinityWaveBlock < 9)
										{
											// Random.Range with int arguments excludes the upper
											// bound, so any index of the list can be drawn.
											tmpRandIndex = UnityEngine.Random.Range(0, currentInfinityWaveList.Length);
											if (currentInfinityWaveList[tmpRandIndex] != NONE)
											{
												infinityCurrentWave = currentInfinityWaveList[tmpRandIndex];
												// Writing NONE into the slot removes it from later
												// draws and lets the loop below count it as used.
												currentInfinityWaveList[tmpRandIndex] = NONE;
												for (int i = 0; i < currentInfinityWaveList.Length; i++)
												{
													if (currentInfinityWaveList[i] == NONE)
													{
														blockCleanCount++;
													}
												}
												// Entries that must be used before the block
												// advances: 1 for V4 and V5, 2 for V6, 4 for V7 and
												// 5 for the rest. A list shorter than its threshold
												// must be fully used instead. So V8, with 7 entries,
												// advances after 5, and V9, with 3 entries, only
												// after all 3.
												if (currentInfinityWaveList == infinityWavesListV4 || currentInfinityWaveList == infinityWavesListV5)
												{
													minEnableToNextBlock = 1;
												}
												else
												{
													if (currentInfinityWaveList == infinityWavesListV6)
													{
														minEnableToNextBlock = 2;
													}
													else
													{
														if (currentInfinityWaveList == infinityWavesListV7)
														{
															minEnableToNextBlock = 4;
														}
														else
														{
															minEnableToNextBlock = 5;
														}
													}
												}
												if ((currentInfinityWaveList.Length >= minEnableToNextBlock && blockCleanCount >= minEnableToNextBlock) || (currentInfinityWaveList.Length < minEnableToNextBlock && blockCleanCount == currentInfinityWaveList.Length))
												{
													infinityWaveBlock++;
												}
											}
											else
											{
												// The drawn slot was already used, so the nearest
												// unused slot after it is taken, and failing that
												// the nearest one before it.
												for (int i = tmpRandIndex + 1; i < currentInfinityWaveList.Length; i++)
												{
													if (currentInfinityWaveList[i] != NONE)
													{
														infinityCurrentWave = currentInfinityWaveList[i];
														currentInfinityWaveList[i] = NONE;
														isFound = true;
														break;
													}
												}
												if (!isFound)
												{
													for (int i = tmpRandIndex - 1; i >= 0; i--)
													{
														if (currentInfinityWaveList[i] != NONE)
														{
															infinityCurrentWave = currentInfinityWaveList[i];
															currentInfinityWaveList[i] = NONE;
															isFound = true;
															break;
														}
													}
												}
												// Same used-entry count and block-advance test as
												// the fresh-slot path above.
												for (int i = 0; i < currentInfinityWaveList.Length; i++)
												{
													if (currentInfinityWaveList[i] == NONE)
													{
														blockCleanCount++;
													}
												}
												if (currentInfinityWaveList == infinityWavesListV4 || currentInfinityWaveList == infinityWavesListV5)
												{
													minEnableToNextBlock = 1;
												}
												else
												{
													if (currentInfinityWaveList == infinityWavesListV6)
													{
														minEnableToNextBlock = 2;
													}
													else
													{
														if (currentInfinityWaveList == infinityWavesListV7)
														{
															minEnableToNextBlock = 4;
														}
														else
														{
															minEnableToNextBlock = 5;
														}
													}
												}
												if ((currentInfinityWaveList.Length >= minEnableToNextBlock && blockCleanCount >= minEnableToNextBlock) || (currentInfinityWaveList.Length < minEnableToNextBlock && blockCleanCount == currentInfinityWaveList.Length))
												{
													infinityWaveBlock++;
												}
											}
										}
										else
										{
											// Final block: if the draw lands on the previous wave,
											// it moves one slot to a neighbour. At either end of
											// the list it moves inward. The pool holds distinct
											// ids, so a wave never repeats back to back while the
											// list has more than one entry.
											tmpRandIndex = UnityEngine.Random.Range(0, currentInfinityWaveList.Length);
											if (currentInfinityWaveList[tmpRandIndex] == infinityLastWave)
											{
												if (tmpRandIndex + 1 >= currentInfinityWaveList.Length)
												{
													if (tmpRandIndex - 1 >= 0)
													{
														tmpRandIndex--;
													}
												}
												else
												{
													if (tmpRandIndex - 1 < 0)
													{
														if (tmpRandIndex + 1 < currentInfinityWaveList.Length)
														{
															tmpRandIndex++;
														}
													}
													else
													{
														// Range(0, 2) yields 0 or 1, so the step goes left
														// or right with equal chance.
														int tmpRandSub = UnityEngine.Random.Range(0, 2);
														if (tmpRandSub == 0)
														{
															tmpRandIndex--;
														}
														else
														{
															tmpRandIndex++;
														}
													}
												}
											}
											infinityCurrentWave = currentInfinityWaveList[tmpRandIndex];
										}
										// Kept for the repeat check the next time the final block
										// draws.
										infinityLastWave = infinityCurrentWave;
										waveConfigScript.WaveUp(infinityCurrentWave);
									}
								}
								// The generators get their wave-up after the configurator. The
								// vortex cylinder is switched on so its fade-in below can start.
								enemyGeneratorScript.WaveUp();
								bonusGeneratorScript.WaveUp();
								bgVortexCylinderRenderer.gameObject.active = true;
							}
							// Vortex effect: alpha rises 0.5 per second until it passes 0.235,
							// where it is clamped and the timer starts. After VORTEX_FX_TTL
							// seconds it falls 0.25 per second, then the cylinder is hidden.
							// Example: from zero the fade-in takes about 0.47 s and the fade-out
							// about 0.94 s.
							if (vortexFxTimer == -1 && bgVortexCylinderRenderer.gameObject.active == true)
							{
								if (bgVortexCylinderRenderer.material.color.a >= 0.235f)
								{
									if (bgVortexCylinderRenderer.material.color.a != 0.235f)
									{
										UnityEngine.Color tempColor = bgVortexCylinderRenderer.material.color;
										tempColor.a = 0.235f;
										bgVortexCylinderRenderer.material.color = tempColor;
										vortexFxTimer = 0;
									}
								}
								else
								{
									UnityEngine.Color tempColor = bgVortexCylinderRenderer.material.color;
									tempColor.a += deltaTime * 0.5f;
									bgVortexCylinderRenderer.material.color = tempColor;
								}
							}
							else
							{
								if (vortexFxTimer != -1 && bgVortexCylinderRenderer.gameObject.active == true)
								{
									vortexFxTimer += deltaTime;
									if (vortexFxTimer >= VORTEX_FX_TTL)
									{
										if (bgVortexCylinderRenderer.material.color.a > 0)
										{
											UnityEngine.Color tempColor = bgVortexCylinderRenderer.material.color;
											tempColor.a -= deltaTime * 0.25f;
											bgVortexCylinderRenderer.material.color = tempColor;
										}
										else
										{
											// The last fade step can push alpha below zero, so it
											// is set to exactly 0. The cylinder is then hidden and
											// the timer goes back to -1, ready for the next wave.
											if (bgVortexCylinderRenderer.material.color.a <= 0)
											{
												vortexFxTimer = -1;
												UnityEngine.Color tempColor = bgVortexCylinderRenderer.material.color;
												tempColor.a = 0f;
												bgVortexCylinderRenderer.material.color = tempColor;
												bgVortexCylinderRenderer.gameObject.active = false;
											}
										}
									}
								}
							}
						}
						// Background fade, which also runs during the wave-up state. Color.Lerp
						// clamps t at 1, so both tints reach their targets after about five
						// seconds. The targets then become the current tints, and the old current
						// tints are kept as Last.
						if (needBGColorChange)
						{
							changeColorTimer += deltaTime * 0.2f;
							bgStaticUniverseRenderer.material.color = UnityEngine.Color.Lerp(staticUniverseCurrentColor, staticUniverseNewColor, changeColorTimer);
							if (LoopHandler.enableGraphic == 1)
							{
								bgNebulaPlaneRenderer.material.color = UnityEngine.Color.Lerp(nebulaPlaneCurrentColor, nebulaPlaneNewColor, changeColorTimer);
							}
							bgAreaBorderRenderer.material.SetColor("_TintColor", bgStaticUniverseRenderer.material.color);
							if (bgStaticUniverseRenderer.material.color == staticUniverseNewColor)
							{
								needBGColorChange = false;
								changeColorTimer = 0;
								bgStaticUniverseRenderer.material.color = staticUniverseNewColor;
								if (LoopHandler.enableGraphic == 1)
								{
									bgNebulaPlaneRenderer.material.color = nebulaPlaneNewColor;
								}
								staticUniverseLastColor = staticUniverseCurrentColor;
								staticUniverseCurrentColor = staticUniverseNewColor;
								if (LoopHandler.enableGraphic == 1)
								{
									nebulaPlaneLastColor = nebulaPlaneCurrentColor;
									nebulaPlaneCurrentColor = nebulaPlaneNewColor;
								}
							}
						}
						// The background keeps scrolling on every UPDATING frame except the one
						// that ends a wave.
						UpdateBgAnimations(deltaTime);
					}
				}
				else
				{
					if (stageState == CLEARING)
					{
						// Disabling the component stops Update until Init enables it again. The
						// tints return to their starting values, so the next session starts from
						// the default grey.
						enabled = false;
						stageState = NONE;
						bgNebulaPlaneScript.enabled = false;
						staticUniverseCurrentColor = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 1f);
						staticUniverseLastColor = staticUniverseCurrentColor;
						staticUniverseNewColor = staticUniverseCurrentColor;
						if (LoopHandler.enableGraphic == 1)
						{
							nebulaPlaneCurrentColor = new UnityEngine.Color(0.8f, 0.8f, 0.8f, 0.3f);
							nebulaPlaneLastColor = nebulaPlaneCurrentColor;
							nebulaPlaneNewColor = nebulaPlaneCurrentColor;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Resets the session's wave, score, damage and infinity state, and sets CLEARING so the next
	/// Update disables this component. The continue count is reloaded from PlayerPrefs, defaulting
	/// to 1. A partial clear also copies it to LoopHandler.lastRemainingContinue, while a full
	/// clear also forgets the stage mode and start wave.
	/// </summary>
	public virtual void Clear(bool full)
	{
		stageState = CLEARING;
		currentWave = NONE;
		lastWave = currentWave;
		normalizedWave = currentWave;
		playerContinueCount = UnityEngine.PlayerPrefs.GetInt("playerContinueCount", 1);
		if (!full)
		{
			LoopHandler.lastRemainingContinue = playerContinueCount;
		}
		if (full)
		{
			stageMode = NONE;
			stageStartWave = 1;
		}
		stageCurrentDamageSuffered = 0;
		stageTotalDamageSuffered = 0;
		stageTotalScore = 0;
		stageTotalRank = NONE;
		waveUpTimer = 0;
		changeColorTimer = 0;
		needBGColorChange = false;
		infinityCurrentWave = NONE;
		infinityLastWave = infinityCurrentWave;
		infinityWaveBlock = 1;
	}
	
	/// <summary>
	/// Tears down the scene side of a session: clears the configurator, generators and score, hides
	/// and retints the background, and stops all iTween animations. It then destroys every object
	/// spawned under this one, returns the camera to the menu pose, and releases the textures.
	/// </summary>
	public virtual void ClearFinal()
	{
		waveConfigScript.Clear();
		enemyGeneratorScript.Clear(false);
		bonusGeneratorScript.Clear(false);
		scoreScript.Clear(false);
		bgAreaBorderRenderer.gameObject.active = false;
		bgElectricCircuitRenderer.gameObject.active = false;
		bgVortexCylinderRenderer.gameObject.active = false;
		bgNebulaPlaneRenderer.gameObject.active = false;
		bgStaticUniverseRenderer.gameObject.active = false;
		bgStaticUniverseRenderer.material.color = staticUniverseCurrentColor;
		if (LoopHandler.enableGraphic == 1)
		{
			bgNebulaPlaneRenderer.material.color = nebulaPlaneCurrentColor;
		}
		bgAreaBorderRenderer.material.SetColor("_TintColor", bgStaticUniverseRenderer.material.color);
		System.Collections.IEnumerator enumerator;
		// Vortex alpha is set to zero so its next fade-in starts from fully transparent.
		UnityEngine.Color tempColor = bgVortexCylinderRenderer.material.color;
		tempColor.a = 0f;
		bgVortexCylinderRenderer.material.color = tempColor;
		iTween.Stop();
		// GetComponentsInChildren also returns this object's own transform. That one is skipped,
		// so only spawned children are destroyed.
		UnityEngine.Component[] objects = GetComponentsInChildren(typeof(UnityEngine.Transform));
		UnityEngine.Transform tempTransform = null;
		enumerator = objects.GetEnumerator();
		while (enumerator.MoveNext())
		{
			tempTransform = (UnityEngine.Transform)enumerator.Current;
			if (tempTransform != objectTransform)
			{
				UnityEngine.Object.Destroy(tempTransform.gameObject);
			}
		}
		// Menu camera pose: at the origin with z 5, turned 180 degrees around y and not tilted.
		cameraTransform.position = new UnityEngine.Vector3(0f, 0f, CAM_MENU_Z_POS);
		cameraTransform.localEulerAngles = new UnityEngine.Vector3(0f, 180f, 0f);
		UnloadInGameAssets();
	}
	
	/// <summary>
	/// Records a stage outcome. Mode 1 applies unlocks and best ranks, and modes 0 and 1 post the
	/// score to a leaderboard. Mode 0 then removes the current span's score and damage from the
	/// totals, while any other mode resets the current damage and score. PlayerPrefs is saved at
	/// the end whatever the mode.
	/// </summary>
	public virtual void SaveData(int mode)
	{
		if (stageMode == STAGE_STANDARD_MODE)
		{
			// currentWave has already moved past the stage's last wave, so stage 1 counts as done
			// when currentWave - 1 is 10. Its state goes from 1 to 2 and the next stage goes from
			// 0 to 1. Each value is written only when it differs from what PlayerPrefs holds.
			if (stageStartWave == 1 && currentWave - 1 == 10)
			{
				if (mode == 1)
				{
					if (LoopHandler.stage01UnlockState == 1)
					{
						LoopHandler.stage01UnlockState = 2;
					}
					if (LoopHandler.stage02UnlockState == 0)
					{
						LoopHandler.stage02UnlockState = 1;
					}
					if (LoopHandler.stage01UnlockState != UnityEngine.PlayerPrefs.GetInt("stage01UnlockState", 1))
					{
						UnityEngine.PlayerPrefs.SetInt("stage01UnlockState", LoopHandler.stage01UnlockState);
					}
					if (LoopHandler.stage02UnlockState != UnityEngine.PlayerPrefs.GetInt("stage02UnlockState", 0))
					{
						UnityEngine.PlayerPrefs.SetInt("stage02UnlockState", LoopHandler.stage02UnlockState);
					}
					// Ranks run from 1 (best) to 6, and 0 means none is stored. The new rank is
					// kept when it is lower or when nothing was stored.
					if (stageTotalRank < LoopHandler.stage01Rank || LoopHandler.stage01Rank == 0)
					{
						LoopHandler.stage01Rank = stageTotalRank;
						UnityEngine.PlayerPrefs.SetInt("stage01Rank", LoopHandler.stage01Rank);
					}
				}
			}
			else
			{
				if (stageStartWave == 11 && currentWave - 1 == 20)
				{
					if (mode == 1)
					{
						if (LoopHandler.stage02UnlockState == 1)
						{
							LoopHandler.stage02UnlockState = 2;
						}
						if (LoopHandler.stage03UnlockState == 0)
						{
							LoopHandler.stage03UnlockState = 1;
						}
						if (LoopHandler.stage02UnlockState != UnityEngine.PlayerPrefs.GetInt("stage02UnlockState", 0))
						{
							UnityEngine.PlayerPrefs.SetInt("stage02UnlockState", LoopHandler.stage02UnlockState);
						}
						if (LoopHandler.stage03UnlockState != UnityEngine.PlayerPrefs.GetInt("stage03UnlockState", 0))
						{
							UnityEngine.PlayerPrefs.SetInt("stage03UnlockState", LoopHandler.stage03UnlockState);
						}
						if (stageTotalRank < LoopHandler.stage02Rank || LoopHandler.stage02Rank == 0)
						{
							LoopHandler.stage02Rank = stageTotalRank;
							UnityEngine.PlayerPrefs.SetInt("stage02Rank", LoopHandler.stage02Rank);
						}
					}
				}
				else
				{
					if (stageStartWave == 21 && currentWave - 1 == 30)
					{
						if (mode == 1)
						{
							if (LoopHandler.stage03UnlockState == 1)
							{
								LoopHandler.stage03UnlockState = 2;
							}
							if (LoopHandler.stage04UnlockState == 0)
							{
								LoopHandler.stage04UnlockState = 1;
							}
							if (LoopHandler.stage03UnlockState != UnityEngine.PlayerPrefs.GetInt("stage03UnlockState", 0))
							{
								UnityEngine.PlayerPrefs.SetInt("stage03UnlockState", LoopHandler.stage03UnlockState);
							}
							if (LoopHandler.stage04UnlockState != UnityEngine.PlayerPrefs.GetInt("stage04UnlockState", 0))
							{
								UnityEngine.PlayerPrefs.SetInt("stage04UnlockState", LoopHandler.stage04UnlockState);
							}
							if (stageTotalRank < LoopHandler.stage03Rank || LoopHandler.stage03Rank == 0)
							{
								LoopHandler.stage03Rank = stageTotalRank;
								UnityEngine.PlayerPrefs.SetInt("stage03Rank", LoopHandler.stage03Rank);
							}
						}
					}
					else
					{
						if (stageStartWave == 31 && currentWave - 1 == 40)
						{
							if (mode == 1)
							{
								if (LoopHandler.stage04UnlockState == 1)
								{
									LoopHandler.stage04UnlockState = 2;
								}
								if (LoopHandler.stage05UnlockState == 0)
								{
									LoopHandler.stage05UnlockState = 1;
								}
								if (LoopHandler.stage04UnlockState != UnityEngine.PlayerPrefs.GetInt("stage04UnlockState", 0))
								{
									UnityEngine.PlayerPrefs.SetInt("stage04UnlockState", LoopHandler.stage04UnlockState);
								}
								if (LoopHandler.stage05UnlockState != UnityEngine.PlayerPrefs.GetInt("stage05UnlockState", 0))
								{
									UnityEngine.PlayerPrefs.SetInt("stage05UnlockState", LoopHandler.stage05UnlockState);
								}
								if (stageTotalRank < LoopHandler.stage04Rank || LoopHandler.stage04Rank == 0)
								{
									LoopHandler.stage04Rank = stageTotalRank;
									UnityEngine.PlayerPrefs.SetInt("stage04Rank", LoopHandler.stage04Rank);
								}
							}
						}
						else
						{
							// The last stage has no following stage to unlock, so only its own
							// state and rank are updated.
							if (stageStartWave == 41 && currentWave - 1 == 50)
							{
								if (mode == 1)
								{
									if (LoopHandler.stage05UnlockState == 1)
									{
										LoopHandler.stage05UnlockState = 2;
									}
									if (LoopHandler.stage05UnlockState != UnityEngine.PlayerPrefs.GetInt("stage05UnlockState", 0))
									{
										UnityEngine.PlayerPrefs.SetInt("stage05UnlockState", LoopHandler.stage05UnlockState);
									}
									if (stageTotalRank < LoopHandler.stage05Rank || LoopHandler.stage05Rank == 0)
									{
										LoopHandler.stage05Rank = stageTotalRank;
										UnityEngine.PlayerPrefs.SetInt("stage05Rank", LoopHandler.stage05Rank);
									}
								}
							}
						}
					}
				}
			}
			// Modes 0 and 1 post the score to the leaderboard that matches stageStartWave. A start
			// wave not in that list posts nothing.
			if (mode <= 1)
			{
				if (stageStartWave == 1)
				{
					SocialGaming.PostScore(stageTotalScore, SocialGaming.HIGHSCORES_STAGE_01_LB_ID);
				}
				else
				{
					if (stageStartWave == 11)
					{
						SocialGaming.PostScore(stageTotalScore, SocialGaming.HIGHSCORES_STAGE_02_LB_ID);
					}
					else
					{
						if (stageStartWave == 21)
						{
							SocialGaming.PostScore(stageTotalScore, SocialGaming.HIGHSCORES_STAGE_03_LB_ID);
						}
						else
						{
							if (stageStartWave == 31)
							{
								SocialGaming.PostScore(stageTotalScore, SocialGaming.HIGHSCORES_STAGE_04_LB_ID);
							}
							else
							{
								if (stageStartWave == 41)
								{
									SocialGaming.PostScore(stageTotalScore, SocialGaming.HIGHSCORES_STAGE_05_LB_ID);
								}
							}
						}
					}
				}
				// Infinity mode is unlocked once any of the five stages holds rank 1, and the flag
				// is saved to PlayerPrefs.
				if (mode == 1 && LoopHandler.stageInfinityUnlockState == 0)
				{
					if (LoopHandler.stage01Rank == 1 || LoopHandler.stage02Rank == 1 || LoopHandler.stage03Rank == 1 || LoopHandler.stage04Rank == 1 || LoopHandler.stage05Rank == 1)
					{
						LoopHandler.stageInfinityUnlockState = 1;
						UnityEngine.PlayerPrefs.SetInt("stageInfinityUnlockState", LoopHandler.stageInfinityUnlockState);
					}
				}
			}
		}
		else
		{
			if (stageMode == STAGE_INFINITY_MODE)
			{
				if (mode <= 1)
				{
					SocialGaming.PostScore(stageTotalScore, SocialGaming.HIGHSCORES_STAGE_INFINITY_LB_ID);
				}
			}
		}
		// Mode 0 subtracts what UpdateStageStats added for the current span. Other modes make the
		// span final by zeroing the current damage and clearing the score handler with true.
		if (mode == 0)
		{
			stageTotalScore = (int)(stageTotalScore - ScoreHandler.currentScore);
			stageTotalDamageSuffered -= stageCurrentDamageSuffered;
		}
		else
		{
			stageCurrentDamageSuffered = 0;
			scoreScript.Clear(true);
		}
		UnityEngine.PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Returns true in standard mode when the wave just finished (currentWave - 1) is 10, 20, 30,
	/// 40 or 50. It returns false in infinity mode and when no mode is set.
	/// </summary>
	public virtual bool IsStageFinalWave()
	{
		bool result = false;
		if (stageMode == STAGE_INFINITY_MODE)
		{
			result = false;
		}
		else
		{
			if (stageMode == STAGE_STANDARD_MODE)
			{
				int tempCurWave = currentWave - 1;
				if (tempCurWave == 10 || tempCurWave == 20 || tempCurWave == 30 || tempCurWave == 40 || tempCurWave == 50)
				{
					result = true;
				}
				else
				{
					result = false;
				}
			}
			else
			{
				result = false;
			}
		}
		return result;
	}
	
	/// <summary>
	/// Adds the current score and damage to the stage totals, then grades total damage against
	/// limits that grow with the waves played and with the stage. isForGameOver counts the current
	/// wave itself; otherwise currentWave - 1, the wave just cleared, is used.
	/// </summary>
	public virtual void UpdateStageStats(bool isForGameOver)
	{
		int tempNormalizedWaveNoLoop = 0;
		if (!isForGameOver)
		{
			tempNormalizedWaveNoLoop = currentWave - 1;
		}
		else
		{
			tempNormalizedWaveNoLoop = currentWave;
		}
		// Same fold into 1 to 10 as for normalizedWave, so a wave count of 20 stays 10 and 23
		// becomes 3.
		if (tempNormalizedWaveNoLoop > 100)
		{
			tempNormalizedWaveNoLoop -= 100;
		}
		else
		{
			if (tempNormalizedWaveNoLoop > 90)
			{
				tempNormalizedWaveNoLoop -= 90;
			}
			else
			{
				if (tempNormalizedWaveNoLoop > 80)
				{
					tempNormalizedWaveNoLoop -= 80;
				}
				else
				{
					if (tempNormalizedWaveNoLoop > 70)
					{
						tempNormalizedWaveNoLoop -= 70;
					}
					else
					{
						if (tempNormalizedWaveNoLoop > 60)
						{
							tempNormalizedWaveNoLoop -= 60;
						}
						else
						{
							if (tempNormalizedWaveNoLoop > 50)
							{
								tempNormalizedWaveNoLoop -= 50;
							}
							else
							{
								if (tempNormalizedWaveNoLoop > 40)
								{
									tempNormalizedWaveNoLoop -= 40;
								}
								else
								{
									if (tempNormalizedWaveNoLoop > 30)
									{
										tempNormalizedWaveNoLoop -= 30;
									}
									else
									{
										if (tempNormalizedWaveNoLoop > 20)
										{
											tempNormalizedWaveNoLoop -= 20;
										}
										else
										{
											if (tempNormalizedWaveNoLoop > 10)
											{
												tempNormalizedWaveNoLoop -= 10;
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// Later stages tolerate more damage per wave: offsets 1, 3, 6, 14 and 29 for start waves
		// 1, 11, 21, 31 and 41. Any other start wave uses 0.
		int modifierOffset = 0;
		if (stageStartWave == 1)
		{
			modifierOffset = 1;
		}
		if (stageStartWave == 11)
		{
			modifierOffset = 3;
		}
		if (stageStartWave == 21)
		{
			modifierOffset = 6;
		}
		if (stageStartWave == 31)
		{
			modifierOffset = 14;
		}
		if (stageStartWave == 41)
		{
			modifierOffset = 29;
		}
		stageTotalScore = (int)(stageTotalScore + ScoreHandler.currentScore);
		stageTotalDamageSuffered += stageCurrentDamageSuffered;
		// Each limit is (base + offset) * waves, with bases 15, 25, 40, 60 and 85 for ranks 1 to
		// 5. Example: the stage starting at wave 11, after 10 waves, has offset 3. That gives rank
		// 1 up to 180 damage, 2 up to 280, 3 up to 430, 4 up to 630, 5 up to 880, and 6 above.
		if (stageTotalDamageSuffered <= (15 + modifierOffset) * tempNormalizedWaveNoLoop)
		{
			stageTotalRank = 1;
		}
		else
		{
			if (stageTotalDamageSuffered <= (25 + modifierOffset) * tempNormalizedWaveNoLoop)
			{
				stageTotalRank = 2;
			}
			else
			{
				if (stageTotalDamageSuffered <= (40 + modifierOffset) * tempNormalizedWaveNoLoop)
				{
					stageTotalRank = 3;
				}
				else
				{
					if (stageTotalDamageSuffered <= (60 + modifierOffset) * tempNormalizedWaveNoLoop)
					{
						stageTotalRank = 4;
					}
					else
					{
						if (stageTotalDamageSuffered <= (85 + modifierOffset) * tempNormalizedWaveNoLoop)
						{
							stageTotalRank = 5;
						}
						else
						{
							if (stageTotalDamageSuffered > (85 + modifierOffset) * tempNormalizedWaveNoLoop)
							{
								stageTotalRank = 6;
							}
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Maps ranks 1 to 6 onto the letters A to F. Any other value, such as NONE, returns an empty
	/// string.
	/// </summary>
	public virtual string GetTotalRankToString()
	{
		string result = string.Empty;
		if (stageTotalRank == 1)
		{
			result = "A";
		}
		else
		{
			if (stageTotalRank == 2)
			{
				result = "B";
			}
			else
			{
				if (stageTotalRank == 3)
				{
					result = "C";
				}
				else
				{
					if (stageTotalRank == 4)
					{
						result = "D";
					}
					else
					{
						if (stageTotalRank == 5)
						{
							result = "E";
						}
						else
						{
							if (stageTotalRank == 6)
							{
								result = "F";
							}
						}
					}
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Draws one of the nine palette colors; if it equals lastColor, the next entry is returned
	/// instead, wrapping from 8 to 0. The result therefore always differs from lastColor. When
	/// lastColor is in the palette, the entry after it is twice as likely as the others. Example: a
	/// roll of 8 with lastColor equal to colors[8] returns colors[0].
	/// </summary>
	private UnityEngine.Color GetRandomColor(UnityEngine.Color lastColor)
	{
		int tempRand = UnityEngine.Random.Range(0, 9);
		UnityEngine.Color result = default(UnityEngine.Color);
		if (tempRand == 0 && lastColor != colors[0])
		{
			result = colors[0];
		}
		else
		{
			if (tempRand == 0 && lastColor == colors[0])
			{
				result = colors[1];
			}
			else
			{
				if (tempRand == 1 && lastColor != colors[1])
				{
					result = colors[1];
				}
				else
				{
					if (tempRand == 1 && lastColor == colors[1])
					{
						result = colors[2];
					}
					else
					{
						if (tempRand == 2 && lastColor != colors[2])
						{
							result = colors[2];
						}
						else
						{
							if (tempRand == 2 && lastColor == colors[2])
							{
								result = colors[3];
							}
							else
							{
								if (tempRand == 3 && lastColor != colors[3])
								{
									result = colors[3];
								}
								else
								{
									if (tempRand == 3 && lastColor == colors[3])
									{
										result = colors[4];
									}
									else
									{
										if (tempRand == 4 && lastColor != colors[4])
										{
											result = colors[4];
										}
										else
										{
											if (tempRand == 4 && lastColor == colors[4])
											{
												result = colors[5];
											}
											else
											{
												if (tempRand == 5 && lastColor != colors[5])
												{
													result = colors[5];
												}
												else
												{
													if (tempRand == 5 && lastColor == colors[5])
													{
														result = colors[6];
													}
													else
													{
														if (tempRand == 6 && lastColor != colors[6])
														{
															result = colors[6];
														}
														else
														{
															if (tempRand == 6 && lastColor == colors[6])
															{
																result = colors[7];
															}
															else
															{
																if (tempRand == 7 && lastColor != colors[7])
																{
																	result = colors[7];
																}
																else
																{
																	if (tempRand == 7 && lastColor == colors[7])
																	{
																		result = colors[8];
																	}
																	else
																	{
																		if (tempRand == 8 && lastColor != colors[8])
																		{
																			result = colors[8];
																		}
																		else
																		{
																			if (tempRand == 8 && lastColor == colors[8])
																			{
																				result = colors[0];
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		return result;
	}
	
	/// <summary>
	/// Scrolls three background textures at speeds that grow with the wave: normalizedWave in
	/// standard mode, currentWave in infinity mode, with the speed capped from wave 9 on. The
	/// circuit moves toward negative y, while the vortex and nebula move toward positive y. Each
	/// offset is pulled back by one once it passes -1 or 1.
	/// </summary>
	private void UpdateBgAnimations(float dt)
	{
		float offset = 0;
		if (stageMode == STAGE_STANDARD_MODE)
		{
			if (normalizedWave <= 8)
			{
				// Circuit speed is 0.2 per wave. Example: wave 3 moves it 0.6 units per second,
				// and wave 8 reaches 1.6, the same as the cap, so the speed has no jump.
				offset = dt * (normalizedWave * 0.2f);
			}
			else
			{
				offset = dt * 1.6f;
			}
		}
		else
		{
			if (stageMode == STAGE_INFINITY_MODE)
			{
				if (currentWave <= 8)
				{
					offset = dt * (currentWave * 0.2f);
				}
				else
				{
					offset = dt * 1.6f;
				}
			}
		}
		// While PlayerHandler.deltaWaveEnabled is set, each layer gets an extra speed of 0.66 +
		// 0.01 times the player's y. At the default y of -75 that adds -0.09 per second, which can
		// slow a layer down or reverse it.
		if (playerTransform != null && PlayerHandler.deltaWaveEnabled)
		{
			offset += (0.66f + playerTransform.position.y * 0.01f) * dt;
		}
		bgElectricCircuitRenderer.material.mainTextureOffset = new UnityEngine.Vector2(bgElectricCircuitRenderer.material.mainTextureOffset.x, bgElectricCircuitRenderer.material.mainTextureOffset.y - offset);
		if (bgElectricCircuitRenderer.material.mainTextureOffset.y < -1f)
		{
			bgElectricCircuitRenderer.material.mainTextureOffset = new UnityEngine.Vector2(bgElectricCircuitRenderer.material.mainTextureOffset.x, bgElectricCircuitRenderer.material.mainTextureOffset.y + 1f);
		}
		if (stageMode == STAGE_STANDARD_MODE)
		{
			if (normalizedWave <= 8)
			{
				// Vortex speed is 0.13 plus 0.015 per wave, which reaches the 0.25 cap exactly at
				// wave 8.
				offset = dt * (0.13f + normalizedWave * 0.015f);
			}
			else
			{
				offset = dt * 0.25f;
			}
		}
		else
		{
			if (stageMode == STAGE_INFINITY_MODE)
			{
				if (currentWave <= 8)
				{
					offset = dt * (0.13f + currentWave * 0.015f);
				}
				else
				{
					offset = dt * 0.25f;
				}
			}
		}
		if (playerTransform != null && PlayerHandler.deltaWaveEnabled)
		{
			offset += (0.66f + playerTransform.position.y * 0.01f) * dt;
		}
		bgVortexCylinderRenderer.material.mainTextureOffset = new UnityEngine.Vector2(bgVortexCylinderRenderer.material.mainTextureOffset.x, bgVortexCylinderRenderer.material.mainTextureOffset.y + offset);
		if (bgVortexCylinderRenderer.material.mainTextureOffset.y > 1f)
		{
			bgVortexCylinderRenderer.material.mainTextureOffset = new UnityEngine.Vector2(bgVortexCylinderRenderer.material.mainTextureOffset.x, bgVortexCylinderRenderer.material.mainTextureOffset.y - 1f);
		}
		if (stageMode == STAGE_STANDARD_MODE)
		{
			if (normalizedWave <= 8)
			{
				// Nebula speed is 0.03 plus 0.015 per wave, which reaches the 0.15 cap exactly at
				// wave 8.
				offset = dt * (0.03f + normalizedWave * 0.015f);
			}
			else
			{
				offset = dt * 0.15f;
			}
		}
		else
		{
			if (stageMode == STAGE_INFINITY_MODE)
			{
				if (currentWave <= 8)
				{
					offset = dt * (0.03f + currentWave * 0.015f);
				}
				else
				{
					offset = dt * 0.15f;
				}
			}
		}
		// The nebula only scrolls when enableGraphic is 1, the same condition under which its
		// texture and tint are set.
		if (LoopHandler.enableGraphic == 1)
		{
			if (playerTransform != null && PlayerHandler.deltaWaveEnabled)
			{
				offset += (0.66f + playerTransform.position.y * 0.01f) * dt;
			}
			bgNebulaPlaneRenderer.material.mainTextureOffset = new UnityEngine.Vector2(bgNebulaPlaneRenderer.material.mainTextureOffset.x, bgNebulaPlaneRenderer.material.mainTextureOffset.y + offset);
			if (bgNebulaPlaneRenderer.material.mainTextureOffset.y > 1f)
			{
				bgNebulaPlaneRenderer.material.mainTextureOffset = new UnityEngine.Vector2(bgNebulaPlaneRenderer.material.mainTextureOffset.x, bgNebulaPlaneRenderer.material.mainTextureOffset.y - 1f);
			}
		}
	}
}
