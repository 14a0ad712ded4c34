/*
 * Animates a text mesh in or out by scale and alpha, as a state machine started by Init. Fading in
 * zooms from scale 5 to 1 while alpha rises, then raises alpha to exactly 1 and stops in DONE with
 * the component still enabled. Fading out shrinks the text to 0 and then calls Clear. Awake must
 * cache the renderer before Init runs.
 */
using UnityEngine;

[System.Serializable()]
public class SimpleTextHandler : MonoBehaviour {
	
	public static int NONE = -1;
	public static int START_FADE_IN = 0;
	public static int COMPLETE_FADE_IN = 1;
	public static int START_FADE_OUT = 2;
	public static int COMPLETE_FADE_OUT = 3;
	public static int DONE = 4;	
	
	public int state = NONE;
	private float currentScale;
	public Transform textTransform;
	
	private MeshRenderer textRenderer;
	
	public SimpleTextHandler(){
		state = NONE;
	}
	
	public void Awake(){
		textRenderer = (MeshRenderer) textTransform.renderer;
	}

	public void Init(int fadeState) {
		
		this.enabled = true;
		
		state = fadeState;
		
		if (fadeState == START_FADE_IN){
			
			// Fade-in starts invisible and enlarged; fade-out keeps whatever alpha the text
			// already has.
			currentScale = 5.0f;
			textTransform.localScale = new Vector3(5.0f, 5.0f, 5.0f);
			
			textRenderer.enabled = true;
			
			Color color = textRenderer.material.color;
			color.a = 0;
			textRenderer.material.color = color;
			
		}
		else if (fadeState == START_FADE_OUT){
			
			currentScale = 1.0f;
			textTransform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			
		}
		
	}
	
	public void Update() {
		
		float deltaTime = Time.deltaTime;
		if (deltaTime > 0.0625f)
			deltaTime = 0.0625f;
		
		Color color;
		
		if (state == START_FADE_IN){

			currentScale -= deltaTime * 10;
			
			color = textRenderer.material.color;
			// The zoom lasts 0.4 s, so alpha only reaches about 0.3 here (0.4 * 0.75 = 0.3).
			color.a += deltaTime * 0.75f;
			textRenderer.material.color = color;
			
			textTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
			
			if (textTransform.localScale.x <= 1){
				state = COMPLETE_FADE_IN;
				textTransform.localScale = new Vector3(1, 1, 1);
			}

		}
		else if (state == START_FADE_OUT){
			
			currentScale -= deltaTime * 2.5f;
			
			textTransform.localScale = new Vector3(currentScale, currentScale, currentScale);
			
			if (textTransform.localScale.x <= 0){
				state = COMPLETE_FADE_OUT;
				textTransform.localScale = new Vector3(0, 0, 0);
			}
			
		}
		else if (state == COMPLETE_FADE_IN){
			
			// Raises the remaining alpha at 4 per second, about 0.175 s from 0.3, and clamps any
			// overshoot above 1 so that the equality test below can end the state.
			if (textRenderer.material.color.a < 1){
				color = textRenderer.material.color;
				color.a += deltaTime * 4;
				textRenderer.material.color = color;
			}
			else if (textRenderer.material.color.a != 1){
				color = textRenderer.material.color;
				color.a = 1;
				textRenderer.material.color = color;
			}
			
			if (textRenderer.material.color.a == 1)
				state = DONE;
			
		}
		else if (state == COMPLETE_FADE_OUT){

			state = DONE;
			
			Clear();
			
		}
		
	}
	
	public void Clear() {
		this.enabled = false;
		state = NONE;
	}
	
}
