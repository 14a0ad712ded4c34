/*
 * Shows tutorial panels one at a time, driven by LoopHandler.howToTextsNeededList, where an entry
 * of 1 marks a panel to show, 2 one already shown and 0 one not yet shown. Init activates the
 * first panel marked 1 and remembers its index. Clear retires that panel, persists it in
 * PlayerPrefs and hides it, then decides whether another panel is pending or the whole feature can
 * be switched off. LoadInGameAssets and UnloadInGameAssets fill and empty the panel textures, and
 * Reset sends pending panels back to 0.
 */
using UnityEngine;

[System.Serializable()]
public class HowToPlayManager : MonoBehaviour {
	
	/// <summary>
	/// Index of the panel Init activated, or -1 when none is on screen; Clear uses it to pick which
	/// entry to retire.
	/// </summary>
	public int currentHowToID;
	
	/// <summary>
	/// Indexed in parallel with LoopHandler.howToTextsNeededList, so it needs at least as many
	/// entries as that list for Init to activate a marked index.
	/// </summary>
	public Transform[] howToTransformList;
	
	public MeshRenderer[] bgRendererList;
	
	public MeshRenderer element01Renderer;
	public MeshRenderer element02Renderer;
	public MeshRenderer element03Renderer;
	public MeshRenderer element04Renderer;
	public MeshRenderer element05Renderer;
	public MeshRenderer element06Renderer;
	public MeshRenderer element07Renderer;
	public MeshRenderer element08Renderer;
	public MeshRenderer element09Renderer;
	public MeshRenderer element10Renderer;
	public MeshRenderer element11Renderer;
	public MeshRenderer element12Renderer;
	public MeshRenderer element13Renderer;
	public MeshRenderer element14Renderer;
	public MeshRenderer element15Renderer;
	public MeshRenderer element16Renderer;
	public MeshRenderer element17Renderer;

	public HowToPlayManager(){
		currentHowToID = -1;
	}
	
