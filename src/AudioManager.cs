/*
 * Runs the game's two audio channels: one AudioSource for background music and one for one-shot
 * sound effects, held in static fields so any code can call the static methods. The Load and
 * Unload methods fill and clear the clip caches. PlayMusic, PauseMusic and StopMusic only set
 * fadeState and pendingMusic; the per-frame Update ramps the volume, swaps in the requested clip
 * once the music is silent, and then plays, pauses or stops it. PlaySoundFX maps an effect ID to
 * its clip and, for five rapid-fire effects, checks cooldown timers that Update advances, which
 * limits how often each can restart. Awake must run before any of these, since it fills the static
 * sources.
 */
using System;
using UnityEngine;

[Serializable]
public class AudioManager : MonoBehaviour
{
	/// <summary>
	/// Music IDs for PlayMusic; MENU_MUSIC is 0 by default. They reuse numbers from the sound IDs
	/// below, but the two sets are never compared with each other.
	/// </summary>
	public static int MENU_MUSIC;

	public static int INGAME_MUSIC = 1;

	/// <summary>
	/// Sound effect IDs for PlaySoundFX; UI_BUTTON_PRESSED is 0 by default, and the set covers 0 to
	/// 23 with no repeats, so each ID selects exactly one branch.
	/// </summary>
	public static int UI_BUTTON_PRESSED;

	public static int UI_PAUSE = 1;

	public static int UI_SHOW_TITLE = 21;

	public static int UI_TOUCH_TO_START = 22;

	public static int UI_CLEAR_DATA = 23;

	public static int BARRIER_HIT = 2;

	public static int DEATH_ANGEL_LASER = 3;

	public static int DELTA_WAVE = 4;

	public static int DRONE_GENERATION = 5;

	public static int ELECTRIC_RADIANCE = 6;

	public static int ENEMY_EXPLOSION = 7;

	public static int ENEMY_HIT = 8;

	public static int ENEMY_NULLIFY = 9;

	public static int ENEMY_SHOOT = 10;

	public static int NUCLEAR_BLAST = 11;

	public static int NUCLEAR_BLAST_REACTION = 20;

	public static int OMEGA_WAVE = 12;

	public static int PIERCING_LASER = 13;

	public static int PLAYER_EXPLOSION = 14;

	public static int PLAYER_HIT = 15;

	public static int PLAYER_VULCAN = 16;

	public static int POWER_UP = 17;

	public static int SEEKER_MISSLE = 18;

	public static int SONIC_BOOM = 19;

	/// <summary>
	/// Minimum spacing in seconds between starts of the five throttled effects; e.g. ENEMY_HIT at
	/// 0.08 allows about 12 starts per second.
	/// </summary>
	public static float NUCLEAR_BLAST_REACTION_SFX_TTL = 0.5f;

	public static float PIERCING_LASER_SFX_TTL = 0.5f;

	public static float ENEMY_EXPLOSION_SFX_TTL = 0.2f;

	public static float PLAYER_VULCAN_SFX_TTL = 0.05f;

	public static float ENEMY_HIT_SFX_TTL = 0.08f;

	/// <summary>
	/// Sentinel meaning no fade is running in fadeState and no clip change is wanted in
	/// pendingMusic.
	/// </summary>
	public static int NONE = -1;

	/// <summary>
	/// Fade states; MUSIC_FADE_IN is 0 by default. Only FADE_OUT_THEN_PLAY leads on to FADE_IN,
	/// while the pause and stop fades end in NONE.
	/// </summary>
	public static int MUSIC_FADE_IN;

	public static int MUSIC_FADE_OUT_THEN_PLAY = 1;

	public static int MUSIC_FADE_OUT_THEN_PAUSE = 2;

	public static int MUSIC_FADE_OUT_THEN_STOP = 3;

	/// <summary>
	/// Written by PlayMusic, PauseMusic and StopMusic, then read and advanced by Update.
	/// </summary>
	public static int fadeState = AudioManager.NONE;

	/// <summary>
	/// Filled from the inspector fields in Awake; every static method goes through these, so they
	/// are null until an instance has woken.
	/// </summary>
	private static AudioSource aSourceMusic;

	private static AudioSource aSourceSounds;

