/*
 * Evaluates a quadratic Bézier curve from three control points. The end point can be replaced
 * after construction, so a curve can keep bending toward a target that moves.
 */
using UnityEngine;

public class Bezier
{
    public Vector3 p0 = Vector3.zero;
    public Vector3 p1 = Vector3.zero;
    public Vector3 p2 = Vector3.zero;

    public Bezier(Vector3 v0, Vector3 v1, Vector3 v2)
    {
        p0 = v0;
        p1 = v1;
        p2 = v2;
    }

    public void UpdateTargetPos(Vector3 v2)
    {
        this.p2 = v2;
    }

    public Vector3 GetPointAtTime(float t)
    {
        // Quadratic form (1-t)²·p0 + 2t(1-t)·p1 + t²·p2 per axis: t=0 gives p0, t=1 gives p2,
        // t=0.5 gives 0.25·p0 + 0.5·p1 + 0.25·p2; t is not clamped.
        float x = (1 - t) * (1 - t) * p0.x + 2f * t * (1 - t) * p1.x + t * t * p2.x;
        float y = (1 - t) * (1 - t) * p0.y + 2f * t * (1 - t) * p1.y + t * t * p2.y;
        float z = (1 - t) * (1 - t) * p0.z + 2f * t * (1 - t) * p1.z + t * t * p2.z;
        
        return new Vector3(x, y, z);
    }
}
