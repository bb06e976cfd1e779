/*
 * On click broadcasts the money-bar tween signal, unless the role level is below limitLv.
 */
using UnityEngine;

public class MoneyTweenSignal : MonoBehaviour {
	public int limitLv = 1;
	void OnClick() {
		if (Singleton<RoleModel>.Instance.level < limitLv)
			return;
		Messenger.Broadcast(NotiConst.top_money_tweenSignal.ToString());
	}
}