	/// <summary>
	/// Clip caches filled by the Load methods and cleared by the Unload methods; PlaySoundFX passes
	/// whatever is stored, so an effect whose group isn't loaded is passed as null.
	/// </summary>
	private static AudioClip menuMusicClip;

	private static AudioClip inGameMusicClip;

	private static AudioClip uiButtonPressedSFX;

	private static AudioClip uiPauseSFX;

	private static AudioClip uiShowTitleSFX;

	private static AudioClip uiTouchToStartSFX;

	private static AudioClip uiClearDataSFX;

	private static AudioClip barrierHitSFX;

	private static AudioClip deathAngelLaserSFX;

	private static AudioClip deltaWaveSFX;

	private static AudioClip droneGenerationSFX;

	private static AudioClip electricRadianceSFX;

	private static AudioClip enemyExplosionSFX;

	private static AudioClip enemyHitSFX;

	private static AudioClip enemyNullifySFX;

	private static AudioClip enemyShootSFX;

	private static AudioClip nuclearBlastSFX;

	private static AudioClip nuclearBlastReactionSFX;

	private static AudioClip omegaWaveSFX;

	private static AudioClip piercingLaserSFX;

	private static AudioClip playerExplosionSFX;

	private static AudioClip playerHitSFX;

	private static AudioClip playerVulcanSFX;

	private static AudioClip powerUpSFX;

	private static AudioClip seekerMissleSFX;

	private static AudioClip sonicBoomSFX;

	/// <summary>
	/// Music ID to switch to once a fade-out reaches silence, or NONE to keep the current clip.
	/// Update reads it but never clears it.
	/// </summary>
	private static int pendingMusic = AudioManager.NONE;

	/// <summary>
	/// Target level for fade-ins, captured from the music source in Awake.
	/// </summary>
	private static float defaultMusicVolume = 1f;

	/// <summary>
	/// Cooldown timers for the throttled effects: -1 means the effect hasn't played since the last
	/// reset; otherwise the value is seconds since its last start, and Update stops advancing it
	/// once it reaches the TTL.
	/// </summary>
	private static float nuclearBlastReactionTimer = -1f;

	private static float piercingLaserTimer = -1f;

	private static float enemyExplosionTimer = -1f;

	private static float playerVulcanTimer = -1f;

	private static float enemyHitTimer = -1f;

	/// <summary>
	/// Inspector-assigned sources, read only in Awake.
	/// </summary>
	public AudioSource ASMusic;

	public AudioSource ASSounds;

	/// <summary>
	/// Because the fields it sets are static, a second AudioManager's Awake replaces the first
	/// one's sources and default volume.
	/// </summary>
	public void Awake()
	{
		AudioManager.fadeState = AudioManager.NONE;
		AudioManager.pendingMusic = AudioManager.NONE;
		AudioManager.aSourceMusic = this.ASMusic;
		AudioManager.aSourceSounds = this.ASSounds;
		// Read before any fade has touched the volume, so it captures the configured level.
		AudioManager.defaultMusicVolume = AudioManager.aSourceMusic.volume;
	}

	/// <summary>
	/// Menu music and the button sound load only when not cached and survive UnloadMenuAssets; the
	/// title, touch and clear-data sounds are reloaded on every call.
	/// </summary>
	public static void LoadMenuAssets()
	{
		if (AudioManager.menuMusicClip == null)
			AudioManager.menuMusicClip = Resources.Load("Audio/tranceendentalblues_d") as AudioClip;
		if (AudioManager.uiButtonPressedSFX == null)
			AudioManager.uiButtonPressedSFX = Resources.Load("Audio/SFX/uiButtonPressed") as AudioClip;
		AudioManager.uiShowTitleSFX = Resources.Load("Audio/SFX/uiShowTitle") as AudioClip;
		AudioManager.uiTouchToStartSFX = Resources.Load("Audio/SFX/uiTouchToStart") as AudioClip;
		// Clear-data shares the touch-to-start clip instead of loading its own file.
		AudioManager.uiClearDataSFX = AudioManager.uiTouchToStartSFX;
	}

