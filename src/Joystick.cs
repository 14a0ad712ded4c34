/*
 * Drives an on-screen horizontal slider built from a GUITexture base and a separate move-indicator
 * texture, and writes a normalized deflection into position. Start sizes and places the base from
 * LoopHandler's screen width and tablet flag. It then derives the center, half-width and x
 * boundary that Update uses to map a touch or mouse x into position.x. On touch devices each
 * instance latches one finger that hits its graphic and tells every other Joystick, through
 * LatchedFinger, to drop that finger. On desktop only the right stick reads the mouse, and pausing
 * hides the graphics and freezes input.
 */
using UnityEngine;

[System.Serializable]
public class Boundary
{
	/// <summary>
	/// Joystick fills and reads only the x components, as the horizontal clamp range in pixels.
	/// </summary>
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
	
[RequireComponent(typeof(GUITexture))]
[System.Serializable]
public class Joystick : MonoBehaviour
{
	// A simple joystick.
	// Useful for simulating analog sticks for iPhone.
	[System.NonSerialized]
	public static int LEFT_STICK= 0;
	[System.NonSerialized]
	public static int RIGHT_STICK = 1;
	[System.NonSerialized]
	public static Joystick[] joysticks;					// A static collection of all joysticks
	[System.NonSerialized]
	public static bool enumeratedJoysticks = false;
	
	/// <summary>
	/// Only x is ever set, to (clampedX - center) / halfWidth; because the clamp range is the
	/// base's full width, x stays within [-1, 1]. y is zeroed every frame and stays 0.
	/// </summary>
	public Vector2	position;						// [-1, 1] in x,y
	/// <summary>
	/// Compared with LEFT_STICK and RIGHT_STICK; any other value leaves the base's x inset as
	/// authored.
	/// </summary>
	public int	stickType;						// The type of control
	[System.NonSerialized]
	public static float BASE_X_SIZE = 300f;
	[System.NonSerialized]
	public static float BASE_X_RES = 854f;
	[System.NonSerialized]
	public static float BASE_OFFSET = 50f;
	[System.NonSerialized]
	public static float TABLET_X_SIZE = 180f;
	[System.NonSerialized]
	public static float TABLET_OFFSET = 17f;
	[System.NonSerialized]
	public static float INDICATOR_BASE_WIDTH = 12f;
	
	/// <summary>
	/// -1 means no finger is latched, which is what IsFingerDown tests.
	/// </summary>
	private int		lastFingerId = -1;				// Finger last used for this joystick
	private Rect	defaultRect;					// Default position / extents of the joystick graphic
	private Boundary guiBoundary = new Boundary();
	private Vector2	guiTouchOffset;					// Offset to apply to touch input
	private Vector2	guiCenter;						// Center of joystick
	/// <summary>
	/// Records that the graphics are currently hidden, so Update flips gui.enabled only on the
	/// transition into or out of pause.
	/// </summary>
	private bool hideForPause = false;
	private float offset;
	
	/// <summary>
	/// Half the indicator width, used to keep the indicator fully inside the base while it tracks a
	/// finger.
	/// </summary>
	private float guiIndicatorHalfWidth;
	
	private GUITexture gui;
		
	//Textures
	private Texture2D baseTex;
	private Texture2D moveIndicatorTex;
	
	public GUITexture guiMoveIndicator;

	
	public virtual void Awake()
	{
		gui = (GUITexture)GetComponent(typeof(GUITexture));
	}
	
