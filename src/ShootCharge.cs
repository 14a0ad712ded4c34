/*
 * Shrinks its object evenly on every unpaused frame, at its starting x scale times
 * scaleSpeedFactor per second, and destroys it once x reaches zero. With the default factor of 1
 * this takes about one second.
 */
using UnityEngine;

[System.Serializable]
public class ShootCharge : MonoBehaviour
{
    public float scaleSpeedFactor;
	
    private float defaultScaleValue;
    
    private Transform objectTransform;
    private Renderer objectRenderer;
	
	public ShootCharge()
	{
		scaleSpeedFactor = 1.0f;
	}
	
    public virtual void Start() 
    {
    	objectTransform = transform;
    	objectRenderer = renderer;
    	
    	defaultScaleValue = objectTransform.localScale.x;
    }

    public virtual void Update()
    {
		if(LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
			return;
		
		float localElapsedTime = Time.deltaTime;
		if(localElapsedTime > 0.0625f)
			localElapsedTime = 0.0625f;
			
		float scaleValue = localElapsedTime * defaultScaleValue * scaleSpeedFactor;    
    	objectTransform.localScale -= new Vector3(scaleValue, scaleValue, scaleValue);
    	if(objectTransform.localScale.x <= 0.0f)
			Destroy(gameObject);
    }
}