	public void Start () {
	
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_3_2){
			return;
		}
	
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_4_3){
			return;
		}
		
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_5_3){
			return;
		}
		
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_5_3_B){
			return;
		}
		
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_16_9){
			return;
		}
		
		if (LoopHandler.deviceScreenAR == LoopHandler.SCREEN_AR_16_10){
			return;
		}
	}
	
	public void  LoadInGameAssets() {
		int index = 0;
		bool howToNeeded = false;
		
		// Textures load only when at least one entry is 0; an empty list, or one holding only 1s
		// and 2s, loads nothing.
		for (index = 0; index < LoopHandler.howToTextsNeededList.Length; index++){
			if (LoopHandler.howToTextsNeededList[index] == 0){
				howToNeeded = true;
				break;
			}
		}
		
		if (LoopHandler.enableHowToPlay == 1){
			
			if (howToNeeded == true){
				element01Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/bb_vulcan_up_256");
				element02Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/bb_shield_up_256");
				element03Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/bb_points_up_256");
				element04Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/db_drone_up_256");
				element05Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wpn_sonic_boom_256");
				element06Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wpn_seeker_missle_256");
				element07Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wpn_piercing _laser_256");
				element08Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wpn_electric_radiance_256");
				element09Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wpn_nuclear_blast_256");
				element10Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wb_omega_wave_256");
				element11Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wb_speed_wave_256");
				element12Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wb_theta_wave_256");
				element13Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wb_omega_wave_256");
				element14Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wb_speed_wave_256");
				element15Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/wb_theta_wave_256");
				element16Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/plasma_beam_256");
				element17Renderer.material.mainTexture = (Texture) Resources.Load("Textures/InGame_Elements/Enemies/AtlasSheet#Dark_Matter_Brick");
				
				// One stat-window texture is shared by every background renderer.
				Texture2D statWindowTexture = (Texture2D) Resources.Load("Textures/UserInterface/stat_window_1024");
				
				foreach (MeshRenderer bg in bgRendererList){
					
					bg.material.mainTexture = statWindowTexture;
					
				}
				
			}
			
		}
		
	}

	public void  UnloadInGameAssets() {
		
		
		// Unlike loading, this skips the check for a 0 entry, so it clears every element and
		// background whenever how-to is enabled.
		if (LoopHandler.enableHowToPlay == 1){
			
			element01Renderer.material.mainTexture = null;
			element02Renderer.material.mainTexture = null;
			element03Renderer.material.mainTexture = null;
			element04Renderer.material.mainTexture = null;
			element05Renderer.material.mainTexture = null;
			element06Renderer.material.mainTexture = null;
			element07Renderer.material.mainTexture = null;
			element08Renderer.material.mainTexture = null;
			element09Renderer.material.mainTexture = null;
			element10Renderer.material.mainTexture = null;
			element11Renderer.material.mainTexture = null;
			element12Renderer.material.mainTexture = null;
			element13Renderer.material.mainTexture = null;
			element14Renderer.material.mainTexture = null;
			element15Renderer.material.mainTexture = null;
			element16Renderer.material.mainTexture = null;
			element17Renderer.material.mainTexture = null;
			
			foreach (MeshRenderer bg in bgRendererList){
				
				bg.material.mainTexture = null;
				
			}
			
		}
		
	}

	/// <summary>
	/// Only the lowest index marked 1 is shown per call; e.g. with {2, 1, 1}, panel 1 is activated
	/// and currentHowToID becomes 1. If no entry is 1, nothing is shown and currentHowToID keeps
	/// its old value.
	/// </summary>
	public void Init() {
		
		// Select a new Howto to display!
		
		for (int index = 0; index < LoopHandler.howToTextsNeededList.Length; index++){
			
			if (LoopHandler.howToTextsNeededList[index] == 1){
				
				howToTransformList[index].gameObject.SetActiveRecursively(true);
				
				currentHowToID = index;
	
				break;
				
			}
			
		}
	}

	public void Clear() {
		
		// The panel is retired only while its entry is still 1; otherwise currentHowToID is kept.
		if (currentHowToID != -1){

			// Set it off
			if (LoopHandler.howToTextsNeededList[currentHowToID] == 1){
				
				LoopHandler.howToTextsNeededList[currentHowToID] = 2;
				
				// Persisted under a per-index key, e.g. "howTo3-show" for index 3, holding the new
				// value 2.
				PlayerPrefs.SetInt("howTo" + currentHowToID + "-show", LoopHandler.howToTextsNeededList[currentHowToID]);
				
				howToTransformList[currentHowToID].gameObject.SetActiveRecursively(false);
			
				currentHowToID = -1;
			
			}
			
		}
		
		
		// Check if all HowTo have been seen
		
		bool allSeen = true;
		
		// A 1 anywhere stops the scan and requests a how-to pause so the next panel can appear; a
		// 0 met earlier only blocks switching off. E.g. {2, 0, 1} clears allSeen at index 1, then
		// at index 2 sets needHowToPlayPause and breaks.
		for (int index = 0; index < LoopHandler.howToTextsNeededList.Length; index++){
			
			if (LoopHandler.howToTextsNeededList[index] == 1){
				allSeen = false; // There is a new Howto here marked as 'new', so keep how to on
				
				LoopHandler.needHowToPlayPause = true;
				
				break;
			}
			
			if (LoopHandler.howToTextsNeededList[index] == 0)
				allSeen = false;
			
		}
		
		
		
		// Reached only when no entry is 0 or 1, an empty list included; how-to is then disabled
		// and that choice is saved as "howToOn".
		if (allSeen == true){
			LoopHandler.enableHowToPlay = 0;
			
			PlayerPrefs.SetInt("howToOn", LoopHandler.enableHowToPlay);
		}
		
	}
	
	public void Reset(){
		
		
		// Panels queued with 1 but not yet retired are demoted to 0 and saved, so they count as
		// unseen again; entries at 2 are left alone.
		for (int index = 0; index < LoopHandler.howToTextsNeededList.Length; index++){
			
			if (LoopHandler.howToTextsNeededList[index] == 1){
				
				LoopHandler.howToTextsNeededList[index] = 0;
				
				PlayerPrefs.SetInt("howTo" + index + "-show", LoopHandler.howToTextsNeededList[index]);
				
				
			}
			
		}
		
		
	}

}
