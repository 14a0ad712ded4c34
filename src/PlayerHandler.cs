/*
 * Drives the player ship as a per-frame state machine: it fades in at birth, then in live play it
 * handles movement, automatic fire, timed bonus weapons and wave effects, and at death it fades
 * out, raises the game-over flag and destroys itself. Start resets the shared static state, sets
 * the camera range from the screen aspect, restores the fire level and drones, then spawns the two
 * joysticks that Update reads for movement and aim. OnTriggerEnter applies enemy damage and bonus
 * pickups by collider layer, changing the statics and timers that Update then acts on. Many fields
 * are public statics, such as shieldLife, isRespawn and the weapon flags, so other scripts can
 * read or set them.
 */
using System;
using UnityEngine;

/// <summary>
/// Unity component on the player object; Unity calls Start once, Update every frame, OnTriggerEnter
/// on contacts and OnDestroy at removal. Static fields outlive each instance, so Start has to reset
/// them for every new run.
/// </summary>
[Serializable]
public class PlayerHandler : MonoBehaviour {
	/// <summary>
	/// Sentinel for no state. Static initializers run in textual order, so NONE is already -1 when
	/// state below copies it.
	/// </summary>
	[NonSerialized] private static Int32 NONE = -1;
	[NonSerialized] public static Int32 state = NONE;
	[NonSerialized] public static Int32 LIVE = 1;
	[NonSerialized] public static Int32 DEAD = 2;
	[NonSerialized] public static Int32 GHOST = 3;
	/// <summary>
	/// Never assigned, so it holds the Int32 default 0, which differs from NONE, LIVE, DEAD and
	/// GHOST. cometState reuses these codes for the comet's fade-in and flicker phases.
	/// </summary>
	[NonSerialized] public static Int32 BORN;
	
	/// <summary>
	/// Current fire level, from 1 to VULCAN_MAX_LEVEL; SetVulcanLevel writes it and maps it to a
	/// fire interval and a bullet count.
	/// </summary>
	[NonSerialized] public static Int32 vulcanLevel = 1;
	/// <summary>
	/// Highest level reached; being static it survives restarts, and Start restores one level below
	/// it, so reaching level 7 starts the next run at level 6.
	/// </summary>
	[NonSerialized] public static Int32 lastMaxVulcanLevel = vulcanLevel;
	/// <summary>
	/// Phase codes for bonusFXState; its default 0 equals FADE_IN, so the first blink grows before
	/// it shrinks.
	/// </summary>
	private Int32 FADE_IN = 0;
	private Int32 FADE_OUT = 1;
	
	// DEFENSE LINE
	[NonSerialized] public static TextMesh textShieldLifeTextMesh;
	
	// BONUS ANIM
	private Single BONUS_MAX_SIZE = 4.0f;
	/// <summary>
	/// In the birth blink the ring grows at 12 units per second to scale 4, shrinks back to 0 and
	/// spins at 300 degrees per second; scale 2 is the size it is reset to when the player goes
	/// live.
	/// </summary>
	private Single BONUS_BASE_SIZE = 2.0f;
	private Single BONUS_SCALE_SPEED = 12.0f;
	private Single BONUS_ROTATE_SPEED = 300.0f;
	/// <summary>
	/// Upper bound on how long charge effects spawn at birth; the opacity check in Update also
	/// stops them once the player reaches half opacity.
	/// </summary>
	private Single PLASMA_CHARGE_TTL = 2.0f;
	
	// PLAYER PREFABS
	public Transform vulcanPrefab;
	public Transform sonicBoomPrefab;
	public Transform nuclearBlastPrefab;
	public Transform seekerMisslePrefab;
	public Transform piercingLaserPrefab;
	public Transform electricRadiancePrefab;
	public Transform omegaWavePrefab;
	public Transform thetaWaveParticlesPrefab;
	public Transform deltaWaveParticlesPrefab;
	public Transform cometPrefab;
	public Transform concentrationWavePrefab;
	public Transform dronePrefab;
	
	// OBJ FX PREFABS
	public Transform fxChargePrefab;
	
	// EXPLOSION PREFABS
	public Transform fullExplosionParticlesPrefab;
	
	// JOYSTICK PREFABS
	public Transform joystickMovePrefab;
	public Transform joystickShootPrefab;
	
	// POINTS/BONUS TEXT PREFABS
	public Transform textVulcanUpPrefab;
	public Transform textShieldUpPrefab;
	public Transform textPointsUpPrefab;
	public Transform textWpnSonicBoomPrefab;
	public Transform textWpnNuclearBlastPrefab;
	public Transform textWpnSeekerMisslePrefab;
	public Transform textWpnPiercingLaserPrefab;
	public Transform textWpnElectricRadiancePrefab;
	public Transform textWaveOmegaPrefab;
	public Transform textWaveDeltaPrefab;
	public Transform textWaveThetaPrefab;
	public Transform textDeltaBonusPrefab;
	public Transform textDronePlusPrefab;
	public Transform textShieldDamagePrefab;
	
	// PLAYER VULCAN
	public Transform vulcanVortexTransform;
	public Renderer vulcanVortexRenderer;
	/// <summary>
	/// Counts vulcan volleys and wraps to 0 past one billion so it stays inside Int32; public so
	/// other scripts can read it.
	/// </summary>
	[NonSerialized] public static Int32 vulcanId = 0;
	[NonSerialized] public static Boolean sonicBoomEnabled = false;
	[NonSerialized] public static Boolean nuclearBlastEnabled = false;
	[NonSerialized] public static Boolean seekerMissleEnabled = false;
	[NonSerialized] public static Boolean piercingLaserEnabled = false;
	[NonSerialized] public static Boolean electricRadianceEnabled = false;
	[NonSerialized] public static Int32 nuclearBlastId = 0;
	/// <summary>
	/// Other code sets this to put the live player into the ghost phase on the next frame. Update
	/// clears it at once, and unlike a hit it does not turn on the explosion particles.
	/// </summary>
	[NonSerialized] public static Boolean isRespawn;
	/// <summary>
	/// Time since the last special-weapon shot. Shots subtract the interval instead of zeroing it,
	/// so leftover time carries into the next shot.
	/// </summary>
	[NonSerialized] public static Single specialWeaponTimer = 0.0f;
	/// <summary>
	/// True once the piercing laser has been spawned for the current activation, so only one is
	/// created; it is cleared on expiry or when another weapon replaces the laser.
	/// </summary>
	[NonSerialized] public static Boolean laserCreated = false;
	[NonSerialized] public static Transform piercingLaserTarget = null;
	[NonSerialized] public static Boolean applyPiercingLaserDamage = false;
	[NonSerialized] public static Int32 piercingLaserDamage = 0;
	[NonSerialized] public static Boolean thetaWaveEnabled = false;
	[NonSerialized] public static Boolean deltaWaveEnabled = false;
	/// <summary>
	/// Drone count; static, so it carries into the next Start when the extra content is unlocked
	/// and is zeroed there otherwise.
	/// </summary>
	[NonSerialized] public static Int32 droneNumber = 0;
	
	// PLAYER PARTICLES
	public ParticleSystem explosionParticles;
	
	// BLINK FX PARTICLES
	public Transform bonusFXTransform;
	public Renderer bonusFXRenderer;
	
	// PIERCING LASER
	public TrailRenderer tr;
	
	private Transform objectTransform;
	private Renderer objectRenderer;
	
	private Transform cameraTransform;
	
	/// <summary>
	/// GHOST while invulnerable after a hit or a respawn, NONE otherwise; it is only read in the
	/// LIVE state.
	/// </summary>
	private Int32 subState = NONE;
	private Single ghostTimer;
	private Single translationSpeed;
	private Boolean showBonusFX;
	private Single bonusFXTimer;
	private Single plasmaChargeTimer;
	private Single plasmaChargeDurationTimer;
	/// <summary>
	/// Elapsed time of the active special weapon. All five weapons share it because at most one
	/// runs per frame, and picking up the active weapon again zeroes it to extend the duration.
	/// </summary>
	private Single weaponDurationTimer;
	private Single thetaWaveTimer;
	/// <summary>
	/// Comet phase: BORN while fading in, LIVE while flickering. It starts from the static BORN,
	/// which is already 0 when instance fields initialise.
	/// </summary>
	private Int32 cometState = BORN;
	private Single cometTimer;
	private Boolean cometScaleUp;
	
	/// <summary>
	/// Touch target x in world units. Its last value also sets the direction of the glide after the
	/// finger lifts.
	/// </summary>
	private Single xToReach;
	/// <summary>
	/// Previous target; when the target changes, the ease-in restarts and a new lastDistance is
	/// recorded.
	/// </summary>
	private Single lastXToReach;
	/// <summary>
	/// Distance to the target when it last changed. Half of it is the lowest allowed touch speed,
	/// so a far target keeps the ship fast as it closes in.
	/// </summary>
	private Single lastDistance;
	
	private Joystick rightJoystick;
	private Joystick leftJoystick;
	
	private Transform thetaWaveParticlesTransform;
	private Transform deltaWaveParticlesTransform;
	private Transform cometTransform;
	
