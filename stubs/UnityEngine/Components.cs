// Stand-in for the Unity engine (UnityEngine.dll): the built-in components and assets that src/ uses.
// Nothing is drawn or heard: renderers keep their material and visibility, audio sources and text
// meshes report what they are asked through Engine.onEvent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class Material : Object
	{
		readonly Dictionary<string, Color> colors = new Dictionary<string, Color>();

		public Texture mainTexture;
		public Vector2 mainTextureOffset = Vector2.zero;
		public Vector2 mainTextureScale = new Vector2(1f, 1f);

		public Material()
		{
			colors["_Color"] = Color.white;
			colors["_TintColor"] = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		}

		public Material(Material source)
		{
			colors = new Dictionary<string, Color>(source.colors);
			mainTexture = source.mainTexture;
			mainTextureOffset = source.mainTextureOffset;
			mainTextureScale = source.mainTextureScale;
			name = source.name;
		}

		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }

		public Color GetColor(string property)
		{
			Color c;
			return colors.TryGetValue(property, out c) ? c : new Color(0f, 0f, 0f, 0f);
		}

		public void SetColor(string property, Color c) { colors[property] = c; }
	}

	public class Renderer : Component
	{
		Material ownMaterial;
		bool isEnabled = true;
		internal bool inView;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

		/// <summary>Whether the object lies inside the view box around the camera (Engine.viewOffset and viewHalfSize).</summary>
		public bool isVisible { get { return isEnabled && inView && gameObject.activeInHierarchy; } }

		/// <summary>Each renderer has its own material.</summary>
		public Material material
		{
			get { return ownMaterial ?? (ownMaterial = new Material()); }
			set { ownMaterial = value; }
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Renderer r = (Renderer)source;
			isEnabled = r.isEnabled;
			if (r.ownMaterial != null) ownMaterial = new Material(r.ownMaterial);
		}
	}

	public class MeshRenderer : Renderer { }

	public class TrailRenderer : Renderer
	{
		public float time;

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			time = ((TrailRenderer)source).time;
		}
	}

	public class LineRenderer : Renderer
	{
		/// <summary>
		/// Holds exactly two points with no way to change the count, unlike Unity's LineRenderer,
		/// whose point count can be set.
		/// </summary>
		internal readonly Vector3[] positions = new Vector3[2];
		internal Color startColor = Color.white, endColor = Color.white;

		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }

		public void SetPosition(int index, Vector3 position) { positions[index] = position; }
	}

	public class Mesh : Object
	{
		/// <summary>
		/// A new mesh here starts as a four-vertex unit quad, unlike Unity, where a new Mesh has no
		/// vertices until some are assigned.
		/// </summary>
		Vector3[] meshVertices =
		{
			new Vector3(-0.5f, -0.5f, 0f), new Vector3(0.5f, 0.5f, 0f), new Vector3(0.5f, -0.5f, 0f), new Vector3(-0.5f, 0.5f, 0f)
		};
		Vector2[] meshUv = new Vector2[4];

		public Vector3[] vertices { get { return (Vector3[])meshVertices.Clone(); } set { meshVertices = (Vector3[])value.Clone(); } }

		public Vector2[] uv { get { return (Vector2[])meshUv.Clone(); } set { meshUv = (Vector2[])value.Clone(); } }
	}

	public class MeshFilter : Component
	{
		Mesh ownMesh;

		/// <summary>This filter's own mesh, a 4-vertex quad unless vertices were set.</summary>
		public Mesh mesh { get { return ownMesh ?? (ownMesh = new Mesh()); } set { ownMesh = value; } }

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			Mesh m = ((MeshFilter)source).ownMesh;
			if (m != null) mesh = new Mesh { vertices = m.vertices, uv = m.uv };
		}
	}

	public class Collider : Component
	{
		bool isEnabled = true;

		public bool enabled { get { return isEnabled; } set { isEnabled = value; } }

		public Vector3 center;

		/// <summary>World-space centre and half extents of a box along the object's axes, or of a sphere when radius is above 0.</summary>
		internal virtual void WorldShape(out Vector3 centre, out Vector3 halfExtents, out float radius)
		{
			centre = transform.TransformPoint(center);
			halfExtents = Vector3.zero;
			radius = 0f;
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			isEnabled = ((Collider)source).isEnabled;
			center = ((Collider)source).center;
		}
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal override void WorldShape(out Vector3 centre, out Vector3 halfExtents, out float r)
		{
			base.WorldShape(out centre, out halfExtents, out r);
			Vector3 s = transform.lossyScale;
			r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
			halfExtents = new Vector3(r, r, r);
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			radius = ((SphereCollider)source).radius;
		}
	}

	public class BoxCollider : Collider
	{
		public Vector3 size = Vector3.one;

		internal override void WorldShape(out Vector3 centre, out Vector3 halfExtents, out float r)
		{
			base.WorldShape(out centre, out halfExtents, out r);
			Vector3 s = Vector3.Scale(size, transform.lossyScale) * 0.5f;
			halfExtents = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z));
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			size = ((BoxCollider)source).size;
		}
	}

	/// <summary>
	/// An empty body: nothing here moves an object under gravity or forces, as Unity's physics does
	/// for an object with a Rigidbody.
	/// </summary>
	public class Rigidbody : Component { }

	public class ParticleSystem : Component
	{
		public bool enableEmission = true;

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			enableEmission = ((ParticleSystem)source).enableEmission;
		}
	}

	public class TextMesh : Component
	{
		string shown = "";

		/// <summary>A change is reported as the event: text &lt;object&gt; "&lt;text&gt;".</summary>
		public string text
		{
			get { return shown; }
			set
			{
				string v = value ?? "";
				if (v == shown) return;
				shown = v;
				Engine.Emit("text " + name + " \"" + v + "\"");
			}
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map) { shown = ((TextMesh)source).shown; }
	}

	/// <summary>Stands in for the sound device: Play, Pause and Stop are reported as music, PlayOneShot as a sound.</summary>
	public class AudioSource : Behaviour
	{
		AudioClip currentClip;
		public float volume = 1f;
		bool playing;

		/// <summary>Setting another clip stops the one playing.</summary>
		public AudioClip clip
		{
			get { return currentClip; }
			set
			{
				if (value != currentClip) playing = false;
				currentClip = value;
			}
		}

		public bool isPlaying { get { return playing; } }

		public void Play()
		{
			playing = clip != null;
			Engine.Emit("music " + (clip != null ? clip.name : "none"));
		}

		public void Pause()
		{
			playing = false;
			Engine.Emit("music pause");
		}

		public void Stop()
		{
			playing = false;
			Engine.Emit("music stop");
		}

		public void PlayOneShot(AudioClip c)
		{
			if (c != null) Engine.Emit("sound " + c.name);
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			currentClip = ((AudioSource)source).currentClip;
			volume = ((AudioSource)source).volume;
		}
	}

	public class Camera : Behaviour
	{
		/// <summary>The first camera on an active object tagged MainCamera.</summary>
		public static Camera main
		{
			get
			{
				foreach (Camera c in FindObjectsOfType(typeof(Camera)))
				{
					if (c.CompareTag("MainCamera")) return c;
				}
				return null;
			}
		}
	}

	public class GUIElement : Behaviour { }

	public class GUITexture : GUIElement
	{
		public Rect pixelInset;
		public Texture texture;

		/// <summary>Whether a screen point falls on the texture: the object's viewport position plus its pixel inset.</summary>
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position, s = transform.localScale;
			var r = new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y,
				pixelInset.width + s.x * Screen.width, pixelInset.height + s.y * Screen.height);
			return enabled && r.Contains(screenPosition);
		}

		internal override void CopyFrom(Component source, Dictionary<Object, Object> map)
		{
			base.CopyFrom(source, map);
			pixelInset = ((GUITexture)source).pixelInset;
			texture = ((GUITexture)source).texture;
		}
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	/// <summary>
	/// Only the finger id, position and phase are kept, where Unity's Touch also carries fields
	/// such as deltaPosition and tapCount.
	/// </summary>
	public struct Touch
	{
		public int fingerId { get; internal set; }
		public Vector2 position { get; internal set; }
		public TouchPhase phase { get; internal set; }
	}
}
