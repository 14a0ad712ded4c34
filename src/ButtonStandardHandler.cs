/*
 * Flashes a button's mesh colour as press feedback. Init plays an optional sound and enters
 * PRESSED, Update blends the material toward pressedColor and then holds it while WAITING, and
 * Clear disables the component and restores baseColor. Awake must run before Init, because it
 * caches the renderer.
 */
using UnityEngine;

[System.Serializable()]
public class ButtonStandardHandler : MonoBehaviour {
	
	public static int RELEASED = 0;
	public static int WAITING = -1;
	public static int PRESSED = 1;
	
	public int state = RELEASED;
	
	public static float CHANGECOLOR_TIMER_TTL = 0.2f;
	private float changeColorTimer;
	public Color pressedColor = Color.cyan;
	public Color baseColor = Color.white;
	private MeshRenderer buttonRenderer;	
	
	public void Awake(){
		buttonRenderer = (MeshRenderer) this.renderer;
		// This overwrites any inspector value, so Clear returns to the material's starting colour.
		baseColor = buttonRenderer.material.color;
	}
	
	public void Init(int sfxType){
		this.enabled = true;
		
		state = PRESSED;
		
		changeColorTimer = 0;
		
		buttonRenderer.material.color = baseColor;
		
		// Only 0 and 1 play a sound; any other value gives a silent press.
		if (sfxType == 0)
			AudioManager.PlaySoundFX(AudioManager.UI_BUTTON_PRESSED);
		else if (sfxType == 1)
			AudioManager.PlaySoundFX(AudioManager.UI_TOUCH_TO_START);
	}
	
	public void Update(){
		float deltaTime = Time.deltaTime;
		if (deltaTime > 0.0625f)
			deltaTime = 0.0625f;
		
		if (state == PRESSED){
			
			// Lerp clamps its factor at 1, so at 4 per second the colour reaches pressedColor
			// after 0.25 s, which is at least four frames given the 0.0625 s cap.
			changeColorTimer += (deltaTime * 4);
			buttonRenderer.material.color = Color.Lerp(baseColor, pressedColor, changeColorTimer);
			
			if (buttonRenderer.material.color == pressedColor){
				state = WAITING;
				changeColorTimer = 0;
			}
			
		}
		else if (state == WAITING){
			
			changeColorTimer += deltaTime;
			
			// 0.2 * 2 gives a 0.4 s hold before the button resets itself.
			if (changeColorTimer >= CHANGECOLOR_TIMER_TTL * 2)
				Clear();
			
		}		

	}
	
	public void Clear(){
		
		this.enabled = false;
		
		state = RELEASED;
		changeColorTimer = 0;
		
		buttonRenderer.material.color = baseColor;
		
	}
	
}
