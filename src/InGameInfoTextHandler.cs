/*
 * Floats a text object upward at 15 units per second. Once it has risen MAX_Y_DIST (15 units, one
 * second at normal frame rates), its alpha fades at 2 per second, and the whole game object is
 * destroyed when alpha reaches 0, about half a second later.
 */
using UnityEngine;

[System.Serializable()]
public class InGameInfoTextHandler : MonoBehaviour {
	
	public static float MAX_Y_DIST = 15f;
	
	private float distOnY = 0;
	
	public Transform textTransform;
	private MeshRenderer textRenderer;
	
	public void Awake(){
		textRenderer = (MeshRenderer) textTransform.renderer;
	}
	
	public void Update(){
		
		float deltaTime = Time.deltaTime;
		if (deltaTime > 0.0625f)
			deltaTime = 0.0625f;
		
		distOnY += deltaTime * 15;
		Vector3 position = textTransform.position;
		position.y += deltaTime * 15;
		textTransform.position = position;
		
		
		if (distOnY >= MAX_Y_DIST){
		
			Color color = textRenderer.material.color;
			color.a -= deltaTime * 2;
			textRenderer.material.color = color;
			
			if (textRenderer.material.color.a <= 0)
			
				Destroy(this.gameObject);
			
		}
		
	}
	
}
