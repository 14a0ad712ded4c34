/*
 * Plays a two-part start banner. The ready text zooms in and fades up, holds, then zooms out and
 * fades while the blast text zooms in, and the blast text then holds and zooms out the same way.
 * Init resets both texts to invisible at scale 2 and starts the sequence, and Update advances it
 * each frame but freezes while LoopHandler.gameInPause is true. The sequence stops in DONE with
 * both objects still active, so Clear is what hides them and disables the component. currentScale
 * and fadeWaitTimer are shared by both texts and reset at each hand-over.
 */
using UnityEngine;

[System.Serializable()]
public class StartGameTextHandler : MonoBehaviour {
	
	public static int NONE = -1;
	public static int READY_FADE_IN = 0;
	public static int READY_FADE_WAIT = 1;
	public static int READY_FADE_OUT = 2;
	public static int BLAST_FADE_IN = 3;
	public static int BLAST_FADE_WAIT = 4;
	public static int BLAST_FADE_OUT = 5;
	public static int DONE = 6;	
	
	public int state = NONE;
	private float fadeWaitTimer;
	private float currentScale;
	public Transform textReadyTransform;
	public Transform textBlastTransform;
	
	private MeshRenderer textReadyRenderer;
	private MeshRenderer textBlastRenderer;
	
	public StartGameTextHandler(){
		state = NONE;
	}
	
	public void Awake(){
		textReadyRenderer = (MeshRenderer) textReadyTransform.renderer;
		textBlastRenderer = (MeshRenderer) textBlastTransform.renderer;
	}

	public void Init() {
		
		this.enabled = true;
		
		state = READY_FADE_IN;
		
		fadeWaitTimer = 0;
		
		currentScale = 2.0f;
		
		textReadyRenderer.gameObject.active = true;
		textReadyRenderer.enabled = true;
		
		Color color = textReadyRenderer.material.color;
		color.a = 0;
		textReadyRenderer.material.color = color;
		
		textReadyTransform.localScale = new Vector3(2, 2, 2);
		
		textBlastRenderer.gameObject.active = true;
		textBlastRenderer.enabled = true;
		
		color = textBlastRenderer.material.color;
		color.a = 0;
		textBlastRenderer.material.color = color;
		
		textBlastTransform.localScale = new Vector3(2, 2, 2);
		
	}
	