	private ParticleSystem thetaWaveParticlesSystem;
	private ParticleSystem deltaWaveParticlesSystem;
	
	/// <summary>
	/// Delta wave flight direction: the player rises to DELTA_WAVE_MAX_Y and then falls back to the
	/// default y.
	/// </summary>
	private Boolean deltaWaveGoUp = true;
	/// <summary>
	/// Per-frame y step during the delta wave, not an acceleration in units per second squared. It
	/// grows by 2·dt per frame going up, is negated at the top, then grows by 1.5·dt per frame on
	/// the way down.
	/// </summary>
	private Single deltaWaveAcceleration = 0;
	/// <summary>
	/// Peak height of the delta wave flight, 20 units above StageHandler's hit limit.
	/// </summary>
	private static Single DELTA_WAVE_MAX_Y = StageHandler.AREA_MAX_Y_HIT_LIMIT + 20;
	[NonSerialized] public static Int32 DELTA_WAVE_HIT_SCORE = 100;
	
	private Renderer cometRenderer;
	private Color cometColor;
	
	private Single rotationAngle;
	/// <summary>
	/// Scratch aim vector shared by every shot; each shot rewrites all three components before it
	/// is used.
	/// </summary>
	private Vector3 dir = Vector3.zero;
	/// <summary>
	/// Scratch Euler angles for the vortex; only y and z are written, so x stays 0.
	/// </summary>
	private Vector3 tmpVec = Vector3.zero;
	private Vector3 upVec = Vector3.up;
	private Vector3 oneVec = Vector3.one;
	private Vector3 zeroVec = Vector3.zero;
	
	private Color vulcanVortexColor;
	private Color bonusFXColor;
	
	[NonSerialized] private static Single TRANSLATION_SPEED = 60.0f;
	/// <summary>
	/// Top speed in units per second; caps both keyboard movement and touch speed.
	/// </summary>
	[NonSerialized] private static Single TRANSLATION_MAX_SPEED = 150.0f;
	[NonSerialized] private static Single ROTATION_SPEED = 70.0f;
	/// <summary>
	/// Vortex pulse rate: alpha rises at 8 per second and falls at half that.
	/// </summary>
	[NonSerialized] private static Single FADE_SPEED = 8.0f;
	/// <summary>
	/// Interval between random comet alpha changes, about 33 changes a second.
	/// </summary>
	[NonSerialized] private static Single COMET_TTL = 0.03f;
	
	/// <summary>
	/// Seconds between volleys: level 1 uses 0.15, levels 2 to 5 use 0.12, levels 6 to 13 use 0.09.
	/// </summary>
	private static Single VULCAN_TTL_1 = 0.15f;
	private static Single VULCAN_TTL_2 = 0.12f;
	private static Single VULCAN_TTL_3 = 0.09f;
	/// <summary>
	/// Highest fire level. Levels above 10 need the extra content, because SetVulcanLevel refuses
	/// them otherwise.
	/// </summary>
	[NonSerialized] public static Int32 VULCAN_MAX_LEVEL = 13;
	/// <summary>
	/// Time since the last volley. It is reset to 0 on each shot, so any time past the interval is
	/// dropped.
	/// </summary>
	private Single vulcanTimer = 0.0f;
	private Single vulcanTimerTTL;
	private Int32 numVulcan = 1;
	private Vector3 vulcanPos;
	
	/// <summary>
	/// Shot intervals: sonic boom every 0.25 s, nuclear blast and seeker missiles every 1 s,
	/// electric radiance every 2 s.
	/// </summary>
	private static Single SONIC_BOOM_TTL = 0.25f;
	private static Single NUCLEAR_BLAST_TTL = 1.0f;
	private static Single SEEKER_MISSLE_TTL = 1.0f;
	private static Single PIERCING_LASER_TTL = 2.0f;
	private static Single ELECTRIC_RADIANCE_TTL = 2.0f;
	/// <summary>
	/// Special weapon lifetimes: 7 s for sonic boom, nuclear blast and seeker missiles, and 14 s
	/// for the piercing laser and electric radiance. A 7 s sonic boom at 0.25 s intervals fires 28
	/// times.
	/// </summary>
	[NonSerialized] public static Single WEAPON_DURATION_1_TTL = 7.0f;
	[NonSerialized] public static Single WEAPON_DURATION_2_TTL = 14.0f;
	
	/// <summary>
	/// Theta wave lifetime in seconds; every theta pickup restarts it.
	/// </summary>
	[NonSerialized] public static Single THETA_WAVE_TTL = 10.0f;
	
	/// <summary>
	/// Vortex pulse direction: true while fading out, false while fading in. Update flips it when
	/// alpha reaches 0 or 1.
	/// </summary>
	private Boolean toFadeVortex = false;

	/// <summary>
	/// Shield is a percentage from 0 to 100. With DEFAULT_SHIELD_DAMAGE at 20, five enemy hits from
	/// full shield kill the player.
	/// </summary>
	[NonSerialized] public static Int32 MAX_SHIELD_LIFE = 100;
	[NonSerialized] public static Int32 shieldLife = MAX_SHIELD_LIFE;
	/// <summary>
	/// Last shield value shown. Comparing shieldLife with it detects changes made anywhere, adds
	/// drops to the stage damage total and refreshes the text once per change.
	/// </summary>
	[NonSerialized] public static Int32 lastShieldLife = shieldLife;
	[NonSerialized] public static Int32 DEFAULT_SHIELD_DAMAGE = 20;
	
	private Boolean toFadePlayer = true;
	
	/// <summary>
	/// Length of the invulnerable ghost phase after a hit or a respawn, in seconds.
	/// </summary>
	private Single GHOST_TTL = 2.0f;
	private Single baseSpeed;
	/// <summary>
	/// After the finger lifts, this grows by 20·dt each frame and is subtracted from
	/// translationSpeed, so the glide stops within a few frames.
	/// </summary>
	private Single releaseDeceleration;
	/// <summary>
	/// Scales the per-frame touch step between 0.5 and 1 to ease the approach to the target.
	/// </summary>
	private Single decelerationFactor = 1.0f;
	
	private Color objectColor;
	
	/// <summary>
	/// FADE_IN or FADE_OUT phase of the blink ring, shared by the birth blink and the bonus
	/// flashes.
	/// </summary>
	private Int32 bonusFXState;
	private Single BONUS_FX_TTL = 0.6f;
	
	private Single BASE_CAMERA_X_LIMIT = 20.0f;
	/// <summary>
	/// Camera x range that matches the player's full range. Start sets it from the screen aspect;
	/// if the aspect matches none of the known values it stays 0 and the camera stays at x 0.
	/// </summary>
	private Single cameraXLimit;
	[NonSerialized] public static Single PLAYER_X_LIMIT = 82.0f;
	/// <summary>
	/// Reciprocal of PLAYER_X_LIMIT, so x·PLAYER_X_LIMIT_MULT maps the player's x from the range
	/// ±82 to ±1 with one multiply.
	/// </summary>
	[NonSerialized] public static Single PLAYER_X_LIMIT_MULT = 1.0f / PLAYER_X_LIMIT;
	private Single cameraSpeed = 30.0f;
	
	/// <summary>
	/// Drone columns at half the player range, at x −41 and +41.
	/// </summary>
	[NonSerialized] public static Single DRONE_START_X_1 = -(PLAYER_X_LIMIT * 0.5f);
	[NonSerialized] public static Single DRONE_START_X_2 = -DRONE_START_X_1;
	[NonSerialized] public static Int32 DRONE_MAX_COUNT = 6;
	/// <summary>
	/// Drone slots laid out as three rows of left/right pairs. A destroyed drone compares equal to
	/// null under Unity's object equality, which frees its slot.
	/// </summary>
	private Transform[] dronesArray = new Transform[DRONE_MAX_COUNT];

	/// <summary>
	/// Spawns the aim and move joysticks under the player's grandparent and caches their Joystick
	/// components. It needs objectTransform, so Start calls it last. Update reads rightJoystick for
	/// every shot's aim and leftJoystick for touch movement, so both must load.
	/// </summary>
	public virtual void LoadInGameAssets() {
		// INSTANTIATE JOYSTICKS AND SET RELATIVE VARIABLES
		Transform joystickShootTransform = (Transform) Instantiate(joystickShootPrefab, joystickShootPrefab.position, joystickShootPrefab.rotation);
		joystickShootTransform.parent = objectTransform.parent.parent;
		Transform joystickMoveTransform = (Transform) Instantiate(joystickMovePrefab, joystickMovePrefab.position, joystickMovePrefab.rotation);
		joystickMoveTransform.parent = objectTransform.parent.parent;
		rightJoystick = (Joystick) joystickShootTransform.GetComponent(typeof(Joystick));
		leftJoystick = (Joystick) joystickMoveTransform.GetComponent(typeof(Joystick));
		rightJoystick.LoadInGameAssets();
		leftJoystick.LoadInGameAssets();
	}
	
