/*
 * Moves one pickup from spawn to removal. Start caches the renderers, reads the starting colours
 * and scale, and adds the pickup to BonusGenerator.currentLiveBonusCount. While live, the pickup
 * drifts down along its local up axis and spins its effect child, and the effect's alpha fades.
 * Touching the player, the player's death, falling below the stage limit or a pending wave change
 * sends it into a dead phase: its collider is removed, it fades and shrinks, and then it leaves
 * the count and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class BonusHandler : MonoBehaviour
{
	[System.NonSerialized]
	private static int LIVE = 1;
	[System.NonSerialized]
	private static int DEAD = 2;
    
	[System.NonSerialized]
	private static int BORN = 0;
	[System.NonSerialized]
	private static int POWER_UP = 0;
	[System.NonSerialized]
	private static int TO_FADE_OUT = 0;
	[System.NonSerialized]
	private static int TO_FADE_IN = 1;
	
	[System.NonSerialized]
	public static int BONUS_SHIELD_LIFE = 10;
	[System.NonSerialized]
	private static int SHIELD_UP = 1;
	[System.NonSerialized]
	public static int BONUS_POINTS = 1000;
	
	[System.NonSerialized]
	private static float TRANSLATION_SPEED = 80.0f;
	[System.NonSerialized]
	private static float SCALE_SPEED = 1800.0f;
	[System.NonSerialized]
	private static float FADE_SPEED = 3.0f;
	[System.NonSerialized]
	private static float FADE_SPEED_2 = 6.0f;
	[System.NonSerialized]
	private static float ROTATE_SPEED = 700.0f;
	[System.NonSerialized]
	private static float ROTATE_SPEED_2 = 300.0f;
    
    private int state;
    
    private Color objectColor;
    private Color bonusFXColor;
    
    private float speed;
    private int fxState;
    private bool needRotate;
    
    private Vector3 scaleVec;
    
	private Transform objectTransform;
    private Renderer objectRenderer;
    private Renderer bonusFXRenderer;
	
	public Transform bonusFxTransform;
	
	public BonusHandler()
	{
		state = BORN;
		fxState = TO_FADE_OUT;
		needRotate = true;
		scaleVec = Vector3.zero;
	}

    public virtual void Start() 
    {
		objectTransform = transform;
		objectRenderer = renderer;
		bonusFXRenderer = bonusFxTransform.renderer;
		
		bonusFXColor = bonusFXRenderer.material.GetColor("_TintColor");
        objectColor = objectRenderer.material.color;
        speed = TRANSLATION_SPEED;
        scaleVec = objectTransform.localScale;
        
        BonusGenerator.currentLiveBonusCount++;
    }

    public virtual void Update()
    {
		// While paused it still runs if a wave change is pending, so pickups can finish dying.
		if(LoopHandler.gameInPause && !LoopHandler.needWaveUpState)
			return;
		
		float localElapsedTime = Time.deltaTime;
		if(localElapsedTime > 0.0625f)
			localElapsedTime = 0.0625f;
		
		// The DEAD check means this runs once. Removing the collider stops further trigger hits,
		// and a forced death also stops the spin.
		if(state != DEAD && (PlayerHandler.state == PlayerHandler.DEAD || objectTransform.position.y <= -StageHandler.AREA_Y_LIMIT || LoopHandler.needWaveUpState))
		{
			needRotate = false;
			Object.Destroy(collider);
            state = DEAD;
		}
		
        // BORN lasts exactly one frame before the pickup becomes LIVE.
        if(state == BORN)
            state = LIVE;
        else if(state == LIVE)
        {
            objectTransform.position -= objectTransform.up * speed * localElapsedTime;
            bonusFxTransform.Rotate(0, 0, ROTATE_SPEED_2 * localElapsedTime);
            if(fxState == TO_FADE_OUT)
            {
                // Effect alpha drops by 6 per second, so going from 1 to 0 takes about a sixth of
                // a second.
                bonusFXColor.a -= localElapsedTime * FADE_SPEED_2;
                bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
                if(bonusFXColor.a <= 0)
					fxState = TO_FADE_IN;
            }
            else if(state == TO_FADE_IN)
            {
                bonusFXColor.a += localElapsedTime * FADE_SPEED_2;
                bonusFXRenderer.material.SetColor("_TintColor", bonusFXColor);
                if(bonusFXColor.a >= 1.0f)
					fxState = TO_FADE_OUT;
            }
        }
        else if(state == DEAD)
        {
            if(needRotate)
				objectTransform.Rotate(0, 0, ROTATE_SPEED * localElapsedTime);

            // The body fades at 3 per second, so a fully opaque pickup fades out in about a third
            // of a second.
            objectColor.a -= localElapsedTime * FADE_SPEED;
            float alphaValue = objectColor.a;
            Color color = objectRenderer.material.color;
            color.a = alphaValue;
			objectRenderer.material.color = color;
			
			if(scaleVec.x > 0)
			{	
           		// All three axes shrink by 1800 per second, using x as the reference; if they
           		// overshoot below zero they are clamped to zero.
           		scaleVec.x = scaleVec.y = scaleVec.z = scaleVec.x - SCALE_SPEED * localElapsedTime;
           		objectTransform.localScale = scaleVec; 

				if(scaleVec.x < 0)	
				{
					scaleVec.x = scaleVec.y = scaleVec.z = 0;
					objectTransform.localScale = scaleVec;
				}
			}
            // Whichever finishes first, the fade or the shrink, removes the pickup and lowers the
            // live count.
            if(objectColor.a <= 0 || scaleVec.x <= 0)
            {
                BonusGenerator.currentLiveBonusCount--;
                if(gameObject != null)
                	Destroy(gameObject);
            }
        }
    }
    
    /// <summary>
    /// Only a LIVE pickup reacts, and only to the player layer. The sound depends on whether this
    /// pickup is on the drone layer. needRotate stays true, so a collected pickup spins while it
    /// fades.
    /// </summary>
    public virtual void OnTriggerEnter(Collider other)
    {
        if(state == LIVE)
		{
            int otherLayer = other.gameObject.layer;
            if(otherLayer == StageHandler.PLAYER)
            {
				if(gameObject.layer == StageHandler.BONUS_DRONE_UP)
					AudioManager.PlaySoundFX(AudioManager.DRONE_GENERATION);
				else
					AudioManager.PlaySoundFX(AudioManager.POWER_UP);
				
				Destroy(collider);
				state = DEAD;
            }
        }
    }
}
