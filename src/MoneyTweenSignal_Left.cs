/*
 * On click broadcasts the signal that moves the money bar left and replays its tween.
 */
using UnityEngine;

public class MoneyTweenSignal_Left : MonoBehaviour {
    void OnClick()
    {
        Messenger.Broadcast(NotiConst.top_money_tweenSignal_left.ToString());
    }
}
