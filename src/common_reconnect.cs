/*
 * The button handler restarts the game through GameMain and then destroys this dialog.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class common_reconnect : MonoBehaviour {
    public NetType netType;
    public GameObject ok;

	// Use this for initialization
	void Start () {
        UIEventListener.Get(ok.gameObject).onClick += OnBtnClick;
	}

    public void OnBtnClick(GameObject btn)
    {
        GameMain.Instance.GameReStart();
        GameObject.Destroy(gameObject);
    }
}