	/// <summary>
	/// Releases both joysticks. The null checks let it run from OnDestroy even if the joysticks
	/// were never loaded.
	/// </summary>
	public virtual void UnloadInGameAssets() {
		// DESTROY JOYSTICKS
		if(rightJoystick != null) {
			rightJoystick.UnloadInGameAssets();
			Destroy(rightJoystick.gameObject);
		}
		if(leftJoystick != null) {
			leftJoystick.UnloadInGameAssets();
			Destroy(leftJoystick.gameObject);
		}
	}
	
	/// <summary>
	/// Resets every shared static at spawn, because statics keep the values left by the previous
	/// player. The cached transform has to come first, since drones and joysticks are placed
	/// relative to it.
	/// </summary>
	public virtual void Start() {
		objectTransform = transform;
		objectRenderer = renderer;
		
		// Finds the camera by name and centres it; Update then shifts it every frame in proportion
		// to the player's x.
		cameraTransform = GameObject.Find("Camera").transform;
		Vector3 cameraPosition = cameraTransform.position;
		cameraPosition.x = 0;
		cameraTransform.position = cameraPosition;

		Single xWidth = LoopHandler.xWidth;
		Single yHeight = LoopHandler.yHeight;
		Single windowAR = xWidth / yHeight;
		// ARMult scales each aspect's camera range and speed by how the window aspect differs from
		// the detected device aspect. When the two are equal it is 1, so a 3:2 device gets a range
		// of 30.
		Single ARMult = windowAR / LoopHandler.deviceScreenAR;
		if(LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_3_2) {
			cameraXLimit = 30.0f * ARMult;
			cameraSpeed = 70.0f * ARMult;
		}
		else if(LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_4_3) {
			cameraXLimit = 33.0f * ARMult;
			cameraSpeed = 80.0f * ARMult;
		}
		else if(LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_5_3) {
			cameraXLimit = 24.0f * ARMult;
			cameraSpeed = 60.0f * ARMult;
		}
		else if(LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_5_3_B) {
			cameraXLimit = 24.0f * ARMult;
			cameraSpeed = 60.0f * ARMult;
		}
		else if(LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_16_9) {
			cameraXLimit = 20 * ARMult;
			cameraSpeed = 50.0f * ARMult;
		}
		else if(LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_16_10) {
			cameraXLimit = 24.0f * ARMult;
			cameraSpeed = 60.0f * ARMult;
		}

		// Vortex and player start fully transparent. Update animates the tint alpha, and the BORN
		// state fades the player in.
		vulcanVortexColor = vulcanVortexRenderer.material.GetColor("_TintColor");
		vulcanVortexColor.a = 0;
		vulcanVortexRenderer.material.SetColor("_TintColor", vulcanVortexColor);
		vulcanVortexRenderer.material.color = vulcanVortexColor;
		
		objectColor = objectRenderer.material.color;
		objectColor.a = 0;
		objectRenderer.material.color = objectColor;

		// Cached so that bonus flashes change only the alpha of this tint.
		bonusFXColor = bonusFXRenderer.material.GetColor("_TintColor");
		
		state = BORN;
		shieldLife = MAX_SHIELD_LIFE;
		lastShieldLife = shieldLife;
		nuclearBlastId = 0;
		vulcanId = 0;
		sonicBoomEnabled = false;
		nuclearBlastEnabled = false;
		seekerMissleEnabled = false;
		piercingLaserEnabled = false;
		electricRadianceEnabled = false;
		
		// SET VULCAN FROM LAST MAX VULCAN LEVEL REACHED
		vulcanLevel = 1;
		// A best level of 1 starts at 1; otherwise the run restarts one level below the best, so a
		// lastMaxVulcanLevel of 5 gives level 4.
		if(lastMaxVulcanLevel == 1)
			SetVulcanLevel(vulcanLevel);
		else
			SetVulcanLevel(lastMaxVulcanLevel - 1);

		// RESET INFINITY MODE PARAMS
		specialWeaponTimer = 0;
		laserCreated = false;
		piercingLaserTarget = null;
		applyPiercingLaserDamage = false;
		piercingLaserDamage = 0;
		thetaWaveEnabled = false;
		deltaWaveEnabled = false;
		// Drones carry over between runs only with the extra content; otherwise the count is
		// cleared.
		if(LoopHandler.isContent1Unlocked == false) {
			droneNumber = 0;
		}
		else {
			if(droneNumber > 0)
				CreateDronesAtStart();
		}
		// textShieldLifeTextMesh has to be assigned by other code before Start runs.
		textShieldLifeTextMesh.text = shieldLife + "%";
		
		// LOAD JOYSTICKS, VFX, ETC
		LoadInGameAssets();
	}

