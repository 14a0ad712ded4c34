/*
 * Scales screenTransform to animate a screen transition, picked by the state passed to Init, and
 * runs a short state machine until it disables itself. Each scaling state snaps to its end scale
 * and moves to a completed state. That state becomes DONE on the next frame, and Clear runs on the
 * frame after that.
 */
using UnityEngine;

[System.Serializable()]
public class ScreenTransition : MonoBehaviour {
	
	public static int NONE = -1;
	public static int START_FADE_IN = 0;
	public static int START_FADE_IN_TYPE_2 = 1;
	public static int COMPLETE_FADE_IN = 2;
	public static int START_FADE_OUT = 3;
	public static int COMPLETE_FADE_OUT = 4;
	public static int DONE = 5;
	
	public int state = NONE;
	public Transform screenTransform;
	/// <summary>
	/// Holds the current uniform scale.
	/// </summary>
	private float currentScale;
	
	public ScreenTransition(){
		state = NONE;
	}
	
	public void Awake(){

	}
	
	/// <summary>
	/// Only the three starting states set an initial scale; any other value is stored as the state
	/// and the current scale is left as it is.
	/// </summary>
	public void Init(int fadeState) {
		
		this.enabled = true;
		
		state = fadeState;
		
		if (fadeState == START_FADE_IN){
			
			currentScale = 5f;
			screenTransform.localScale = new Vector3(5, 5, 5);
			
		}
		else if (fadeState == START_FADE_IN_TYPE_2){

			currentScale = 0;
			screenTransform.localScale = new Vector3(0, 0, 0);
			
		}
		else if (fadeState == START_FADE_OUT){
			
			currentScale = 1.0f;
			screenTransform.localScale = new Vector3(1, 1, 1);
			
		}
		
	}
	
	public void Update() {
		
		float deltaTime = Time.deltaTime;
		if (deltaTime > 0.0625f)
			deltaTime = 0.0625f;
		
		if (state == START_FADE_IN){

			// From 5 down to 1 at 10 per second takes 0.4 s; any overshoot below 1 is snapped back
			// to 1.
			currentScale -= deltaTime * 10;
			
			screenTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
		
			if (screenTransform.localScale.x <= 1){
				state = COMPLETE_FADE_IN;
				screenTransform.localScale = new Vector3(1, 1, 1);
			}
			
		}
		else if (state == START_FADE_IN_TYPE_2){
			
			// From 0 up to 1 at 2.5 per second, which also takes 0.4 s.
			currentScale += deltaTime * 2.5f;
			
			screenTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
		
			if (screenTransform.localScale.x >= 1){
				state = COMPLETE_FADE_IN;
				screenTransform.localScale = new Vector3(1, 1, 1);
			}
			
		}
		else if (state == START_FADE_OUT){

			// From 1 down to 0 at 2.5 per second, 0.4 s, with overshoot snapped to 0.
			currentScale -= deltaTime * 2.5f;
			
			screenTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
		
			if (screenTransform.localScale.x <= 0){
				state = COMPLETE_FADE_IN;
				screenTransform.localScale = new Vector3(0, 0, 0);
			}
			
		}
		else if (state == COMPLETE_FADE_IN || state == COMPLETE_FADE_OUT){

			state = DONE;

		}
		else if (state == DONE){
			
			Clear();
			
		}
		
	}
	
	public void Clear() {
		this.enabled = false;
		
		state = NONE;
		
	}
	
}
