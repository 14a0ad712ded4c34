// Stand-in for the iTween tweening plug-in: MoveTo along a path at a speed, with Stop, Pause and
// Resume. Only the members that src/ calls.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	Vector3[] path;
	float speed;
	int nextPoint;
	bool paused;

	public static Hashtable Hash(params object[] args)
	{
		var h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	/// <summary>Prepares an object for tweening; the stand-in needs nothing prepared.</summary>
	public static void Init(GameObject target) { }

	/// <summary>Moves the target through the "path" points in world space at "speed" units a second, linearly, once.</summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.path = (Vector3[])args["path"];
		tween.speed = System.Convert.ToSingle(args["speed"]);
		tween.nextPoint = 0;
		if (tween.path.Length > 0) target.transform.position = tween.path[0];
	}

	public virtual void Update()
	{
		if (paused || path == null) return;
		float step = speed * Time.deltaTime;
		Vector3 p = transform.position;
		while (step > 0f && nextPoint < path.Length)
		{
			Vector3 d = path[nextPoint] - p;
			float len = d.magnitude;
			if (len <= step)
			{
				p = path[nextPoint++];
				step -= len;
			}
			else
			{
				p += d * (step / len);
				step = 0f;
			}
		}
		transform.position = p;
		if (nextPoint >= path.Length) Destroy(this);
	}

	/// <summary>Stops the tweens on one object.</summary>
	public static void Stop(GameObject target)
	{
		foreach (iTween t in target.GetComponents<iTween>()) Destroy(t);
	}

	/// <summary>Stops every tween.</summary>
	public static void Stop()
	{
		foreach (iTween t in FindObjectsOfType(typeof(iTween))) Destroy(t);
	}

	/// <summary>Pauses every running tween.</summary>
	public static void Pause()
	{
		foreach (iTween t in FindObjectsOfType(typeof(iTween))) t.paused = true;
	}

	public static void Resume()
	{
		foreach (iTween t in FindObjectsOfType(typeof(iTween))) t.paused = false;
	}

	/// <summary>Draws editor gizmos in Unity; nothing is drawn here.</summary>
	public static void DrawPath(Vector3[] path) { }
}