	/// <summary>
	/// Runs the state machine once per frame: BORN fades in, LIVE handles all of play, DEAD fades
	/// out and ends the game. It still runs during pause when a wave-up is pending, so the player
	/// keeps animating between waves.
	/// </summary>
	public virtual void Update() {
		if(LoopHandler.gameInPause && LoopHandler.needWaveUpState == false)
			return;
		Single dt = Time.deltaTime;
		// Caps the step at 1/16 s so a long frame cannot push timers, fades or movement too far; a
		// 0.2 s hitch advances everything by only 0.0625 s.
		if(dt > 0.0625f)
			dt = 0.0625f;
		
		if(state == BORN) {
			// FADE IN PLAYER AT THE START
			if(objectColor.a < 1.0f) {
				// Alpha rises by 1 per second, so the fade-in takes one second. The clamp sets
				// exactly 1.0 so that the equality test further down can pass.
				objectColor.a += dt;
				SetObjectAlpha();
				if(objectColor.a > 1.0f) {
					objectColor.a = 1.0f;
					SetObjectAlpha();
				}
			}
			// Charges spawn every 0.12 s while opacity is below half, which is the first half
			// second. That gives about four bursts, each with a random rotation and extra size.
			if(plasmaChargeDurationTimer < PLASMA_CHARGE_TTL && objectColor.a < 0.5f) {
				// INIT PLASMA CHARGE
				plasmaChargeDurationTimer += dt;
				plasmaChargeTimer += dt;
				if(plasmaChargeTimer >= 0.12f) {
					plasmaChargeTimer -= 0.12f;
					Transform fxCharge = (Transform) Instantiate(fxChargePrefab, objectTransform.position, UnityEngine.Random.rotation);
					fxCharge.localScale = fxCharge.localScale + Vector3.one * UnityEngine.Random.Range(0, 1.5f);
					fxCharge.parent = objectTransform.parent;
				}
			}
			// BLINK FX
			bonusFXTransform.Rotate(0, 0, dt * BONUS_ROTATE_SPEED);
			if(bonusFXState == FADE_IN) {
				if(bonusFXTransform.localScale.x < BONUS_MAX_SIZE) {
					bonusFXTransform.localScale = bonusFXTransform.localScale + oneVec * dt * BONUS_SCALE_SPEED;
					if(bonusFXTransform.localScale.x > BONUS_MAX_SIZE) {
						bonusFXTransform.localScale = oneVec * BONUS_MAX_SIZE;
						bonusFXState = FADE_OUT;
					}
				}
			}
			else {
				if(bonusFXState == FADE_OUT) {
					if(bonusFXTransform.localScale.x > 0) {
						bonusFXTransform.localScale = bonusFXTransform.localScale - oneVec * dt * BONUS_SCALE_SPEED;
						if(bonusFXTransform.localScale.x < 0)
							bonusFXTransform.localScale = zeroVec;
					}
				}
			}
			// The switch to LIVE waits until both the fade-in and the blink have finished, and
			// both tests rely on the exact values set by the clamps above. The ring is then reset
			// to base size, made transparent and set to FADE_IN for the bonus flashes.
			if(objectColor.a == 1.0f) {
				if(bonusFXTransform.localScale.x == 0) {
					bonusFXTransform.localScale = oneVec * BONUS_BASE_SIZE;
					bonusFXColor.a = 0;
					bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
					bonusFXState = FADE_IN;
					state = LIVE;
				}
			}
		}
		else if(state == LIVE) {
			// RESET DECELERATION OF MOVEMENT
			if(LoopHandler.needWaveUpState) {
				decelerationFactor = 1.0f;
				releaseDeceleration = 0;
				lastXToReach = 0;
				lastDistance = 0;
				translationSpeed = 0;
			}
			// BONUS FX
			if(showBonusFX) {
				bonusFXTransform.Rotate(0, 0, dt * BONUS_ROTATE_SPEED);
				bonusFXTimer += dt;
				if(bonusFXTimer >= BONUS_FX_TTL) {
					bonusFXTimer = 0;
					bonusFXState = FADE_OUT;
				}
				if(bonusFXState == FADE_IN) {
					if(bonusFXColor.a < 1.0f) {
						bonusFXColor.a += dt;
						bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
						if(bonusFXColor.a > 1.0f) {
							bonusFXColor.a = 1.0f;
							bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
						}
					}
				}
				else if(bonusFXState == FADE_OUT) {
					if(bonusFXColor.a > 0) {
						bonusFXColor.a -= dt * 2.5f;
						bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
						if(bonusFXColor.a <= 0) {
							bonusFXColor.a = 0;
							bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
							showBonusFX = false;
						}
					}
				}
			}
			// RESPAWN PLAYER AFTER SHIELD SHOT
			if(isRespawn == true) {
				subState = GHOST;
				isRespawn = false;
			}
			// Ghost phase: the player fades to half opacity at 1 per second for GHOST_TTL, 2 s,
			// and OnTriggerEnter skips enemy damage meanwhile. At the end the hit particles stop,
			// and the else branch fades the player back to full opacity.
			if(subState == GHOST) {
				// FADE PLAYER AFTER SHIELD SHOT
				if(objectColor.a > 0.5f) {
					objectColor.a -= dt;
					SetObjectAlpha();
					if(objectColor.a < 0.5f) {
						objectColor.a = 0.5f;
						SetObjectAlpha();
					}
				}
				ghostTimer += dt;
				if(ghostTimer >= GHOST_TTL) {
					ghostTimer = 0;
					subState = NONE;
					explosionParticles.enableEmission = false;
				}
			}
			else {
				// FADE PLAYER AT THE START
				if(objectColor.a < 1.0f) {
					objectColor.a += dt;
					SetObjectAlpha();
					if(objectColor.a > 1.0f) {
						objectColor.a = 1.0f;
						SetObjectAlpha();
					}
				}
			}
			if(!LoopHandler.needWaveUpState) {
				// Keyboard movement reaches up to 150 units per second. The axis is negated so it
				// follows the same mirrored mapping as the touch joystick. It moves only while
				// inside the limits, and the clamp below snaps any overshoot back.
				if(LoopHandler.devicePlatform == LoopHandler.PLATFORM_DESKTOP) {
					// MOVE PLAYER WITH KEYBOARD
					if(objectTransform.position.x >= -PLAYER_X_LIMIT && objectTransform.position.x <= PLAYER_X_LIMIT) {
						SetPositionX(objectTransform, objectTransform.position.x + -Input.GetAxis("Horizontal") * dt * TRANSLATION_MAX_SPEED);
					}
				}
				else {
					// MOVE PLAYER WITH TOUCH INPUT
					if(leftJoystick.IsFingerDown()) {
						if(releaseDeceleration != 0)
							releaseDeceleration = 0;
						// Joystick x maps to a target with the same mirroring, so a joystick x of
						// 0.5 gives a target of −41.
						xToReach = -leftJoystick.position.x * PLAYER_X_LIMIT;
						Single distance = Mathf.Abs(xToReach - objectTransform.position.x);
						// A new target restarts the ease-in and records the starting distance.
						if(xToReach != lastXToReach) {
							lastXToReach = xToReach;
							lastDistance = distance;
							decelerationFactor = 1.0f;
						}
						Single absXToReach = Mathf.Abs(xToReach);
						// SPEED IS BOUND TO DISTANCE FROM FINGER
						if(absXToReach < PLAYER_X_LIMIT)
							baseSpeed = Mathf.Clamp(distance * 6.0f, lastDistance * 0.5f, TRANSLATION_MAX_SPEED);
						else if(absXToReach >= PLAYER_X_LIMIT) {
							baseSpeed = Mathf.Clamp(distance * 6.0f, baseSpeed, TRANSLATION_MAX_SPEED);
						}
						translationSpeed = baseSpeed * dt;
						// IF DISTANCE IS CLOSE BEGIN DECELERATION
						if(distance < translationSpeed * 6.0f && absXToReach < PLAYER_X_LIMIT)
							decelerationFactor = Mathf.Clamp(decelerationFactor - 7.0f * dt, 0.5f, 1.0f);
						else if(absXToReach >= PLAYER_X_LIMIT)
							decelerationFactor = 1.0f;
						// DECELERATION IS A STUPID ACCELERATION
						translationSpeed *= decelerationFactor;
						// MOVE PLAYER
						if(xToReach < objectTransform.position.x) {
							SetPositionX(objectTransform, objectTransform.position.x + -translationSpeed);
							if(objectTransform.position.x <= xToReach) {
								SetPositionX(objectTransform, xToReach);
								decelerationFactor = 1.0f;
								lastXToReach = 0;
								lastDistance = 0;
							}
						}
						else if(xToReach > objectTransform.position.x) {
							SetPositionX(objectTransform, objectTransform.position.x + translationSpeed);
							if(objectTransform.position.x >= xToReach) {
								SetPositionX(objectTransform, xToReach);
								decelerationFactor = 1.0f;
								lastXToReach = 0;
								lastDistance = 0;
							}
						}
					}
					else {
						// IF FINGER IS NOT DOWN BUT THE PLAYER IS MOVING DECELERATE TO STOP
						if(translationSpeed != 0) {
							decelerationFactor = 1.0f;
							lastXToReach = 0;
							lastDistance = 0;
							releaseDeceleration += 20.0f * dt;
							translationSpeed -= releaseDeceleration;
							if(translationSpeed < 0)
								translationSpeed = 0;
							if(xToReach < objectTransform.position.x) {
								SetPositionX(objectTransform, objectTransform.position.x + -translationSpeed);
							}
							else if(xToReach > objectTransform.position.x) {
								SetPositionX(objectTransform, objectTransform.position.x + translationSpeed);
							}
						}
					}
				}
			}
			// STOP PLAYER AT SCREEN BOUNDS
			if(objectTransform.position.x < -PLAYER_X_LIMIT) {
				SetPositionX(objectTransform, -PLAYER_X_LIMIT);
			}
			else if(objectTransform.position.x > PLAYER_X_LIMIT) {
				SetPositionX(objectTransform, PLAYER_X_LIMIT);
			}
			// CAMERA FOLLOW LITTLE X TRANSLATION
			SetPositionX(cameraTransform, cameraXLimit * objectTransform.position.x * PLAYER_X_LIMIT_MULT);
			// FADE VULCAN VORTEX
			if(toFadeVortex) {
				if(vulcanVortexColor.a >= 0) {
					vulcanVortexColor.a -= dt * FADE_SPEED * 0.5f;
					if(vulcanVortexColor.a <= 0) {
						vulcanVortexColor.a = 0;
						toFadeVortex = false;
					}
					vulcanVortexRenderer.material.SetColor("_TintColor", vulcanVortexColor);
				}
			}
			else if(toFadeVortex == false) {
				if(vulcanVortexColor.a <= 1.0f) {
					vulcanVortexColor.a += dt * FADE_SPEED;
					if(vulcanVortexColor.a >= 1.0f) {
						vulcanVortexColor.a = 1.0f;
						toFadeVortex = true;
					}
					vulcanVortexRenderer.material.SetColor("_TintColor", vulcanVortexColor);
				}
			}
			// Keeps only the vortex's z angle, zeroes x and y, then spins it at 140 degrees per
			// second.
			tmpVec.y = 0;
			tmpVec.z = vulcanVortexTransform.eulerAngles.z;
			vulcanVortexTransform.eulerAngles = tmpVec;
			vulcanVortexTransform.Rotate(0, 0, dt * ROTATION_SPEED * 2);
			// No firing during a wave-up or during the delta wave flight; the special weapon
			// timers below pause too.
			if(!LoopHandler.needWaveUpState && !deltaWaveEnabled) {
				// SHOOT HANDLING
				vulcanTimer += dt;
				// One volley per interval; numVulcan, set by SetVulcanLevel, picks a pattern of 1
				// to 4 bullets.
				if(vulcanTimer >= vulcanTimerTTL) {
					AudioManager.PlaySoundFX(AudioManager.PLAYER_VULCAN);
					vulcanTimer = 0;
					switch(numVulcan) {
					case 1:
						Transform vulcan1 = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan1.parent = objectTransform.parent;
						// Aim comes from the shooting joystick's x with a fixed upward part of
						// 0.5, so the aim vector always points upward and tilts further as the
						// joystick moves sideways.
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan1.Rotate(0, 0, -rotationAngle);
						// A single bullet starts 12 units above the ship in world y, whatever the
						// aim.
						vulcanPos = vulcan1.position;
						vulcanPos.y = vulcan1.position.y + 12.0f;
						vulcan1.position = vulcanPos;
						break;
					case 2:
						Transform vulcan2a = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan2a.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan2a.Rotate(0, 0, -rotationAngle);
						// Offsets run along the bullet's own rotated axes, so the pair stays side
						// by side across the aim line, 12 ahead and 3 to each side.
						vulcan2a.position = vulcan2a.position + vulcan2a.up * 12.0f + vulcan2a.right * 3.0f;
						Transform vulcan2b = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan2b.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan2b.Rotate(0, 0, -rotationAngle);
						vulcan2b.position = vulcan2b.position + vulcan2b.up * 12.0f + vulcan2b.right * -3.0f;
						break;
					case 3:
						Transform vulcan3a = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan3a.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan3a.Rotate(0, 0, -rotationAngle);
						vulcan3a.position = vulcan3a.position + vulcan3a.up * 12.0f + vulcan3a.right * 4.0f;
						Transform vulcan3b = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan3b.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan3b.Rotate(0, 0, -rotationAngle);
						vulcan3b.position = vulcan3b.position + vulcan3b.up * 12.0f + vulcan3b.right * -4.0f;
						Transform vulcan3c = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan3c.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan3c.Rotate(0, 0, -rotationAngle);
						// The third bullet sits in the middle, further ahead at 16.
						vulcan3c.position = vulcan3c.position + vulcan3c.up * 16.0f;
						break;
					case 4:
						Transform vulcan4a = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan4a.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan4a.Rotate(0, 0, -rotationAngle);
						// Four bullets: an inner pair 16 ahead at ±1.8 and an outer pair 10 ahead
						// at ±5.
						vulcan4a.position = vulcan4a.position + vulcan4a.up * 16.0f + vulcan4a.right * 1.8f;
						Transform vulcan4b = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan4b.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan4b.Rotate(0, 0, -rotationAngle);
						vulcan4b.position = vulcan4b.position + vulcan4b.up * 16.0f + vulcan4b.right * -1.8f;
						Transform vulcan4c = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan4c.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan4c.Rotate(0, 0, -rotationAngle);
						vulcan4c.position = vulcan4c.position + vulcan4c.up * 10.0f + vulcan4c.right * 5.0f;
						Transform vulcan4d = (Transform) Instantiate(vulcanPrefab, objectTransform.position, vulcanPrefab.rotation);
						vulcan4d.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						vulcan4d.Rotate(0, 0, -rotationAngle);
						vulcan4d.position = vulcan4d.position + vulcan4d.up * 10.0f + vulcan4d.right * -5.0f;
						break;
					}
					// Wraps well below the Int32 maximum of about 2.1 billion.
					vulcanId++;
					if(vulcanId > 1000000000)
						vulcanId = 0;
				}
				// INFINITY MODE SPECIAL WEAPON
				Transform bonusWeapon = null;
				if(sonicBoomEnabled) {
					weaponDurationTimer += dt;
					if(weaponDurationTimer >= WEAPON_DURATION_1_TTL) {
						weaponDurationTimer = 0;
						sonicBoomEnabled = false;
					}
					specialWeaponTimer += dt;
					if(specialWeaponTimer >= SONIC_BOOM_TTL) {
						AudioManager.PlaySoundFX(AudioManager.SONIC_BOOM);
						specialWeaponTimer -= SONIC_BOOM_TTL;
						bonusWeapon = (Transform) Instantiate(sonicBoomPrefab, objectTransform.position, sonicBoomPrefab.rotation);
						bonusWeapon.parent = objectTransform.parent;
					}
				}
				else if(nuclearBlastEnabled) {
					weaponDurationTimer += dt;
					if(weaponDurationTimer >= WEAPON_DURATION_1_TTL) {
						weaponDurationTimer = 0;
						nuclearBlastEnabled = false;
					}
					specialWeaponTimer += dt;
					if(specialWeaponTimer >= NUCLEAR_BLAST_TTL) {
						AudioManager.PlaySoundFX(AudioManager.NUCLEAR_BLAST);
						specialWeaponTimer -= NUCLEAR_BLAST_TTL;
						bonusWeapon = (Transform) Instantiate(nuclearBlastPrefab, objectTransform.position, nuclearBlastPrefab.rotation);
						bonusWeapon.parent = objectTransform.parent;
						dir.x = rightJoystick.position.x;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						bonusWeapon.Rotate(0, 0, -rotationAngle);
						// With one vulcan, the blast starts 12 units up in world y, like a single
						// bullet.
						if(numVulcan == 1) {
							vulcanPos = bonusWeapon.position;
							vulcanPos.y = bonusWeapon.position.y + 12.0f;
							bonusWeapon.position = vulcanPos;
						}
						nuclearBlastId++;
					}
				}
				else if(seekerMissleEnabled) {
					weaponDurationTimer += dt;
					if(weaponDurationTimer >= WEAPON_DURATION_1_TTL) {
						weaponDurationTimer = 0;
						seekerMissleEnabled = false;
					}
					specialWeaponTimer += dt;
					if(specialWeaponTimer >= SEEKER_MISSLE_TTL) {
						AudioManager.PlaySoundFX(AudioManager.SEEKER_MISSLE);
						specialWeaponTimer -= SEEKER_MISSLE_TTL;
						bonusWeapon = (Transform) Instantiate(seekerMisslePrefab, objectTransform.position, seekerMisslePrefab.rotation);
						bonusWeapon.parent = objectTransform.parent;
						// Four missiles per shot, aimed up-right, shallower right, up-left and
						// shallower left; their aim does not follow the joystick.
						dir.x = 1.0f;
						dir.y = 1.0f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						bonusWeapon.Rotate(0, 0, -rotationAngle);
						bonusWeapon = (Transform) Instantiate(seekerMisslePrefab, objectTransform.position, seekerMisslePrefab.rotation);
						bonusWeapon.parent = objectTransform.parent;
						dir.x = 1.0f;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						bonusWeapon.Rotate(0, 0, -rotationAngle);
						bonusWeapon = (Transform) Instantiate(seekerMisslePrefab, objectTransform.position, seekerMisslePrefab.rotation);
						bonusWeapon.parent = objectTransform.parent;
						dir.x = -1.0f;
						dir.y = 1.0f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						bonusWeapon.Rotate(0, 0, -rotationAngle);
						bonusWeapon = (Transform) Instantiate(seekerMisslePrefab, objectTransform.position, seekerMisslePrefab.rotation);
						bonusWeapon.parent = objectTransform.parent;
						dir.x = -1.0f;
						dir.y = 0.5f;
						dir.z = 0;
						rotationAngle = GameUtility.ComputeOrientedAngleFast(dir.normalized, upVec);
						bonusWeapon.Rotate(0, 0, -rotationAngle);
					}
				}
				else if(piercingLaserEnabled) {
					weaponDurationTimer += dt;
					// The laser lasts 14 s and spawns once per activation; expiry clears
					// laserCreated so that the next pickup spawns a new one.
					if(weaponDurationTimer >= WEAPON_DURATION_2_TTL) {
						weaponDurationTimer = 0;
						piercingLaserEnabled = false;
						laserCreated = false;
					}
					else {
						if(laserCreated == false) {
							bonusWeapon = (Transform) Instantiate(piercingLaserPrefab, objectTransform.position, piercingLaserPrefab.rotation);
							bonusWeapon.parent = objectTransform.parent;
							laserCreated = true;
						}
					}
				}
				else if(electricRadianceEnabled) {
					weaponDurationTimer += dt;
					if(weaponDurationTimer >= WEAPON_DURATION_2_TTL) {
						weaponDurationTimer = 0;
						electricRadianceEnabled = false;
					}
					specialWeaponTimer += dt;
					if(specialWeaponTimer >= ELECTRIC_RADIANCE_TTL) {
						AudioManager.PlaySoundFX(AudioManager.ELECTRIC_RADIANCE);
						specialWeaponTimer -= ELECTRIC_RADIANCE_TTL;
						bonusWeapon = (Transform) Instantiate(electricRadiancePrefab, objectTransform.position, electricRadiancePrefab.rotation);
						// Parented to the player itself so the radiance follows the ship, while
						// the other shots go under the shared parent.
						bonusWeapon.parent = objectTransform;
					}
				}
			}
			// SPECIAL COMBOS FOR INFINITY MODE
			if(!LoopHandler.needWaveUpState) {
				// The theta wave runs for 10 s of time outside wave-ups. On expiry, emission stops
				// and the particle object is destroyed 3 s later so existing particles can finish.
				if(thetaWaveEnabled) {
					thetaWaveTimer += dt;
					if(thetaWaveTimer >= THETA_WAVE_TTL) {
						thetaWaveTimer = 0;
						thetaWaveEnabled = false;
						Destroy(thetaWaveParticlesTransform.gameObject, 3.0f);
						thetaWaveParticlesSystem.enableEmission = false;
					}
				}
			}
			// Delta wave flight: the y step grows by 2·dt per frame going up, is negated at the
			// peak and then grows by 1.5·dt per frame. Because the step changes more slowly on the
			// way down, the descent covers about 4/3 of the climb before the step reaches zero.
			// With a steady dt the ship therefore reaches the default y, where it stops, clears
			// the wave and resumes the tweens paused at pickup.
			if(deltaWaveEnabled) {
				// SPECIAL COMBOS FOR INFINITY MODE
				if(deltaWaveGoUp) {
					deltaWaveAcceleration += dt * 2.0f;
					SetPositionY(objectTransform, objectTransform.position.y + deltaWaveAcceleration);
					if(objectTransform.position.y >= DELTA_WAVE_MAX_Y) {
						SetPositionY(objectTransform, DELTA_WAVE_MAX_Y);
						deltaWaveGoUp = false;
						deltaWaveAcceleration = -deltaWaveAcceleration;
					}
				}
				else if(deltaWaveGoUp == false) {
					deltaWaveAcceleration += dt * 1.5f;
					SetPositionY(objectTransform, objectTransform.position.y + deltaWaveAcceleration);
					if(objectTransform.position.y <= StageHandler.PLAYER_DEFAULT_Y_POS) {
						SetPositionY(objectTransform, StageHandler.PLAYER_DEFAULT_Y_POS);
						deltaWaveGoUp = true;
						deltaWaveEnabled = false;
						deltaWaveAcceleration = 0;
						if(deltaWaveParticlesTransform != null)
							Destroy(deltaWaveParticlesTransform.gameObject, 3.0f);
						deltaWaveParticlesSystem.enableEmission = false;
						iTween.Resume();
					}
				}
				// The comet fades in at 4 per second, then becomes LIVE.
				if(cometState == BORN) {
					if(cometColor.a < 1.0f) {
						cometColor.a += dt * 4.0f;
						cometRenderer.material.SetColor("_TintColor", cometColor);
					}
					if(cometColor.a >= 1.0f) {
						cometColor.a = 1.0f;
						cometRenderer.material.SetColor("_TintColor", cometColor);
						cometState = LIVE;
					}
					// In both phases the comet's x scale swings between 0.8 and 1.2 at 5 per
					// second.
					if(cometTransform.localScale.x > 0.8f && cometScaleUp == false) {
						SetLocalScaleX(cometTransform, cometTransform.localScale.x - dt * 5.0f);
						if(cometTransform.localScale.x <= 0.8f) {
							SetLocalScaleX(cometTransform, 0.8f);
							cometScaleUp = true;
						}
					}
					else if(cometTransform.localScale.x < 1.2f && cometScaleUp == true) {
						SetLocalScaleX(cometTransform, cometTransform.localScale.x + dt * 5.0f);
						if(cometTransform.localScale.x >= 1.2f) {
							SetLocalScaleX(cometTransform, 1.2f);
							cometScaleUp = false;
						}
					}
				}
				else if(cometState == LIVE) {
					// A LIVE comet flickers to a random alpha between 0.3 and 1 every COMET_TTL.
					cometTimer += dt;
					if(cometTimer >= COMET_TTL) {
						cometTimer = 0;
						cometColor.a = UnityEngine.Random.Range(0.3f, 1.0f);
						cometRenderer.material.SetColor("_TintColor", cometColor);
					}
					if(cometTransform.localScale.x > 0.8f && cometScaleUp == false) {
						SetLocalScaleX(cometTransform, cometTransform.localScale.x - dt * 5.0f);
						if(cometTransform.localScale.x <= 0.8f) {
							SetLocalScaleX(cometTransform, 0.8f);
							cometScaleUp = true;
						}
					}
					else if(cometTransform.localScale.x < 1.2f && cometScaleUp == true) {
						SetLocalScaleX(cometTransform, cometTransform.localScale.x + dt * 5.0f);
						if(cometTransform.localScale.x >= 1.2f) {
							SetLocalScaleX(cometTransform, 1.2f);
							cometScaleUp = false;
						}
					}
				}
			}
			else {
				// Outside the delta wave, a leftover comet fades at 2 per second and is destroyed
				// at 0. Until then cometTransform is not null, so OnTriggerEnter still skips enemy
				// damage while the comet fades.
				if(cometTransform != null) {
					cometColor.a -= dt * 2.0f;
					cometRenderer.material.SetColor("_TintColor", cometColor);
					if(cometColor.a <= 0)
						Destroy(cometTransform.gameObject);
				}
				// The trail length shrinks by 1 per second of game time, so from 0.7 it runs out
				// in 0.7 s and the trail turns off.
				if(tr.enabled) {
					tr.time -= dt;
					if(tr.time <= 0) {
						tr.time = 0;
						tr.enabled = false;
					}
				}
			}
			// CHECK IF TEXT SHOULD BE DISPLAYED
			if(LoopHandler.loopMainState == LoopHandler.PLAY_STATE) {
				if(textShieldLifeTextMesh.gameObject.active == false)
					textShieldLifeTextMesh.gameObject.active = true;
			}
			else {
				if(textShieldLifeTextMesh.gameObject.active == true)
					textShieldLifeTextMesh.gameObject.active = false;
			}
			// Also catches shield changes made by other scripts: a drop from 100 to 80 adds 20 to
			// the stage damage total, while gains add nothing. OnTriggerEnter syncs lastShieldLife
			// itself, so its hits are not counted twice.
			if(shieldLife != lastShieldLife) {
				if(shieldLife < lastShieldLife)
					StageHandler.stageCurrentDamageSuffered += lastShieldLife - shieldLife;
				lastShieldLife = shieldLife;
				textShieldLifeTextMesh.text = string.Empty + shieldLife + "%";
			}
			// A shield of 0 from any source kills the player here, with the full explosion and the
			// wave particle cleanup. Hits in OnTriggerEnter that empty the shield set DEAD
			// themselves, so this check does not repeat them.
			if(shieldLife == 0) {
				AudioManager.PlaySoundFX(AudioManager.PLAYER_EXPLOSION);
				state = DEAD;
				Transform fullExplosionParticlesTransform = (Transform) Instantiate(fullExplosionParticlesPrefab, objectTransform.position, fullExplosionParticlesPrefab.rotation);
				fullExplosionParticlesTransform.parent = objectTransform.parent;
				Destroy(fullExplosionParticlesTransform.gameObject, 3.0f);
				if(thetaWaveParticlesTransform != null) {
					Destroy(thetaWaveParticlesTransform.gameObject, 3.0f);
					thetaWaveParticlesSystem.enableEmission = false;
				}
				if(deltaWaveParticlesTransform != null) {
					Destroy(deltaWaveParticlesTransform.gameObject, 3.0f);
					deltaWaveParticlesSystem.enableEmission = false;
				}
			}
		}
		else if(state == DEAD) {
			// FADE PLAYER AFTER DEFINITIVE DEATH
			if(objectColor.a > 0) {
				objectColor.a -= dt;
				SetObjectAlpha();
				if(objectColor.a <= 0) {
					objectColor.a = 0;
					SetObjectAlpha();
					LoopHandler.needGameOverState = true;
					Destroy(this.gameObject);
				}
			}
			if(vulcanVortexColor.a > 0) {
				vulcanVortexColor.a -= dt * FADE_SPEED * 0.5f;
				if(vulcanVortexColor.a <= 0)
					vulcanVortexColor.a = 0;
				vulcanVortexRenderer.material.SetColor("_TintColor", vulcanVortexColor);
			}
			// REMOVE TETA COMET
			if(cometTransform != null) {
				cometColor.a -= dt * 2.0f;
				cometRenderer.material.SetColor("_TintColor", cometColor);
				if(cometColor.a <= 0)
					Destroy(cometTransform.gameObject);
			}
		}
	}
	