	/// <summary>
	/// Reassigns every gameplay sound on each call, but picks a music clip only when none is
	/// cached.
	/// </summary>
	public static void LoadInGameAssets()
	{
		if (AudioManager.inGameMusicClip == null)
		{
			// Range on ints excludes the upper bound, so this yields 0 or 1: a 50/50 pick between
			// two tracks that sticks until UnloadInGameAssets clears it.
			if (UnityEngine.Random.Range(0, 2) == 0)
			{
				AudioManager.inGameMusicClip = (Resources.Load("Audio/attacker_full_loop") as AudioClip);
			}
			else
			{
				AudioManager.inGameMusicClip = (Resources.Load("Audio/black_monk_full_loop") as AudioClip);
			}
		}
		AudioManager.uiPauseSFX = (Resources.Load("Audio/SFX/uiPause") as AudioClip);
		AudioManager.barrierHitSFX = (Resources.Load("Audio/SFX/barrier_hit_au") as AudioClip);
		AudioManager.deathAngelLaserSFX = (Resources.Load("Audio/SFX/death_angel_laser_au") as AudioClip);
		AudioManager.deltaWaveSFX = (Resources.Load("Audio/SFX/delta_wave_au") as AudioClip);
		AudioManager.droneGenerationSFX = (Resources.Load("Audio/SFX/drone_generation_au") as AudioClip);
		AudioManager.electricRadianceSFX = (Resources.Load("Audio/SFX/electric_radiance_au") as AudioClip);
		AudioManager.enemyExplosionSFX = (Resources.Load("Audio/SFX/enemy_explosion_au") as AudioClip);
		AudioManager.enemyHitSFX = (Resources.Load("Audio/SFX/enemy_hit_au") as AudioClip);
		AudioManager.enemyNullifySFX = (Resources.Load("Audio/SFX/enemy_nullify_au") as AudioClip);
		AudioManager.enemyShootSFX = (Resources.Load("Audio/SFX/enemy_shoot_au") as AudioClip);
		AudioManager.nuclearBlastSFX = (Resources.Load("Audio/SFX/nuclear_blast_au") as AudioClip);
		AudioManager.nuclearBlastReactionSFX = (Resources.Load("Audio/SFX/nuclear_blast_reaction_au") as AudioClip);
		AudioManager.omegaWaveSFX = (Resources.Load("Audio/SFX/omega_wave_au") as AudioClip);
		AudioManager.piercingLaserSFX = (Resources.Load("Audio/SFX/piercing_laser_au") as AudioClip);
		AudioManager.playerExplosionSFX = (Resources.Load("Audio/SFX/player_explosion_au") as AudioClip);
		AudioManager.playerHitSFX = (Resources.Load("Audio/SFX/player_hit_au") as AudioClip);
		AudioManager.playerVulcanSFX = (Resources.Load("Audio/SFX/player_vulcan_au") as AudioClip);
		AudioManager.powerUpSFX = (Resources.Load("Audio/SFX/power_up_au") as AudioClip);
		AudioManager.seekerMissleSFX = (Resources.Load("Audio/SFX/seeker_missle_au") as AudioClip);
		AudioManager.sonicBoomSFX = (Resources.Load("Audio/SFX/sonic_boom_au") as AudioClip);
	}

	/// <summary>
	/// Leaves uiButtonPressedSFX in place, so the button sound stays playable after this call and
	/// LoadMenuAssets will not reload it.
	/// </summary>
	public static void UnloadMenuAssets()
	{
		AudioManager.menuMusicClip = null;
		AudioManager.uiShowTitleSFX = null;
		AudioManager.uiTouchToStartSFX = null;
		AudioManager.uiClearDataSFX = null;
		// Timers return to -1 so the first throttled effect after a switch plays at once.
		AudioManager.nuclearBlastReactionTimer = -1f;
		AudioManager.piercingLaserTimer = -1f;
		AudioManager.enemyExplosionTimer = -1f;
		AudioManager.playerVulcanTimer = -1f;
		AudioManager.enemyHitTimer = -1f;
	}