	public virtual void Start()
	{
		if (LoopHandler.isTablet)
		{
			// The base is a quarter of screen width on tablets and a third otherwise, capped at
			// 340 px. For example, a non-tablet xWidth of 854 gives 284.67 and an offset of 56.9,
			// while a tablet xWidth of 2048 gives 512, capped to 340, with an offset of 68.
			float joystickSize = LoopHandler.xWidth/4;
			// Rect is a struct, so each edit copies pixelInset, changes the copy and assigns it
			// back.
			Rect newRect = gui.pixelInset;
			newRect.width = joystickSize;
			gui.pixelInset = newRect;
			
			if (gui.pixelInset.width > 340)
			{
				newRect = gui.pixelInset;
				newRect.width = 340;
				gui.pixelInset = newRect;
			}
			
			offset = gui.pixelInset.width/5;
		}
		else
		{
			float joystickSize = LoopHandler.xWidth/3;
			Rect newRect = gui.pixelInset;
			newRect.width = joystickSize;
			gui.pixelInset = newRect;
			
			if (gui.pixelInset.width > 340)
			{
				newRect = gui.pixelInset;
				newRect.width = 340;
				gui.pixelInset = newRect;
			}
			
			offset = gui.pixelInset.width/5;
		}
		
		// The height is a quarter of the final width, so 340 gives 85.
		float newHeight = gui.pixelInset.width*.25f;
		Rect heightRect = gui.pixelInset;
		heightRect.height = newHeight;
		gui.pixelInset = heightRect;
		
		if (LoopHandler.isTablet)
		{
			Rect newRectY = gui.pixelInset;
			newRectY.y = LoopHandler.yHeight/40;
			gui.pixelInset = newRectY;
		}
		else
		{
			Rect newRectY = gui.pixelInset;
			newRectY.y = 0;
			gui.pixelInset = newRectY;
		}
		
		if (stickType == LEFT_STICK)
		{
			Rect newRectX = gui.pixelInset;
			newRectX.x = offset;
			gui.pixelInset = newRectX;
		}
		else if (stickType == RIGHT_STICK)
		{
			// Mirrors the left stick, leaving the right edge offset pixels from the screen's right
			// edge.
			float newX = LoopHandler.xWidth - gui.pixelInset.width - offset;
			Rect newRectX = gui.pixelInset;
			newRectX.x = newX;
			gui.pixelInset = newRectX;
		}
		
		//moveIndicator
		guiTouchOffset.x = gui.pixelInset.width * 0.5f;
		guiCenter.x = gui.pixelInset.x + guiTouchOffset.x;
		
		
		// The indicator is 12 px wide at an 854 px wide screen and scales linearly, so 1708 px
		// gives 24.
		float moveIndicatorWidth = INDICATOR_BASE_WIDTH*LoopHandler.xWidth/BASE_X_RES;
		Rect indicatorRect = guiMoveIndicator.pixelInset;
		indicatorRect.width = moveIndicatorWidth;
		guiMoveIndicator.pixelInset = indicatorRect;
		
		float newMoveY;
		if (LoopHandler.isTablet)
		{
			newMoveY = LoopHandler.yHeight/40;
			Rect newMoveRectY = guiMoveIndicator.pixelInset;
			newMoveRectY.y = newMoveY;
			guiMoveIndicator.pixelInset = newMoveRectY;
		}
		else
		{
			newMoveY = 0;
			Rect newMoveRectY = guiMoveIndicator.pixelInset;
			newMoveRectY.y = newMoveY;
			guiMoveIndicator.pixelInset = newMoveRectY;
		}
		
		guiIndicatorHalfWidth = guiMoveIndicator.pixelInset.width * 0.5f;
		
		Rect indicatorNewXRect = guiMoveIndicator.pixelInset;
		indicatorNewXRect.x = guiCenter.x;
		guiMoveIndicator.pixelInset = indicatorNewXRect;
		
		Rect indicatorNewHeightRect = guiMoveIndicator.pixelInset;
		indicatorNewHeightRect.height = gui.pixelInset.height;
		guiMoveIndicator.pixelInset = indicatorNewHeightRect;
		
		
		guiBoundary.min.x = gui.pixelInset.x;
		guiBoundary.max.x = gui.pixelInset.x + gui.pixelInset.width;
		
		// Starts with no latched finger and a hidden indicator.
		ResetJoystick();
		
		// Forces the next Update to collect the joysticks again, including this one.
		enumeratedJoysticks = false;
	}
	
	public virtual void LoadInGameAssets ()
	{	
		baseTex = (Texture2D)Resources.Load ("Textures/UI_InGame/joystick_512");
		moveIndicatorTex = (Texture2D)Resources.Load ("Textures/UI_InGame/move_indicator_256");
				
		gui.texture = baseTex;
		guiMoveIndicator.texture = moveIndicatorTex;
	}
	
	public virtual void UnloadInGameAssets ()
	{
		baseTex = null;
		moveIndicatorTex = null;
		gui.texture = null;
		guiMoveIndicator.texture = null;
	}
		
	public virtual void Disable ()
	{
		enabled = false;
		// Disabling the component also stops Update, so hideForPause stays set until Enable clears
		// it.
		gameObject.active = false;
		enumeratedJoysticks = false;
		
		gui.enabled = false;
		guiMoveIndicator.enabled = false;
		
		hideForPause = true;
		
		ResetJoystick();
	}
	
	public virtual void Enable()
	{
		enabled = true;
		gameObject.active = true;
				
		gui.enabled = true;
		guiMoveIndicator.enabled = true;
		
		hideForPause = false;
	}
	