	/// <summary>
	/// Unity calls this on destruction, including the self-destroy at the end of the DEAD state.
	/// </summary>
	public virtual void OnDestroy() {
		UnloadInGameAssets();
	}
	
	/// <summary>
	/// Maps a level to a fire interval and a bullet count per volley: levels 1 to 3 fire one
	/// bullet, 4 to 7 two, 8 and 9 three, 10 to 13 four. Without the extra content, levels above 10
	/// are refused outright. A level outside 1 to 13 is stored but leaves the interval and count
	/// unchanged.
	/// </summary>
	public virtual void SetVulcanLevel(Int32 newLevel) {
		if(LoopHandler.isContent1Unlocked == false && newLevel > 10)
			return;
		vulcanLevel = newLevel;
		switch(newLevel) {
		case 1:
			vulcanTimerTTL = VULCAN_TTL_1;
			numVulcan = 1;
			break;
		case 2:
			vulcanTimerTTL = VULCAN_TTL_2;
			numVulcan = 1;
			break;
		case 3:
			vulcanTimerTTL = VULCAN_TTL_2;
			numVulcan = 1;
			break;
		case 4:
			vulcanTimerTTL = VULCAN_TTL_2;
			numVulcan = 2;
			break;
		case 5:
			vulcanTimerTTL = VULCAN_TTL_2;
			numVulcan = 2;
			break;
		case 6:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 2;
			break;
		case 7:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 2;
			break;
		case 8:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 3;
			break;
		case 9:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 3;
			break;
		case 10:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 4;
			break;
		case 11:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 4;
			break;
		case 12:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 4;
			break;
		case 13:
			vulcanTimerTTL = VULCAN_TTL_3;
			numVulcan = 4;
			break;
		}
	}