	/// <summary>
	/// Clearing inGameMusicClip makes the next LoadInGameAssets pick a track again.
	/// </summary>
	public static void UnloadInGameAssets()
	{
		AudioManager.inGameMusicClip = null;
		AudioManager.uiPauseSFX = null;
		AudioManager.barrierHitSFX = null;
		AudioManager.deathAngelLaserSFX = null;
		AudioManager.deltaWaveSFX = null;
		AudioManager.droneGenerationSFX = null;
		AudioManager.electricRadianceSFX = null;
		AudioManager.enemyExplosionSFX = null;
		AudioManager.enemyHitSFX = null;
		AudioManager.enemyNullifySFX = null;
		AudioManager.enemyShootSFX = null;
		AudioManager.nuclearBlastSFX = null;
		AudioManager.nuclearBlastReactionSFX = null;
		AudioManager.omegaWaveSFX = null;
		AudioManager.piercingLaserSFX = null;
		AudioManager.playerExplosionSFX = null;
		AudioManager.playerHitSFX = null;
		AudioManager.playerVulcanSFX = null;
		AudioManager.powerUpSFX = null;
		AudioManager.seekerMissleSFX = null;
		AudioManager.sonicBoomSFX = null;
		AudioManager.nuclearBlastReactionTimer = -1f;
		AudioManager.piercingLaserTimer = -1f;
		AudioManager.enemyExplosionTimer = -1f;
		AudioManager.playerVulcanTimer = -1f;
		AudioManager.enemyHitTimer = -1f;
	}

