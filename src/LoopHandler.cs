/*
 * Runs the game's top-level state machine: a menu state and a play state, each with sub-states
 * kept in statics that other scripts read, such as gameInPause and the need flags. Awake reads the
 * screen ratio, the platform and saved progress from PlayerPrefs; Start finds the message text,
 * resets the hints and enters the menu. In the menu a key or tap picks a stage and starts a fade;
 * when the fade is done, StartStage clears and initialises the StageHandler. In play, flags raised
 * elsewhere become pause sub-states in a fixed priority, and leaving a stage returns to the menu.
 */
using System;
using UnityEngine;

[Serializable]
public class LoopHandler : MonoBehaviour
{
	[NonSerialized]
	public static float SCREEN_AR_4_3 = 4f / 3f;

	[NonSerialized]
	public static float SCREEN_AR_3_2 = 1.5f;

	[NonSerialized]
	public static float SCREEN_AR_16_10 = 1.6f;

	[NonSerialized]
	public static float SCREEN_AR_5_3 = 5f / 3f;

	[NonSerialized]
	public static float SCREEN_AR_5_3_B = 1024f / 600f;

	[NonSerialized]
	public static float SCREEN_AR_16_9 = 16f / 9f;

	[NonSerialized]
	public static int PLATFORM_DESKTOP = 0;

	[NonSerialized]
	public static int PLATFORM_TOUCH = 1;

	[NonSerialized]
	public static int MENU_STATE = 0;

	[NonSerialized]
	public static int PLAY_STATE = 1;

	[NonSerialized]
	public static int UPDATE_STATE = 0;

	/// <summary>
	/// Sub-states of LoopHandler's own. TRANSITION_STATE belongs to MENU_STATE, the others to
	/// PLAY_STATE; every one of the others keeps gameInPause true.
	/// </summary>
	[NonSerialized]
	public static int TRANSITION_STATE = 1;

	[NonSerialized]
	public static int PAUSE_STATE = 2;

	[NonSerialized]
	public static int HOWTO_STATE = 3;

	[NonSerialized]
	public static int WAVE_UP_STATE = 4;

	[NonSerialized]
	public static int GAME_OVER_STATE = 5;

	[NonSerialized]
	public static int STAGE_CLEAR_STATE = 6;

	[NonSerialized]
	public static float WAVE_UP_PAUSE_TTL = 2f;

	[NonSerialized]
	public static float STAGE_CLEAR_TTL = 5f;

	/// <summary>
	/// Screen size in pixels, set in Awake.
	/// </summary>
	[NonSerialized]
	public static float xWidth = 0f;

	[NonSerialized]
	public static float yHeight = 0f;

	/// <summary>
	/// Holds 16:9 until Awake measures the screen.
	/// </summary>
	[NonSerialized]
	public static float deviceScreenAR = SCREEN_AR_16_9;

	[NonSerialized]
	public static bool isTablet = false;

	[NonSerialized]
	public static int devicePlatform = PLATFORM_DESKTOP;

	[NonSerialized]
	public static int loopMainState = MENU_STATE;

	[NonSerialized]
	public static int loopSubState = UPDATE_STATE;

	[NonSerialized]
	public static bool gameInPause = false;

	[NonSerialized]
	public static bool needWaveUpState = false;

	[NonSerialized]
	public static bool needGameOverState = false;

	[NonSerialized]
	public static bool needHowToPlayPause = false;

	/// <summary>
	/// The extra content's purchase flag. Nothing in the game sets it.
	/// </summary>
	[NonSerialized]
	public static bool isContent1Unlocked = false;

	[NonSerialized]
	public static int enableGraphic = 1;

	[NonSerialized]
	public static int enableMusic = 1;

	[NonSerialized]
	public static int enableSound = 1;

	[NonSerialized]
	public static int enableHowToPlay = 1;

