/*
 * On wake, waits countDown seconds, then sends SendPeekFinish once through GGameMsgProcess.
 */
using UnityEngine;

public class BossWeakenPanel : MonoBehaviour {
    [Header("多少秒后显示开始同步复活协议")]
    public float countDown = 0f;

    public void Awake() {
        this.Invoke("SetBtnEnable", countDown);
    }

    public void SetBtnEnable() {
        Core.GGameMsgProcess.GetInstance().SendPeekFinish();
    }
}
