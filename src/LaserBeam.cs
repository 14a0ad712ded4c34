/*
 * Grows a laser beam along its local y from its start scale to SCALE_SPEED times its x scale,
 * lengthening its box collider alongside. Once full length is reached and needDestroy is set, it
 * fades its tint and destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class LaserBeam : MonoBehaviour
{
	[System.NonSerialized]
private static float SCALE_SPEED = 15f;

private Color laserColor = Color.white;

private float defaultScaleValue;

private float maxScaleValue;

public bool needDestroy;

public MeshFilter laserMeshFilter;

private Renderer laserRenderer;

private Transform laserTransform;

private BoxCollider laserCollider;

public void  Start (){
	laserTransform = transform;
	laserCollider = (BoxCollider) collider;
	laserRenderer = renderer;
	Mesh laserMesh = laserMeshFilter.mesh;
	Vector3[] vertices = laserMesh.vertices;
	for (var i = 0; i < vertices.Length; i ++) vertices[i].y -= 0.009f;
	laserMesh.vertices = vertices;
	defaultScaleValue = laserTransform.localScale.x;
	maxScaleValue = defaultScaleValue * SCALE_SPEED;
}

public void  Update (){
	// While paused it keeps animating only when LoopHandler.needWaveUpState is set.
	if(LoopHandler.gameInPause)
	{
		if(!LoopHandler.needWaveUpState)
		{
			return;
		}
	}

    float delta = Time.deltaTime;
	if(delta > 0.0625f)
		delta = 0.0625f;
	
	float scaleStep = delta * defaultScaleValue;
	
	if (laserTransform.localScale.y >= maxScaleValue)
	{
		if (needDestroy)
		{
			// Tint alpha drops 6 per second, so a fresh beam vanishes in about a sixth of a
			// second.
			laserColor.a -= delta * 6;
			laserRenderer.material.SetColor("_TintColor", laserColor);
			if (laserColor.a <= 0) Destroy(laserTransform.gameObject);
		}
	}
	else
	{
		Vector3 newScale = laserTransform.localScale;
		// Y scale grows at 15 times defaultScaleValue per second; with x scale 1 that is 15 per
		// second toward a cap of 15.
		newScale.y = laserTransform.localScale.y + (SCALE_SPEED * scaleStep);
		laserTransform.localScale = newScale;

		Vector3 newSize = laserCollider.size;
		newSize.y = laserCollider.size.y + (delta * 0.04f);
		laserCollider.size = newSize;
	}
}
}
