using UnityEngine;

/// <summary>
/// 负责星级的显示
/// </summary>
public class starManager : MonoBehaviour {
    /// <summary>
    /// 所有星星
    /// </summary>
    public GameObject[] starts;
    
    void Awake() {
        Reset();
    }
    /// <summary>
    /// 重置
    /// </summary>
    void Reset() {
        // Unlike selectManager this assumes no null entries.
        for (int i = 0; i < starts.Length; i++) {
            starts[i].gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// 设置当前星级
    /// </summary>
    /// <param name="starNum">星级</param>
    public void SetStar(int starNum) {
        Reset();
        for (int i = 0; i < starNum; i++) {
            starts[i].gameObject.SetActive(true);
        }
    }
}