	/// <summary>
	/// Contact handler, active only while LIVE. Enemy layers either damage the player or, during
	/// the delta wave, spawn bonus text, and each bonus layer applies its own effect. Bonuses are
	/// also collected during the ghost phase.
	/// </summary>
	public virtual void OnTriggerEnter(Collider other) {
		if(state == LIVE) {
			Int32 colliderLayer = other.gameObject.layer;
			if(
				colliderLayer == StageHandler.ENEMY_FLEA ||
				colliderLayer == StageHandler.ENEMY_DEFAULT ||
				colliderLayer == StageHandler.ENEMY_BALL ||
				colliderLayer == StageHandler.ENEMY_BRICK ||
				colliderLayer == StageHandler.ENEMY_SHOOT
			) {
				// Damage applies only when the player is vulnerable: not ghosted, no comet (a
				// fading one included), no delta wave and no pending wave-up.
				if(subState != GHOST && cometTransform == null && deltaWaveEnabled == false && !LoopHandler.needWaveUpState) {
					shieldLife -= DEFAULT_SHIELD_DAMAGE;
					if(shieldLife <= 0) {
						AudioManager.PlaySoundFX(AudioManager.PLAYER_EXPLOSION);
						shieldLife = 0;
					}
					else {
						AudioManager.PlaySoundFX(AudioManager.PLAYER_HIT);
					}
					// In infinity mode each hit also lowers the fire level by one, but not below
					// 1.
					if(StageHandler.stageMode == StageHandler.STAGE_INFINITY_MODE && vulcanLevel > 1) {
						SetVulcanLevel(vulcanLevel - 1);
					}
					Transform textShieldDamageTransform = (Transform) Instantiate(textShieldDamagePrefab, objectTransform.position, textShieldDamagePrefab.rotation);
					textShieldDamageTransform.parent = objectTransform.parent;
					TextMesh textShieldDamage = (TextMesh) textShieldDamageTransform.GetComponent(typeof(TextMesh));
					textShieldDamage.text = "-" + DEFAULT_SHIELD_DAMAGE + "%";
					ShieldDefenseLineHandler.DamageAnim();
					// Syncs the shield display and the damage total here so Update does not count
					// the same hit again.
					if(shieldLife != lastShieldLife) {
						if(shieldLife < lastShieldLife)
							StageHandler.stageCurrentDamageSuffered += lastShieldLife - shieldLife;
						lastShieldLife = shieldLife;
						textShieldLifeTextMesh.text = string.Empty + shieldLife + "%";
					}
					// At 0 the player dies at once; otherwise the ghost phase starts, with the hit
					// particles on until GHOST_TTL ends.
					if(shieldLife == 0) {
						state = DEAD;
						Transform fullExplosionParticlesTransform = (Transform) Instantiate(fullExplosionParticlesPrefab, objectTransform.position, fullExplosionParticlesPrefab.rotation);
						fullExplosionParticlesTransform.parent = objectTransform.parent;
						Destroy(fullExplosionParticlesTransform.gameObject, 3.0f);
						if(thetaWaveParticlesTransform != null) {
							Destroy(thetaWaveParticlesTransform.gameObject, 3.0f);
							thetaWaveParticlesSystem.enableEmission = false;
						}
						if(deltaWaveParticlesTransform != null) {
							Destroy(deltaWaveParticlesTransform.gameObject, 3.0f);
							deltaWaveParticlesSystem.enableEmission = false;
						}
					}
					else {
						subState = GHOST;
						explosionParticles.enableEmission = true;
					}
					return;
				}
			}
			// Enemy contact that did no damage reaches this point; during the delta wave it spawns
			// the bonus text.
			if(
				colliderLayer == StageHandler.ENEMY_FLEA ||
				colliderLayer == StageHandler.ENEMY_DEFAULT ||
				colliderLayer == StageHandler.ENEMY_BALL ||
				colliderLayer == StageHandler.ENEMY_BRICK ||
				colliderLayer == StageHandler.ENEMY_SHOOT
			) {
				if(deltaWaveEnabled) {
					Transform textDeltaBonusTransform = (Transform) Instantiate(textDeltaBonusPrefab, objectTransform.position, textDeltaBonusPrefab.rotation);
					textDeltaBonusTransform.parent = objectTransform.parent;
					return;
				}
			}
			if(colliderLayer == StageHandler.BONUS_VULCAN_UP) {
				AudioManager.PlaySoundFX(AudioManager.POWER_UP);
				// At the top level the pickup only flashes. lastMaxVulcanLevel is raised before
				// SetVulcanLevel, so without the extra content a pickup at level 10 records 11
				// while the level stays 10; Start then restores level 10.
				if(vulcanLevel < VULCAN_MAX_LEVEL) {
					if(lastMaxVulcanLevel < vulcanLevel + 1)
						lastMaxVulcanLevel = vulcanLevel + 1;
					SetVulcanLevel(vulcanLevel + 1);
					Transform textVulcanUpTransform = (Transform) Instantiate(textVulcanUpPrefab, objectTransform.position, textVulcanUpPrefab.rotation);
					textVulcanUpTransform.parent = objectTransform.parent;
				}
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_SHIELD_UP) {
				// Adds the bonus amount and caps the shield at 100; Update then shows the new
				// value without adding damage.
				shieldLife += BonusHandler.BONUS_SHIELD_LIFE;
				if(shieldLife > MAX_SHIELD_LIFE)
					shieldLife = MAX_SHIELD_LIFE;
				Transform textShieldUpTransform = (Transform) Instantiate(textShieldUpPrefab, objectTransform.position, textShieldUpPrefab.rotation);
				textShieldUpTransform.parent = objectTransform.parent;
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_POINTS_UP) {
				ScoreHandler.ComputeScore(BonusHandler.BONUS_POINTS, false, Vector3.zero);
				Transform textPointsUpTransform = (Transform) Instantiate(textPointsUpPrefab, objectTransform.position, textPointsUpPrefab.rotation);
				textPointsUpTransform.parent = objectTransform.parent;
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_SONIC_BOOM) {
				// Each weapon pickup switches off whichever other weapon is on, so at most one is
				// enabled. A new weapon restarts both timers and shows its text, while taking the
				// active weapon again only restarts its duration.
				if(nuclearBlastEnabled == true)
					nuclearBlastEnabled = false;
				else if(seekerMissleEnabled == true)
					seekerMissleEnabled = false;
				else if(piercingLaserEnabled == true) {
					piercingLaserEnabled = false;
					laserCreated = false;
				}
				else if(electricRadianceEnabled == true)
					electricRadianceEnabled = false;
				if(sonicBoomEnabled == false) {
					sonicBoomEnabled = true;
					specialWeaponTimer = 0;
					weaponDurationTimer = 0;
					Transform textWpnSonicBoomTransform = (Transform) Instantiate(textWpnSonicBoomPrefab, objectTransform.position, textWpnSonicBoomPrefab.rotation);
					textWpnSonicBoomTransform.parent = objectTransform.parent;
				}
				else {
					weaponDurationTimer = 0;
				}
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_NUCLEAR_BLAST) {
				if(sonicBoomEnabled == true)
					sonicBoomEnabled = false;
				else if(seekerMissleEnabled == true)
					seekerMissleEnabled = false;
				else if(piercingLaserEnabled == true) {
					piercingLaserEnabled = false;
					laserCreated = false;
				}
				else if(electricRadianceEnabled == true)
					electricRadianceEnabled = false;
				if(nuclearBlastEnabled == false) {
					nuclearBlastEnabled = true;
					specialWeaponTimer = 0;
					weaponDurationTimer = 0;
					Transform textWpnNuclearBlastTransform = (Transform) Instantiate(textWpnNuclearBlastPrefab, objectTransform.position, textWpnNuclearBlastPrefab.rotation);
					textWpnNuclearBlastTransform.parent = objectTransform.parent;
				}
				else {
					weaponDurationTimer = 0;
				}
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_SEEKER_MISSLE) {
				if(sonicBoomEnabled == true)
					sonicBoomEnabled = false;
				else if(nuclearBlastEnabled == true)
					nuclearBlastEnabled = false;
				else if(piercingLaserEnabled == true) {
					piercingLaserEnabled = false;
					laserCreated = false;
				}
				else if(electricRadianceEnabled == true)
					electricRadianceEnabled = false;
				if(seekerMissleEnabled == false) {
					seekerMissleEnabled = true;
					specialWeaponTimer = 0;
					weaponDurationTimer = 0;
					Transform textWpnSeekerMissleTransform = (Transform) Instantiate(textWpnSeekerMisslePrefab, objectTransform.position, textWpnSeekerMisslePrefab.rotation);
					textWpnSeekerMissleTransform.parent = objectTransform.parent;
				}
				else {
					weaponDurationTimer = 0;
				}
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_PIERCING_LASER) {
				if(sonicBoomEnabled == true)
					sonicBoomEnabled = false;
				else if(nuclearBlastEnabled == true)
					nuclearBlastEnabled = false;
				else if(seekerMissleEnabled == true)
					seekerMissleEnabled = false;
				else if(electricRadianceEnabled == true)
					electricRadianceEnabled = false;
				if(piercingLaserEnabled == false) {
					piercingLaserEnabled = true;
					specialWeaponTimer = 0;
					weaponDurationTimer = 0;
					Transform textWpnPiercingLaserTransform = (Transform) Instantiate(textWpnPiercingLaserPrefab, objectTransform.position, textWpnPiercingLaserPrefab.rotation);
					textWpnPiercingLaserTransform.parent = objectTransform.parent;
				}
				else {
					weaponDurationTimer = 0;
				}
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_ELECTRIC_RADIANCE) {
				if(sonicBoomEnabled == true)
					sonicBoomEnabled = false;
				else if(nuclearBlastEnabled == true)
					nuclearBlastEnabled = false;
				else if(seekerMissleEnabled == true)
					seekerMissleEnabled = false;
				else if(piercingLaserEnabled == true) {
					piercingLaserEnabled = false;
					laserCreated = false;
				}
				if(electricRadianceEnabled == false) {
					electricRadianceEnabled = true;
					specialWeaponTimer = 0;
					weaponDurationTimer = 0;
					Transform textWpnElectricRadianceTransform = (Transform) Instantiate(textWpnElectricRadiancePrefab, objectTransform.position, textWpnElectricRadiancePrefab.rotation);
					textWpnElectricRadianceTransform.parent = objectTransform.parent;
				}
				else {
					weaponDurationTimer = 0;
				}
				bonusFXTimer = 0;
				showBonusFX = true;
				bonusFXState = FADE_IN;
			}
			else if(colliderLayer == StageHandler.BONUS_OMEGA_WAVE) {
				// The omega wave is a one-time effect spawned at the player's position.
				AudioManager.PlaySoundFX(AudioManager.OMEGA_WAVE);
				Transform omegaWaveTransform = (Transform) Instantiate(omegaWavePrefab, objectTransform.position, omegaWavePrefab.rotation);
				omegaWaveTransform.parent = objectTransform.parent;
				Transform textWaveOmegaTransform = (Transform) Instantiate(textWaveOmegaPrefab, objectTransform.position, textWaveOmegaPrefab.rotation);
				textWaveOmegaTransform.parent = objectTransform.parent;
			}
			else if(colliderLayer == StageHandler.BONUS_THETA_WAVE) {
				AudioManager.PlaySoundFX(AudioManager.DELTA_WAVE);
				// Theta particles spawn only on the first pickup and follow the player. Every
				// pickup restarts the 10 s timer and adds a concentration effect.
				if(thetaWaveEnabled == false) {
					thetaWaveEnabled = true;
					thetaWaveParticlesTransform = (Transform) Instantiate(thetaWaveParticlesPrefab, objectTransform.position, thetaWaveParticlesPrefab.rotation);
					thetaWaveParticlesSystem = (ParticleSystem) thetaWaveParticlesTransform.GetComponent(typeof(ParticleSystem));
					thetaWaveParticlesTransform.parent = objectTransform;
					Single thetaWaveLocalY = -0.002f;
					SetLocalPositionY(thetaWaveParticlesTransform, thetaWaveLocalY);
				}
				thetaWaveTimer = 0;
				Transform concentrationWaveTransform = (Transform) Instantiate(concentrationWavePrefab, objectTransform.position, concentrationWavePrefab.rotation);
				concentrationWaveTransform.parent = objectTransform;
				Transform textWaveThetaTransform = (Transform) Instantiate(textWaveThetaPrefab, objectTransform.position, textWaveThetaPrefab.rotation);
				textWaveThetaTransform.parent = objectTransform.parent;
			}
			else if(colliderLayer == StageHandler.BONUS_DELTA_WAVE) {
				AudioManager.PlaySoundFX(AudioManager.OMEGA_WAVE);
				// Starts the delta wave only once. Particles and the comet attach to the player,
				// the comet enters its BORN fade-in from its material's alpha, the trail turns on
				// with a 0.7 s length, and all tweens pause until the flight returns. A second
				// pickup during the flight only plays the sound.
				if(deltaWaveEnabled == false) {
					deltaWaveEnabled = true;
					deltaWaveParticlesTransform = (Transform) Instantiate(deltaWaveParticlesPrefab, objectTransform.position, deltaWaveParticlesPrefab.rotation);
					deltaWaveParticlesSystem = (ParticleSystem) deltaWaveParticlesTransform.GetComponent(typeof(ParticleSystem));
					deltaWaveParticlesTransform.parent = objectTransform;
					Single deltaWaveLocalY = 0.02f;
					SetLocalPositionY(deltaWaveParticlesTransform, deltaWaveLocalY);
					cometTransform = (Transform) Instantiate(cometPrefab, objectTransform.position, cometPrefab.rotation);
					cometRenderer = cometTransform.renderer;
					cometColor = cometRenderer.material.GetColor("_TintColor");
					cometTransform.parent = objectTransform;
					cometState = BORN;
					cometTimer = 0;
					cometScaleUp = false;
					tr.enabled = true;
					tr.time = 0.7f;
					iTween.Pause();
					Transform textWaveDeltaTransform = (Transform) Instantiate(textWaveDeltaPrefab, objectTransform.position, textWaveDeltaPrefab.rotation);
					textWaveDeltaTransform.parent = objectTransform.parent;
				}
			}
			else if(colliderLayer == StageHandler.BONUS_DRONE_UP) {
				// DRONES
				if(LoopHandler.isContent1Unlocked == true || (LoopHandler.isContent1Unlocked == false && droneNumber != 4)) {
					// CREATE DRONE
					Transform drone = (Transform) Instantiate(dronePrefab, objectTransform.position, dronePrefab.rotation);
					drone.parent = objectTransform.parent;
					for(Int32 i = 0; i < dronesArray.Length; i++)
						if(dronesArray[i] == null) {
							dronesArray[i] = drone;
							switch(i) {
							case 0:
								SetPositionX(drone, DRONE_START_X_1);
								SetPositionY(drone, StageHandler.PLAYER_DEFAULT_Y_POS + 12.0f);
								break;
							case 1:
								SetPositionX(drone, DRONE_START_X_2);
								SetPositionY(drone, StageHandler.PLAYER_DEFAULT_Y_POS + 12.0f);
								break;
							case 2:
								SetPositionX(drone, DRONE_START_X_1);
								SetPositionY(drone, StageHandler.PLAYER_DEFAULT_Y_POS + 21.0f);
								break;
							case 3:
								SetPositionX(drone, DRONE_START_X_2);
								SetPositionY(drone, StageHandler.PLAYER_DEFAULT_Y_POS + 21.0f);
								break;
							case 4:
								SetPositionX(drone, DRONE_START_X_1);
								SetPositionY(drone, StageHandler.PLAYER_DEFAULT_Y_POS + 30.0f);
								break;
							case 5:
								SetPositionX(drone, DRONE_START_X_2);
								SetPositionY(drone, StageHandler.PLAYER_DEFAULT_Y_POS + 30.0f);
								break;
							}
							break;
						}
					// NUMBER ++
					droneNumber++;
					// TEXT
					Transform textDronePlusTransform = (Transform) Instantiate(textDronePlusPrefab, objectTransform.position, textDronePlusPrefab.rotation);
					textDronePlusTransform.parent = objectTransform.parent;
				}
			}
		}
	}
	
