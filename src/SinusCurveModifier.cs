/*
 * Animates a mesh by moving each vertex along one chosen axis. The offset is the sine of time
 * times speed plus the sum of the vertex's original coordinates, and the result is written back to
 * the mesh every frame. Start copies the original vertices once. Update skips paused frames and
 * frames where graphics are disabled.
 */
using UnityEngine;

[System.Serializable]
public class SinusCurveModifier : MonoBehaviour
{
	[System.NonSerialized]
	public static int AXIS_X = 0;
	[System.NonSerialized]
	public static int AXIS_Y = 1;
	[System.NonSerialized]
	public static int AXIS_Z = 2;
	
	public float scale;
	public float speed;
	public int axis;
	
	public MeshFilter meshFilter;
	
	private Mesh mesh;
	private float timer;
	private int index;
	
	private Vector3[] baseHeight;
	private Vector3[] currentVertices;
	
	public SinusCurveModifier() 
	{
	    scale = 1.0f;
	    speed = 1.0f;
	    axis = AXIS_Z;
	}

	public virtual void Start() 
	{
		mesh = meshFilter.mesh;
		// The original vertices are read only once, so every later frame offsets from the same
		// base rather than adding up offsets.
		if(baseHeight == null)
			baseHeight = mesh.vertices;
		
		currentVertices = new Vector3[baseHeight.Length];
	}
	
	public virtual void Update () 
	{
		if(LoopHandler.gameInPause || LoopHandler.enableGraphic == 0)
        	return;
		
		float localElapsedTime = Time.deltaTime;
		if(localElapsedTime > 0.0625f)
			localElapsedTime = 0.0625f;
		
		timer += localElapsedTime;
		Vector3 vertex;
        
        for(int i = index; i < currentVertices.Length; i++)
        {	
			vertex = baseHeight[i];
			
			// Once 0.06 s of clamped time has built up, this vertex gets twice the amplitude, the
			// timer restarts, and index records this vertex. The next frame's loop starts from
			// that index, so vertices before it keep the values they were last given.
			if(timer >= 0.06f)
			{
				index = i;
				timer = 0;
				
			    if(axis == AXIS_X)
				    vertex.x += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * (scale * 2);
			    else if(axis == AXIS_Y)
				    vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * (scale * 2);
			    else if(axis == AXIS_Z)
				    vertex.z += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * (scale * 2);

			}
			else
			{
				
			    if(axis == AXIS_X)
				    vertex.x += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
			    else if(axis == AXIS_Y)
				    vertex.y += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
			    else if(axis == AXIS_Z)
				    vertex.z += Mathf.Sin(Time.time * speed + baseHeight[i].x + baseHeight[i].y + baseHeight[i].z) * scale;
			}
			
			currentVertices[i] = vertex;
        }
        
        if(index >= currentVertices.Length)
			index = 0;
			
        mesh.vertices = currentVertices;
	}
}
