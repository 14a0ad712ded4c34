/*
 * Three static helpers return the signed angle in degrees between two vectors, snapping magnitudes
 * up to 0.001 to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class GameUtility : MonoBehaviour
{

    public static float ComputeOrientedAngleSlow1(Vector3 vecN1, Vector3 vecN2)
    {
        // Subtracts the two XY-plane headings, so the result can range from -360 to 360.
        float angle = 57.29578f * (Mathf.Atan2(vecN2.y, vecN2.x) - Mathf.Atan2(vecN1.y, vecN1.x));
        return (Mathf.Abs(angle) <= 0.001f ? 0 : angle);
    }
    public static float ComputeOrientedAngleSlow2(Vector3 v1, Vector3 v2)
    {
        float angle = Vector3.Angle(v1, v2);
        return (Mathf.Abs(angle) <= 0.001f ? 0 : ((Vector3.Cross(v2, v1).z >= 0 ? angle : -angle)));
    }
    public static float ComputeOrientedAngleFast(Vector3 v1, Vector3 v2)
    {
        // Acos assumes unit vectors, and the clamp absorbs rounding just past ±1; for example,
        // (1,0) to (0,1) gives -90.
        float angle = 57.29578f * Mathf.Acos(Mathf.Clamp(Vector3.Dot(v1, v2), -1f, 1f));
        return (Mathf.Abs(angle) <= 0.001f ? 0 : ((Vector3.Cross(v2, v1).z >= 0 ? angle : -angle)));
    }
}