	public void Update()
	{
		// While paused with no fade running nothing advances, so cooldown timers freeze; a fade
		// started by PauseMusic still finishes during the pause.
		if (LoopHandler.gameInPause && AudioManager.fadeState == AudioManager.NONE)
		{
			return;
		}
		float dt = Time.deltaTime;
		// Caps each step at 1/16 s so a long frame can't skip a fade or cooldown; e.g. a 0.5 s
		// hitch lowers the volume by only 0.125 during a play fade-out.
		if (dt > 0.0625f)
		{
			dt = 0.0625f;
		}
		// Fades out at 2 per second: from volume 1 this takes 0.5 s, and at least 8 frames given
		// the cap.
		if (AudioManager.fadeState == AudioManager.MUSIC_FADE_OUT_THEN_PLAY)
		{
			AudioManager.aSourceMusic.volume -= dt * 2f;
			if (AudioManager.aSourceMusic.volume <= 0f)
			{
				AudioManager.aSourceMusic.volume = 0f;
				// FADE_IN is set here so the next frame starts raising the volume from 0; the clip
				// is swapped while the volume is 0.
				AudioManager.fadeState = AudioManager.MUSIC_FADE_IN;
				if (AudioManager.pendingMusic != AudioManager.NONE)
				{
					if (AudioManager.pendingMusic == AudioManager.MENU_MUSIC)
					{
						AudioManager.aSourceMusic.clip = AudioManager.menuMusicClip;
					}
					else if (AudioManager.pendingMusic == AudioManager.INGAME_MUSIC)
					{
						AudioManager.aSourceMusic.clip = AudioManager.inGameMusicClip;
					}
				}
				// With music disabled the source is not started, yet the volume still ramps up.
				// With the same clip still playing and pendingMusic at NONE, it carries on and
				// simply fades back in.
				if (LoopHandler.enableMusic == 1 && !AudioManager.aSourceMusic.isPlaying)
				{
					AudioManager.aSourceMusic.Play();
				}
			}
		}
		else if (AudioManager.fadeState == AudioManager.MUSIC_FADE_OUT_THEN_PAUSE)
		{
			// Pause and stop fades run twice as fast, 4 per second, which is 0.25 s from volume 1.
			AudioManager.aSourceMusic.volume -= dt * 4f;
			if (AudioManager.aSourceMusic.volume <= 0f)
			{
				// The volume stays at 0 afterwards, so a later PlayMusic fade-out finishes on its
				// first frame and fades in from silence.
				AudioManager.aSourceMusic.volume = 0f;
				AudioManager.fadeState = AudioManager.NONE;
				if (AudioManager.pendingMusic != AudioManager.NONE)
				{
					if (AudioManager.pendingMusic == AudioManager.MENU_MUSIC)
					{
						AudioManager.aSourceMusic.clip = AudioManager.menuMusicClip;
					}
					else if (AudioManager.pendingMusic == AudioManager.INGAME_MUSIC)
					{
						AudioManager.aSourceMusic.clip = AudioManager.inGameMusicClip;
					}
				}
				// pendingMusic is still applied here, so a PlayMusic request followed by
				// PauseMusic before the fade ends leaves the requested clip assigned but paused.
				if (AudioManager.aSourceMusic.isPlaying)
				{
					AudioManager.aSourceMusic.Pause();
				}
			}
		}
		else if (AudioManager.fadeState == AudioManager.MUSIC_FADE_OUT_THEN_STOP)
		{
			AudioManager.aSourceMusic.volume -= dt * 4f;
			if (AudioManager.aSourceMusic.volume <= 0f)
			{
				AudioManager.aSourceMusic.volume = 0f;
				AudioManager.fadeState = AudioManager.NONE;
				if (AudioManager.pendingMusic != AudioManager.NONE)
				{
					if (AudioManager.pendingMusic == AudioManager.MENU_MUSIC)
					{
						AudioManager.aSourceMusic.clip = AudioManager.menuMusicClip;
					}
					else if (AudioManager.pendingMusic == AudioManager.INGAME_MUSIC)
					{
						AudioManager.aSourceMusic.clip = AudioManager.inGameMusicClip;
					}
				}
				if (AudioManager.aSourceMusic.isPlaying)
				{
					AudioManager.aSourceMusic.Stop();
				}
			}
		}
		else if (AudioManager.fadeState == AudioManager.MUSIC_FADE_IN)
		{
			// Fades in at 2 per second; e.g. a default of 0.8 is reached in 0.4 s, and any
			// overshoot is clamped.
			AudioManager.aSourceMusic.volume += dt * 2f;
			if (AudioManager.aSourceMusic.volume >= AudioManager.defaultMusicVolume)
			{
				AudioManager.aSourceMusic.volume = AudioManager.defaultMusicVolume;
				AudioManager.fadeState = AudioManager.NONE;
			}
		}
		// Each timer grows only while below its TTL, so it ends at most one step past the TTL; a
		// timer at -1 stays idle until its effect plays.
		if (AudioManager.nuclearBlastReactionTimer != -1f && AudioManager.nuclearBlastReactionTimer < AudioManager.NUCLEAR_BLAST_REACTION_SFX_TTL)
		{
			AudioManager.nuclearBlastReactionTimer += dt;
		}
		if (AudioManager.piercingLaserTimer != -1f && AudioManager.piercingLaserTimer < AudioManager.PIERCING_LASER_SFX_TTL)
		{
			AudioManager.piercingLaserTimer += dt;
		}
		if (AudioManager.enemyExplosionTimer != -1f && AudioManager.enemyExplosionTimer < AudioManager.ENEMY_EXPLOSION_SFX_TTL)
		{
			AudioManager.enemyExplosionTimer += dt;
		}
		if (AudioManager.playerVulcanTimer != -1f && AudioManager.playerVulcanTimer < AudioManager.PLAYER_VULCAN_SFX_TTL)
		{
			AudioManager.playerVulcanTimer += dt;
		}
		if (AudioManager.enemyHitTimer != -1f && AudioManager.enemyHitTimer < AudioManager.ENEMY_HIT_SFX_TTL)
		{
			AudioManager.enemyHitTimer += dt;
		}
	}

	/// <summary>
	/// Sets state only, and Update does the work over later frames. Both branches use
	/// FADE_OUT_THEN_PLAY, so even a request for the current track dips to silence and fades back
	/// in. IDs other than the two music IDs are ignored.
	/// </summary>
	public static void PlayMusic(int music)
	{
		if (music == AudioManager.MENU_MUSIC)
		{
			// A different clip is recorded in pendingMusic so Update can swap it in once the
			// volume reaches 0.
			if (AudioManager.aSourceMusic.clip != AudioManager.menuMusicClip)
			{
				AudioManager.fadeState = AudioManager.MUSIC_FADE_OUT_THEN_PLAY;
				AudioManager.pendingMusic = music;
			}
			else
			{
				// Same clip: fade out and back in without a swap; a source that isn't playing gets
				// Play() at silence.
				AudioManager.fadeState = AudioManager.MUSIC_FADE_OUT_THEN_PLAY;
				AudioManager.pendingMusic = AudioManager.NONE;
			}
		}
		else if (music == AudioManager.INGAME_MUSIC)
		{
			if (AudioManager.aSourceMusic.clip != AudioManager.inGameMusicClip)
			{
				AudioManager.fadeState = AudioManager.MUSIC_FADE_OUT_THEN_PLAY;
				AudioManager.pendingMusic = music;
			}
			else if (!LoopHandler.gameInPause)
			{
				// Only when not paused: with the same in-game clip during a pause the call does
				// nothing, and any running pause fade continues.
				AudioManager.fadeState = AudioManager.MUSIC_FADE_OUT_THEN_PLAY;
				AudioManager.pendingMusic = AudioManager.NONE;
			}
		}
	}

