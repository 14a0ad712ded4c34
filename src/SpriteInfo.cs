using System;
using UnityEngine;

/// <summary>
/// Texture coordinates of one frame of an atlas strip, for the 4-vertex quad of an enemy part.
/// Frame k of an N-frame strip spans u from (k-1)/N to k/N, listed in the quad's vertex order
/// (-0.5,-0.5), (0.5,0.5), (0.5,-0.5), (-0.5,0.5).
/// </summary>
[Serializable]
public class SpriteInfo : MonoBehaviour
{
	[NonSerialized]
	public static Vector2[] SPRITE_X2_FRAME_01 = Frame(1, 2);
	[NonSerialized]
	public static Vector2[] SPRITE_X2_FRAME_02 = Frame(2, 2);

	[NonSerialized]
	public static Vector2[] SPRITE_X4_FRAME_01 = Frame(1, 4);
	[NonSerialized]
	public static Vector2[] SPRITE_X4_FRAME_02 = Frame(2, 4);
	[NonSerialized]
	public static Vector2[] SPRITE_X4_FRAME_03 = Frame(3, 4);
	[NonSerialized]
	public static Vector2[] SPRITE_X4_FRAME_04 = Frame(4, 4);

	[NonSerialized]
	public static Vector2[] SPRITE_X8_FRAME_01 = Frame(1, 8);
	[NonSerialized]
	public static Vector2[] SPRITE_X8_FRAME_02 = Frame(2, 8);
	[NonSerialized]
	public static Vector2[] SPRITE_X8_FRAME_03 = Frame(3, 8);
	[NonSerialized]
	public static Vector2[] SPRITE_X8_FRAME_04 = Frame(4, 8);
	[NonSerialized]
	public static Vector2[] SPRITE_X8_FRAME_05 = Frame(5, 8);

	private static Vector2[] Frame(int frame, int frameCount)
	{
		float a = (frame - 1) / (float)frameCount;
		float b = frame / (float)frameCount;
		return new Vector2[] { new Vector2(a, 0f), new Vector2(b, 1f), new Vector2(b, 0f), new Vector2(a, 1f) };
	}
}
