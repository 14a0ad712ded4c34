/*
 * Runs a brief flickering hit effect that sets its shot damage on start, blinks while alive, and
 * destroys itself after half a second or once the player dies or a wave change begins.
 */
using System;
using UnityEngine;

[Serializable]
public class ElectricRadianceHandler : MonoBehaviour
{
	[NonSerialized]
	static int BORN = 0;
	[NonSerialized]
	static int LIVE = 1;
	[NonSerialized]
	static int DEAD = 2;
		
	int state;
	
	public Material frame1;
	public Material frame2;
	
	[NonSerialized]
	static float MAX_SCALE = 3000.0f;
	[NonSerialized]
	static float SCALE_SPEED = 6000.0f;
	[NonSerialized]
	static float ROTATE_SPEED = 100.0f;
	[NonSerialized]
	static float OBJECT_TTL = 0.5f;
	[NonSerialized]
	static float BLINK_TTL = 0.02f;
	
	Color objectColor;
	float lifeTimer;
	float blinkTimer;
	
	Transform objectTransform;
	Renderer objectRenderer;
	
	public ShootExtraData shootExtraDataScript;
	
	public ElectricRadianceHandler()
	{
		state = BORN;
	}
	
	public void Start()
	{
		objectTransform = transform;
		objectRenderer = renderer;
		
		shootExtraDataScript.damage = 12;
	}
	
	public void Update()
	{
		// Pause.
		if (LoopHandler.gameInPause && (LoopHandler.needWaveUpState == false))
			return;
			
		float deltaTime = Time.deltaTime;
		
		// Caps the step at 1/16 s, so a 0.2 s frame advances the timers by only 0.0625 s.
		if (deltaTime > (1.0f / 16.0f))
			deltaTime = (1.0f / 16.0f);
			
		if (PlayerHandler.state == PlayerHandler.DEAD || PlayerHandler.deltaWaveEnabled || LoopHandler.needWaveUpState)
		{
			// Setting DEAD here lets the DEAD branch below destroy the object in this same frame.
			if (state != DEAD)
			{
				Destroy(collider);
				state = DEAD;
			}
		}
		
		if (state == BORN)
		{
			state = LIVE;
		}
		else if (state == LIVE)
		{
			lifeTimer += deltaTime;
			
			if (lifeTimer >= OBJECT_TTL)
			{
				Destroy(collider);
				state = DEAD;
			}
			
			// Blinking.
			blinkTimer += deltaTime;
			
			if (blinkTimer >= BLINK_TTL)
			{
				blinkTimer -= BLINK_TTL;
				objectRenderer.enabled = !objectRenderer.enabled;
				
				if (objectRenderer.enabled)
				 {
					// Integer Range excludes the upper bound, so this yields 1 or 2: 1 gives
					// frame2 and a 45° turn, 2 gives frame1 and 90°.
					int random = UnityEngine.Random.Range(1, 3);
					
					if (random == 1)
						objectRenderer.material = frame2;
					else
						objectRenderer.material = frame1;
					
					objectTransform.Rotate(0, 0, random * 45);
				}
			}
		}
		else if (state == DEAD)
		{
			// Destroy itself.
			Destroy(gameObject);
		}
	}
}
