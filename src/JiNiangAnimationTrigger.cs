/*
 * Broadcasts this object's name as the clip to play when clicked.
 */
using UnityEngine;

public class JiNiangAnimationTrigger : MonoBehaviour {

    void OnClick() {
        Messenger.Broadcast<string>(NotiConst.uiLogic_trigger_JiNiangAnimtion_Signal.ToString(), transform.name);
    }
}