	public void Update() {
		
		// Returning before reading deltaTime means paused time is never added to timers or scales.
		if (LoopHandler.gameInPause == true)
			return;
		
		float deltaTime = Time.deltaTime;
		if (deltaTime > 0.0625f)
			deltaTime = 0.0625f;
		
		Color color;
		
		if (state == READY_FADE_IN){
			
			// Scale 2 to 1 at 6 per second takes about 0.17 s, leaving alpha near 0.17.
			currentScale -= deltaTime * 6f;
			
			color = textReadyRenderer.material.color;
			color.a += deltaTime;
			textReadyRenderer.material.color = color;

			textReadyTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
			
			if (textReadyTransform.localScale.x <= 1){
				state = READY_FADE_WAIT;
				textReadyTransform.localScale = new Vector3(1, 1, 1);
			}

		}
		else if (state == READY_FADE_WAIT){
			
			fadeWaitTimer += deltaTime;
			
			// The hold lasts 1.5 s; alpha keeps rising at 1 per second during it and is clamped at
			// 1, so the text becomes fully opaque about 0.83 s into the hold.
			if (fadeWaitTimer >= 1.5f){
				state = READY_FADE_OUT;
				fadeWaitTimer = 0;
				
				// Reset here because the next state uses currentScale for the blast text, not the
				// ready text.
				currentScale = 2.0f;
			}
			
			if (textReadyRenderer.material.color.a < 1){
				color = textReadyRenderer.material.color;
				color.a += deltaTime;
				textReadyRenderer.material.color = color;
			}
			else if (textReadyRenderer.material.color.a != 1){
				color = textReadyRenderer.material.color;
				color.a = 1;
				textReadyRenderer.material.color = color;
			}

			
		}
		else if (state == READY_FADE_OUT){

			color = textReadyRenderer.material.color;
			color.a -= deltaTime * 3f;
			textReadyRenderer.material.color = color;

			// The ready text grows from 1 to 2 at 3 per second (about 0.33 s) while its alpha
			// drops at 3 per second, so it is already transparent when alpha is pinned to 0.
			textReadyTransform.localScale += new Vector3(deltaTime * 3f, deltaTime * 3f, deltaTime * 3f);
			
			if (textReadyTransform.localScale.x >= 2){
				
				state = BLAST_FADE_IN;

				color = textReadyRenderer.material.color;
				color.a = 0;
				textReadyRenderer.material.color = color;
				
				textReadyTransform.localScale = new Vector3(2, 2, 2);
				
			}
			
			// The blast text starts zooming in during the ready fade-out, from the currentScale of
			// 2 set when the wait ended.
			currentScale -= deltaTime * 3f;
			
			color = textBlastRenderer.material.color;
			color.a += deltaTime;
			textBlastRenderer.material.color = color;

			textBlastTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
			
			// The blast text covers 2 to 1 in the same 0.33 s, so this snap usually lands near the
			// hand-over; if it comes first, scale and alpha are pinned at 1 on each later frame.
			if (textBlastTransform.localScale.x <= 1){
				
				color = textBlastRenderer.material.color;
				color.a = 1;
				textBlastRenderer.material.color = color;
				
				textBlastTransform.localScale = new Vector3(1, 1, 1);
				
			}

		}
		else if (state == BLAST_FADE_IN){
			
			// currentScale is usually already at or below 1 on arrival, so this state typically
			// lasts a single frame before the hold.
			currentScale -= deltaTime * 3f;
			
			color = textBlastRenderer.material.color;
			color.a += deltaTime;
			textBlastRenderer.material.color = color;

			textBlastTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
			
			if (textBlastTransform.localScale.x <= 1){
				state = BLAST_FADE_WAIT;
				textBlastTransform.localScale = new Vector3(1, 1, 1);
			}

		}
		else if (state == BLAST_FADE_WAIT){
			
			// fadeWaitTimer was zeroed when the ready hold ended, so this is a fresh 1.5 s hold.
			fadeWaitTimer += deltaTime;
			
			if (fadeWaitTimer >= 1.5f){
				state = BLAST_FADE_OUT;
				fadeWaitTimer = 0;
				
				currentScale = 2.0f;
			}
			
			if (textBlastRenderer.material.color.a < 1){
				color = textBlastRenderer.material.color;
				color.a += deltaTime;
				textBlastRenderer.material.color = color;
			}
			else if (textBlastRenderer.material.color.a != 1){
				color = textBlastRenderer.material.color;
				color.a = 1;
				textBlastRenderer.material.color = color;
			}
			
			
		}
		else if (state == BLAST_FADE_OUT){
			
			color = textBlastRenderer.material.color;
			color.a -= deltaTime * 3f;
			textBlastRenderer.material.color = color;
			
			textBlastTransform.localScale += new Vector3(deltaTime * 3f, deltaTime * 3f, deltaTime * 3f);
			
			if (textBlastTransform.localScale.x >= 2){
				
				// DONE has no branch in Update, so the component stays enabled but idle until
				// Clear is called.
				state = DONE;
				
				color = textBlastRenderer.material.color;
				color.a = 0;
				textBlastRenderer.material.color = color;
				
				textBlastTransform.localScale = new Vector3(2, 2, 2);
				
			}

			
		}
		
	}
	
	/// <summary>
	/// Deactivates both text objects and their renderers; Init reactivates them, so the sequence
	/// can be played again.
	/// </summary>
	public void Clear() {
		
		this.enabled = false;
		
		state = NONE;
		
		textReadyRenderer.gameObject.active = false;
		textReadyRenderer.enabled = false;
		
		textBlastRenderer.gameObject.active = false;
		textBlastRenderer.enabled = false;
		
	}
	
}
