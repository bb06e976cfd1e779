/*
 * Lights a single star object out of an array by index after hiding all the others; null entries
 * are skipped.
 */
using UnityEngine;

/// <summary>
/// 负责星级的显示
/// </summary>
public class selectManager : MonoBehaviour {
    /// <summary>
    /// 敞亮星星组
    /// </summary>

    public GameObject[] starts;
    /// <summary>
    /// 当前点亮星星
    /// </summary>
    public GameObject curStar;

    void Awake() {
        Reset();
    }
    /// <summary>
    /// 重置
    /// </summary>
    public void Reset() {
        for (int i = 0; i < starts.Length; i++) {
            if (starts[i])
                starts[i].gameObject.SetActive(false);
        }
        curStar = null;
    }
    
    /// <summary>
    /// 设置当前星级
    /// </summary>
    /// <param name="starNum">星级</param>
    public void SetStar(int starNum) {
        Reset();
        // starNum is a zero-based index, not a count: SetStar(2) shows only starts[2], and an
        // index past the end leaves every star hidden with curStar null.
        if (starts.Length > starNum) {
            curStar = starts[starNum];
            if (curStar) curStar.gameObject.SetActive(true);
        }
    }

    public void CloseCurStar() {
        if (curStar != null)
            curStar.gameObject.SetActive(false);
    }
}