	public virtual void ResetJoystick()
	{
		// Release the finger control and set the joystick back to the default position
		lastFingerId = -1;
		
		// Stays hidden until a finger latches onto the stick again.
		guiMoveIndicator.enabled = false;
		
		position.x = position.y = 0;
	}
	
	public virtual bool IsFingerDown()
	{
		return (lastFingerId != -1);
	}
	
	public virtual void LatchedFinger( int fingerId )
	{
		// If another joystick has latched this finger, then we must release it
		if ( lastFingerId == fingerId )
			ResetJoystick();
	}

	
	public virtual void Update ()
	{
		// While paused, input is ignored and position keeps whatever value it had on the last
		// unpaused frame.
		if (LoopHandler.gameInPause)
		{
			if (!hideForPause)
			{
				hideForPause = true;
				
				gui.enabled = false;
				guiMoveIndicator.enabled = false;
			}
			
			return;
		}
		
		if (hideForPause)
		{
			hideForPause = false;
			
			// Only the base comes back on resume; the indicator reappears when a finger next
			// latches.
			gui.enabled = true;
		}
				
		// Cleared every frame, so position reads 0 unless some input updates it this frame.
		position.x = position.y = 0;
		
		if (LoopHandler.devicePlatform == LoopHandler.PLATFORM_DESKTOP)
		{
			if (stickType == RIGHT_STICK)
			{
				if (Input.GetMouseButtonUp(0) || LoopHandler.needWaveUpState)
				{
					ResetJoystick();
				}
				else if (Input.GetMouseButton(0))
				{

					Vector2 touchPos = Input.mousePosition;

					touchPos.x = Mathf.Clamp(touchPos.x, guiBoundary.min.x, guiBoundary.max.x);
				
					// With the base at x 56.9 and width 284.67, the center is 199.2 and the
					// half-width is 142.3. A mouse at 300 gives about 0.71, and a mouse at 0
					// clamps to 56.9 and gives -1.
					position.x = (touchPos.x - guiCenter.x) / guiTouchOffset.x;
				}
			}
		}
		else
		{
			// Have to do this because it does not seem to be possible to persist a variable between Awakes of instances of the same script
			if (!enumeratedJoysticks)
			{
				// Collect all joysticks in the game, so we can relay finger latching messages
				joysticks = (Joystick[])FindObjectsOfType(typeof(Joystick));

				enumeratedJoysticks = true;
			}
			
			int count = Input.touchCount;
			
			// Handle finger movements based on touch phase
			if ( count == 0 )
				ResetJoystick();
			else
			{
				for(int i = 0; i < count; i++)
				{
					Touch touch = Input.GetTouch(i);
					Vector2 touchPos = touch.position;
					// Latch the finger if this is a new touch
					bool touchOnStick = false;
									
					if (gui.HitTest(touch.position))
						touchOnStick = true;
				
					
					if (touchOnStick)
					{
						// A new finger landing on the graphic takes the stick over from any finger
						// that held it before.
						if ((lastFingerId == -1 || lastFingerId != touch.fingerId))
						{
							lastFingerId = touch.fingerId;
						
							guiMoveIndicator.enabled = true;
						
							// Notify all other joysticks that this finger cannot be used by them
							foreach ( Joystick j in joysticks ) 
							{
								if ( j != this )
									j.LatchedFinger( touch.fingerId );
							}
						}
					}
					// Once latched, a finger keeps driving the stick even when it slides off the
					// graphic, because its x is clamped to the boundary.
					if (lastFingerId == touch.fingerId)
					{
						if (touch.phase == TouchPhase.Canceled || touch.phase == TouchPhase.Ended)
						{
							ResetJoystick();
							// Stops looking at the remaining touches for this stick this frame.
							break;
						}
						
						// Update the joystick graphic
						touchPos.x = Mathf.Clamp(touchPos.x, guiBoundary.min.x, guiBoundary.max.x);
						
						position.x = (touchPos.x - guiCenter.x) / guiTouchOffset.x;
						
						// The indicator's center is kept half its width inside each edge, so it
						// never overhangs the base.
						float xNewPos = Mathf.Clamp(touchPos.x, guiBoundary.min.x + guiIndicatorHalfWidth, guiBoundary.max.x - guiIndicatorHalfWidth);
						Rect rect = guiMoveIndicator.pixelInset;
						Vector2 rectCenter = rect.center;
						rectCenter.x = xNewPos;
						rect.center = rectCenter;
						guiMoveIndicator.pixelInset = rect;
					}
				}
			} //  for touch count > 0
		} // iphone or editor
	}
}
