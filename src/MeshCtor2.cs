/*
 * Keeps a radar chart's per-corner ratios. SetFactor clamps each value to 0–1 and grows the array
 * when it is given an index past the end.
 */
using UnityEngine;

/// <summary>
/// 机娘能力雷达图：model 里每个角一个比例(0~1)。
/// </summary>
public class MeshCtor2 : MonoBehaviour
{
    public class Model
    {
        public float[] factors = new float[6];

        public void SetFactor(int i, float factor)
        {
            // Growing to i + 1 on a 6-slot array with i = 7 gives 8 slots; slot 6 stays 0.
            if (i >= factors.Length)
                System.Array.Resize(ref factors, i + 1);
            factors[i] = Mathf.Clamp01(factor);
        }
    }

    public Model model = new Model();
}