	/// <summary>
	/// One entry for each of the 13 hints: 0 not needed yet, 1 to show, 2 seen.
	/// </summary>
	[NonSerialized]
	public static int[] howToTextsNeededList = new int[13];

	/// <summary>
	/// GetUnlockState treats 0 as locked. Only stage 1 defaults to unlocked.
	/// </summary>
	[NonSerialized]
	public static int stage01UnlockState = 1;

	[NonSerialized]
	public static int stage02UnlockState = 0;

	[NonSerialized]
	public static int stage03UnlockState = 0;

	[NonSerialized]
	public static int stage04UnlockState = 0;

	[NonSerialized]
	public static int stage05UnlockState = 0;

	[NonSerialized]
	public static int stageInfinityUnlockState = 0;

	[NonSerialized]
	public static int stage01Rank = 0;

	[NonSerialized]
	public static int stage02Rank = 0;

	[NonSerialized]
	public static int stage03Rank = 0;

	[NonSerialized]
	public static int stage04Rank = 0;

	[NonSerialized]
	public static int stage05Rank = 0;

	[NonSerialized]
	public static int lastRemainingContinue = 0;

	public StageHandler stage;

	public HowToPlayManager howTo;

	public SimpleTextHandler messageText;

	public ButtonStandardHandler startButton;

	public ScreenTransition screenTransition;

	/// <summary>
	/// The TextMesh that ShowText and HideText write, taken from messageText's own object or else
	/// from its textTransform.
	/// </summary>
	private TextMesh messageTextMesh;

	/// <summary>
	/// The menu's choice, held through the fade until StartStage copies it to StageHandler.
	/// </summary>
	private int pickedMode;

	private int pickedStartWave;

	/// <summary>
	/// Decided when a wave is cleared and read when the wave-up pause ends.
	/// </summary>
	private bool isFinalWave;

	/// <summary>
	/// Seconds spent in a timed sub-state; reset to 0 on entry.
	/// </summary>
	private float stateTimer;

	/// <summary>
	/// Sets only statics, so it does not depend on any other object having woken.
	/// </summary>
	public virtual void Awake()
	{
		xWidth = Screen.width;
		yHeight = Screen.height;
		// 1280x720 gives about 1.778, which snaps to 16:9, not a tablet; 1024x768 gives 1.333,
		// which snaps to 4:3, a tablet.
		deviceScreenAR = GetNearestScreenAR(xWidth / yHeight);
		isTablet = (deviceScreenAR == SCREEN_AR_4_3 || deviceScreenAR == SCREEN_AR_16_10);
		devicePlatform = PLATFORM_DESKTOP;
		if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android)
			devicePlatform = PLATFORM_TOUCH;

		enableHowToPlay = PlayerPrefs.GetInt("howToOn", 1);
		for (int index = 0; index < howToTextsNeededList.Length; index++)
			howToTextsNeededList[index] = PlayerPrefs.GetInt("howTo" + index + "-show", 0);
		stage01UnlockState = PlayerPrefs.GetInt("stage01UnlockState", 1);
		stage02UnlockState = PlayerPrefs.GetInt("stage02UnlockState", 0);
		stage03UnlockState = PlayerPrefs.GetInt("stage03UnlockState", 0);
		stage04UnlockState = PlayerPrefs.GetInt("stage04UnlockState", 0);
		stage05UnlockState = PlayerPrefs.GetInt("stage05UnlockState", 0);
		stage01Rank = PlayerPrefs.GetInt("stage01Rank", 0);
		stage02Rank = PlayerPrefs.GetInt("stage02Rank", 0);
		stage03Rank = PlayerPrefs.GetInt("stage03Rank", 0);
		stage04Rank = PlayerPrefs.GetInt("stage04Rank", 0);
		stage05Rank = PlayerPrefs.GetInt("stage05Rank", 0);
		stageInfinityUnlockState = PlayerPrefs.GetInt("stageInfinityUnlockState", 0);

		// These three switches are reset to 1 on each wake and not read from prefs.
		enableGraphic = 1;
		enableMusic = 1;
		enableSound = 1;