	/// <summary>
	/// Rebuilds droneNumber drones at Start in the same slot layout, but the heights are offsets
	/// from the spawn y, which is the player's y at that moment.
	/// </summary>
	private void CreateDronesAtStart() {
		for(Int32 l = 0; l < droneNumber; l++) {
			// CREATE DRONE
			Transform drone = (Transform) Instantiate(dronePrefab, objectTransform.position, dronePrefab.rotation);
			drone.parent = objectTransform.parent;
			for(Int32 i = 0; i < dronesArray.Length; i++)
				if(dronesArray[i] == null) {
					dronesArray[i] = drone;
					switch(i) {
					case 0:
						SetPositionX(drone, DRONE_START_X_1);
						SetPositionY(drone, drone.position.y + 12.0f);
						break;
					case 1:
						SetPositionX(drone, DRONE_START_X_2);
						SetPositionY(drone, drone.position.y + 12.0f);
						break;
					case 2:
						SetPositionX(drone, DRONE_START_X_1);
						SetPositionY(drone, drone.position.y + 21.0f);
						break;
					case 3:
						SetPositionX(drone, DRONE_START_X_2);
						SetPositionY(drone, drone.position.y + 21.0f);
						break;
					case 4:
						SetPositionX(drone, DRONE_START_X_1);
						SetPositionY(drone, drone.position.y + 30.0f);
						break;
					case 5:
						SetPositionX(drone, DRONE_START_X_2);
						SetPositionY(drone, drone.position.y + 30.0f);
						break;
					}
					break;
				}
		}
	}
	
	// APPLY OBJECT ALPHA TO MATERIAL COLOR
	private void SetObjectAlpha() {
		// Only the alpha comes from objectColor; the material's current RGB is kept. Reading
		// renderer.material gives this renderer its own material instance, so other objects
		// sharing the material are unaffected.
		Color materialColor = objectRenderer.material.color;
		materialColor.a = objectColor.a;
		objectRenderer.material.color = materialColor;
	}
	
	/// <summary>
	/// A Transform position is returned as a struct copy, so one component is changed on the copy
	/// and then written back; the other helpers follow the same pattern.
	/// </summary>
	private static void SetPositionX(Transform target, Single x) {
		Vector3 position = target.position;
		position.x = x;
		target.position = position;
	}
	
	private static void SetPositionY(Transform target, Single y) {
		Vector3 position = target.position;
		position.y = y;
		target.position = position;
	}
	
	private static void SetLocalPositionY(Transform target, Single y) {
		Vector3 localPosition = target.localPosition;
		localPosition.y = y;
		target.localPosition = localPosition;
	}
	
	private static void SetLocalScaleX(Transform target, Single x) {
		Vector3 localScale = target.localScale;
		localScale.x = x;
		target.localScale = localScale;
	}
}