	/// <summary>
	/// Update fades at 4 per second and pauses at silence. pendingMusic keeps its last value, so an
	/// earlier clip request can still be applied at the end of this fade.
	/// </summary>
	public static void PauseMusic()
	{
		AudioManager.fadeState = AudioManager.MUSIC_FADE_OUT_THEN_PAUSE;
	}

	/// <summary>
	/// Same as PauseMusic, except the fade ends with Stop().
	/// </summary>
	public static void StopMusic()
	{
		AudioManager.fadeState = AudioManager.MUSIC_FADE_OUT_THEN_STOP;
	}

	/// <summary>
	/// PlayOneShot lets starts on the shared source overlap rather than cut each other off; unknown
	/// IDs do nothing.
	/// </summary>
	public static void PlaySoundFX(int fx)
	{
		// With sound disabled, the cooldown timers are left untouched as well.
		if (LoopHandler.enableSound == 0)
		{
			return;
		}
		if (fx == AudioManager.BARRIER_HIT)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.barrierHitSFX);
		}
		else if (fx == AudioManager.DEATH_ANGEL_LASER)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.deathAngelLaserSFX);
		}
		else if (fx == AudioManager.DELTA_WAVE)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.deltaWaveSFX);
		}
		else if (fx == AudioManager.DRONE_GENERATION)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.droneGenerationSFX);
		}
		else if (fx == AudioManager.ELECTRIC_RADIANCE)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.electricRadianceSFX);
		}
		else if (fx == AudioManager.ENEMY_EXPLOSION)
		{
			// Plays only if the effect hasn't played since the reset or its timer has reached the
			// TTL. Subtracting the TTL keeps the leftover: e.g. 0.26 becomes 0.06, so the next
			// start is allowed 0.14 s later, and a second call in the same frame is dropped.
			if (AudioManager.enemyExplosionTimer == -1f || AudioManager.enemyExplosionTimer >= AudioManager.ENEMY_EXPLOSION_SFX_TTL)
			{
				if (AudioManager.enemyExplosionTimer >= AudioManager.ENEMY_EXPLOSION_SFX_TTL)
				{
					AudioManager.enemyExplosionTimer -= AudioManager.ENEMY_EXPLOSION_SFX_TTL;
				}
				else if (AudioManager.enemyExplosionTimer == -1f)
				{
					AudioManager.enemyExplosionTimer = 0f;
				}
				AudioManager.aSourceSounds.PlayOneShot(AudioManager.enemyExplosionSFX);
			}
		}
		else if (fx == AudioManager.ENEMY_HIT)
		{
			// Same throttle as ENEMY_EXPLOSION, with a 0.08 s spacing.
			if (AudioManager.enemyHitTimer == -1f || AudioManager.enemyHitTimer >= AudioManager.ENEMY_HIT_SFX_TTL)
			{
				if (AudioManager.enemyHitTimer >= AudioManager.ENEMY_HIT_SFX_TTL)
				{
					AudioManager.enemyHitTimer -= AudioManager.ENEMY_HIT_SFX_TTL;
				}
				else if (AudioManager.enemyHitTimer == -1f)
				{
					AudioManager.enemyHitTimer = 0f;
				}
				AudioManager.aSourceSounds.PlayOneShot(AudioManager.enemyHitSFX);
			}
		}
		else if (fx == AudioManager.ENEMY_NULLIFY)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.enemyNullifySFX);
		}
		else if (fx == AudioManager.ENEMY_SHOOT)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.enemyShootSFX);
		}
		else if (fx == AudioManager.NUCLEAR_BLAST_REACTION)
		{
			// Same throttle, with a 0.5 s spacing.
			if (AudioManager.nuclearBlastReactionTimer == -1f || AudioManager.nuclearBlastReactionTimer >= AudioManager.NUCLEAR_BLAST_REACTION_SFX_TTL)
			{
				if (AudioManager.nuclearBlastReactionTimer >= AudioManager.NUCLEAR_BLAST_REACTION_SFX_TTL)
				{
					AudioManager.nuclearBlastReactionTimer -= AudioManager.NUCLEAR_BLAST_REACTION_SFX_TTL;
				}
				else if (AudioManager.nuclearBlastReactionTimer == -1f)
				{
					AudioManager.nuclearBlastReactionTimer = 0f;
				}
				AudioManager.aSourceSounds.PlayOneShot(AudioManager.nuclearBlastReactionSFX);
			}
		}
		else if (fx == AudioManager.NUCLEAR_BLAST)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.nuclearBlastSFX);
		}
		else if (fx == AudioManager.OMEGA_WAVE)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.omegaWaveSFX);
		}
		else if (fx == AudioManager.PIERCING_LASER)
		{
			// Same throttle, with a 0.5 s spacing.
			if (AudioManager.piercingLaserTimer == -1f || AudioManager.piercingLaserTimer >= AudioManager.PIERCING_LASER_SFX_TTL)
			{
				if (AudioManager.piercingLaserTimer >= AudioManager.PIERCING_LASER_SFX_TTL)
				{
					AudioManager.piercingLaserTimer -= AudioManager.PIERCING_LASER_SFX_TTL;
				}
				else if (AudioManager.piercingLaserTimer == -1f)
				{
					AudioManager.piercingLaserTimer = 0f;
				}
				AudioManager.aSourceSounds.PlayOneShot(AudioManager.piercingLaserSFX);
			}
		}
		else if (fx == AudioManager.PLAYER_EXPLOSION)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.playerExplosionSFX);
		}
		else if (fx == AudioManager.PLAYER_HIT)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.playerHitSFX);
		}
		else if (fx == AudioManager.PLAYER_VULCAN)
		{
			// Same throttle at 0.05 s; a step can be up to 0.0625 s, so the leftover can stay at
			// or above the TTL, e.g. 0.1025 becomes 0.0525, and the next call then plays too.
			if (AudioManager.playerVulcanTimer == -1f || AudioManager.playerVulcanTimer >= AudioManager.PLAYER_VULCAN_SFX_TTL)
			{
				if (AudioManager.playerVulcanTimer >= AudioManager.PLAYER_VULCAN_SFX_TTL)
				{
					AudioManager.playerVulcanTimer -= AudioManager.PLAYER_VULCAN_SFX_TTL;
				}
				else if (AudioManager.playerVulcanTimer == -1f)
				{
					AudioManager.playerVulcanTimer = 0f;
				}
				AudioManager.aSourceSounds.PlayOneShot(AudioManager.playerVulcanSFX);
			}
		}
		else if (fx == AudioManager.POWER_UP)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.powerUpSFX);
		}
		else if (fx == AudioManager.SEEKER_MISSLE)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.seekerMissleSFX);
		}
		else if (fx == AudioManager.SONIC_BOOM)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.sonicBoomSFX);
		}
		else if (fx == AudioManager.UI_BUTTON_PRESSED)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.uiButtonPressedSFX);
		}
		else if (fx == AudioManager.UI_PAUSE)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.uiPauseSFX);
		}
		else if (fx == AudioManager.UI_SHOW_TITLE)
		{
			// The title, touch and clear-data clips are null after UnloadMenuAssets until
			// LoadMenuAssets runs again.
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.uiShowTitleSFX);
		}
		else if (fx == AudioManager.UI_TOUCH_TO_START)
		{
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.uiTouchToStartSFX);
		}
		else if (fx == AudioManager.UI_CLEAR_DATA)
		{
			// Plays the touch-to-start clip, which LoadMenuAssets stores under this field as well.
			AudioManager.aSourceSounds.PlayOneShot(AudioManager.uiClearDataSFX);
		}
	}
}