		// Statics outlive the object, so the states and flags are reset here for a fresh load.
		loopMainState = MENU_STATE;
		loopSubState = UPDATE_STATE;
		gameInPause = false;
		needWaveUpState = false;
		needGameOverState = false;
		needHowToPlayPause = false;
	}

	public virtual void Start()
	{
		messageTextMesh = messageText.GetComponent<TextMesh>();
		if (messageTextMesh == null)
			messageTextMesh = messageText.textTransform.GetComponent<TextMesh>();

		// Hints flagged but never shown in a previous session go back to 0.
		howTo.Reset();
		EnterMenu();
	}

	public virtual void Update()
	{
		// Any other main state value does nothing.
		if (loopMainState == MENU_STATE)
			UpdateMenu();
		else if (loopMainState == PLAY_STATE)
			UpdatePlay();
	}

	private void UpdateMenu()
	{
		if (loopSubState == TRANSITION_STATE)
		{
			// During the fade, menu input is ignored until the transition reports DONE.
			if (screenTransition.state == ScreenTransition.DONE)
			{
				AudioManager.UnloadMenuAssets();
				StartStage();
			}
			return;
		}

		// 1 to 5 are the stages, 6 the infinity mode.
		int pick = 0;
		// Only the first matching key in this order counts; Return, Space or a tap pick stage 1.
		if (Input.GetKeyDown(KeyCode.Alpha1))
			pick = 1;
		else if (Input.GetKeyDown(KeyCode.Alpha2))
			pick = 2;
		else if (Input.GetKeyDown(KeyCode.Alpha3))
			pick = 3;
		else if (Input.GetKeyDown(KeyCode.Alpha4))
			pick = 4;
		else if (Input.GetKeyDown(KeyCode.Alpha5))
			pick = 5;
		else if (Input.GetKeyDown(KeyCode.I))
			pick = 6;
		else if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space) || IsTap())
			pick = 1;

		if (pick == 0)
			return;

		// A locked pick shows a message and keeps the menu open.
		if (GetUnlockState(pick) == 0)
		{
			ShowText(pick == 6 ? "INFINITY LOCKED" : "STAGE " + pick + " LOCKED");
			return;
		}

		if (pick == 6)
		{
			pickedMode = StageHandler.STAGE_INFINITY_MODE;
			pickedStartWave = 1;
		}
		else
		{
			pickedMode = StageHandler.STAGE_STANDARD_MODE;
			// Stage n starts at wave 10*(n-1)+1, so stage 3 starts at wave 21.
			pickedStartWave = 10 * (pick - 1) + 1;
		}

		startButton.Init(1);
		screenTransition.Init(ScreenTransition.START_FADE_OUT);
		loopSubState = TRANSITION_STATE;
	}

	private void UpdatePlay()
	{
		if (loopSubState == UPDATE_STATE)
		{
			// One flag is handled per frame, in this priority: game over, then wave up, then hint,
			// then the pause key.
			if (needGameOverState)
				StartGameOver();
			else if (needWaveUpState)
				StartWaveUp();
			else if (needHowToPlayPause)
			{
				needHowToPlayPause = false;
				gameInPause = true;
				loopSubState = HOWTO_STATE;
				howTo.Init();
				// When Init finds no hint, currentHowToID is -1 and play resumes in the same
				// frame.
				if (howTo.currentHowToID == -1)
					Resume();
			}
			else if (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Escape))
			{
				gameInPause = true;
				loopSubState = PAUSE_STATE;
				AudioManager.PlaySoundFX(AudioManager.UI_PAUSE);
				AudioManager.PauseMusic();
				ShowText("PAUSE");
			}
		}
		else if (loopSubState == PAUSE_STATE)
		{
			if (Input.GetKeyDown(KeyCode.P) || Input.GetKeyDown(KeyCode.Escape))
			{
				Resume();
				// Unpausing restarts the in-game music that the pause stopped.
				AudioManager.PlayMusic(AudioManager.INGAME_MUSIC);
				HideText();
			}
		}
		else if (loopSubState == HOWTO_STATE)
		{
			if (Input.anyKeyDown || IsTap())
			{
				howTo.Clear();
				// Clear raises the flag again while another hint is still marked to show.
				if (needHowToPlayPause)
				{
					needHowToPlayPause = false;
					howTo.Init();
					if (howTo.currentHowToID == -1)
						Resume();
				}
				else
					Resume();
			}
		}
		else if (loopSubState == WAVE_UP_STATE)
		{
			// Weapons and bonuses keep running during this pause because needWaveUpState is
			// still true, so they fade out.
			stateTimer += Time.deltaTime;
			// Ends on the first frame the summed frame times reach 2 seconds.
			if (stateTimer >= WAVE_UP_PAUSE_TTL)
			{
				// The flag stays up after the final wave, or StageHandler would configure the
				// first wave of the next stage.
				if (isFinalWave)
					StartStageClear();
				else
				{
					needWaveUpState = false;
					Resume();
				}
			}
		}
		else if (loopSubState == GAME_OVER_STATE)
		{
			// C, Return or a tap spend a continue only while some remain; this branch is checked
			// first, so Return continues rather than quits.
			if (StageHandler.playerContinueCount > 0 && (Input.GetKeyDown(KeyCode.C) || Input.GetKeyDown(KeyCode.Return) || IsTap()))
			{
				StageHandler.playerContinueCount--;
				Resume();
				HideText();
				// Still in PLAY_STATE, so the new ship gets its protective omega wave.
				stage.RecreatePlayer();
			}
			else if (Input.GetKeyDown(KeyCode.Escape) || (StageHandler.playerContinueCount <= 0 && (Input.anyKeyDown || IsTap())))
				EndStage();
		}
		else if (loopSubState == STAGE_CLEAR_STATE)
		{
			stateTimer += Time.deltaTime;
			// The clear screen ends on any input or after 5 seconds.
			if (Input.anyKeyDown || IsTap() || stateTimer >= STAGE_CLEAR_TTL)
				EndStage();
		}
	}

	private void EnterMenu()
	{
		loopMainState = MENU_STATE;
		loopSubState = UPDATE_STATE;
		// The menu's assets and music are loaded each time the menu is entered, including after a
		// stage.
		AudioManager.LoadMenuAssets();
		AudioManager.PlayMusic(AudioManager.MENU_MUSIC);
		AudioManager.PlaySoundFX(AudioManager.UI_SHOW_TITLE);
		ShowText("TOUCH TO START");
	}

	/// <summary>
	/// stageMode and stageStartWave are set after Clear(true), which forgets them, and before
	/// Init, which reads them.
	/// </summary>
	private void StartStage()
	{
		gameInPause = false;
		needWaveUpState = false;
		needGameOverState = false;
		needHowToPlayPause = false;
		stage.Clear(true);
		StageHandler.stageMode = pickedMode;
		StageHandler.stageStartWave = pickedStartWave;
		AudioManager.LoadInGameAssets();
		AudioManager.PlayMusic(AudioManager.INGAME_MUSIC);
		howTo.LoadInGameAssets();
		stage.Init();
		loopMainState = PLAY_STATE;
		loopSubState = UPDATE_STATE;
		HideText();
		// Shows StageHandler.normalizedWave as it stands after Init.
		ShowWaveCounter();
	}

	/// <summary>
	/// The stats are read before the save: SaveData(2) clears the wave's score, SaveData(1) also
	/// records the unlocks and the rank of a cleared stage in this class's statics.
	/// </summary>
	private void StartWaveUp()
	{
		ScoreHandler.FlushComboStats();
		stage.UpdateStageStats(false);
		isFinalWave = stage.IsStageFinalWave();
		// A final wave saves with 1, any other wave with 2; game over saves with 0.
		stage.SaveData(isFinalWave ? 1 : 2);
		ShowWaveCounter();
		gameInPause = true;
		stateTimer = 0;
		loopSubState = WAVE_UP_STATE;
	}

	private void StartGameOver()
	{
		// Unlike needWaveUpState, this flag is dropped on entry, so game over is not entered again
		// on the next frame.
		needGameOverState = false;
		ScoreHandler.FlushComboStats();
		stage.UpdateStageStats(true);
		stage.SaveData(0);
		gameInPause = true;
		loopSubState = GAME_OVER_STATE;
		// Reads like "GAME OVER  RANK ..." with "  CONTINUE x2" added while continues remain.
		string text = "GAME OVER  RANK " + stage.GetTotalRankToString();
		if (StageHandler.playerContinueCount > 0)
			text += "  CONTINUE x" + StageHandler.playerContinueCount;
		ShowText(text);
	}

	private void StartStageClear()
	{
		gameInPause = true;
		stateTimer = 0;
		loopSubState = STAGE_CLEAR_STATE;
		ShowText("STAGE CLEAR  RANK " + stage.GetTotalRankToString());
	}

	private void EndStage()
	{
		gameInPause = false;
		needWaveUpState = false;
		needGameOverState = false;
		needHowToPlayPause = false;
		// Before UPDATING the generators have not been initialised and ClearFinal would fail.
		if (StageHandler.stageState == StageHandler.UPDATING)
			stage.ClearFinal();
		stage.Clear(true);
		howTo.Reset();
		howTo.UnloadInGameAssets();
		AudioManager.StopMusic();
		AudioManager.UnloadInGameAssets();
		// Brings back the menu screen that the start transition zoomed out.
		screenTransition.Init(ScreenTransition.START_FADE_IN);
		EnterMenu();
	}

	private void Resume()
	{
		gameInPause = false;
		loopSubState = UPDATE_STATE;
	}

	private void ShowText(string text)
	{
		// The text is set before the fade-in starts, so the fade shows the new message.
		messageTextMesh.text = text;
		messageText.Init(SimpleTextHandler.START_FADE_IN);
	}

	private void HideText()
	{
		messageTextMesh.text = string.Empty;
		messageText.Clear();
	}

	private void ShowWaveCounter()
	{
		TextMesh counter = stage.waveUpTextScript.textWaveCounterTransform.GetComponent<TextMesh>();
		counter.text = StageHandler.normalizedWave.ToString();
	}

	/// <summary>
	/// 1 to 5 map to their stages; 6, or any other value, maps to infinity mode.
	/// </summary>
	private int GetUnlockState(int pick)
	{
		if (pick == 1)
			return stage01UnlockState;
		if (pick == 2)
			return stage02UnlockState;
		if (pick == 3)
			return stage03UnlockState;
		if (pick == 4)
			return stage04UnlockState;
		if (pick == 5)
			return stage05UnlockState;
		return stageInfinityUnlockState;
	}

	private static float GetNearestScreenAR(float ratio)
	{
		float[] ratios = new float[] { SCREEN_AR_4_3, SCREEN_AR_3_2, SCREEN_AR_16_10, SCREEN_AR_5_3, SCREEN_AR_5_3_B, SCREEN_AR_16_9 };
		// Because the comparison is strict, an equal distance keeps the earlier choice. A ratio of
		// 1.7 is about 0.0067 from 1024/600, nearer than 5:3 or 16:9, so it snaps to 1024/600.
		float nearest = SCREEN_AR_16_9;
		for (int index = 0; index < ratios.Length; index++)
		{
			if (Mathf.Abs(ratios[index] - ratio) < Mathf.Abs(nearest - ratio))
				nearest = ratios[index];
		}
		return nearest;
	}

	private static bool IsTap()
	{
		// A tap is a left mouse press, or a first touch in its Began phase.
		return Input.GetMouseButtonDown(0) || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began);
	}
}
