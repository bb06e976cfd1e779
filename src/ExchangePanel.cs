/*
 * Sends a typed redeem code to the server and closes when the reply arrives. Start wires both
 * buttons to one click handler, which switches on the clicked object's name, and subscribes to
 * event 2014. OnDestroy unsubscribes, so the response handler does not outlive the panel.
 */
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class ExchangePanel : MonoBehaviour {

    public GameObject okBtn;
    public GameObject cancelBtn;
    public UILabel passTxt;
    

	// Use this for initialization
	void Start () {
        UIEventListener.Get(okBtn).onClick = onClick;
        UIEventListener.Get(cancelBtn).onClick = onClick;
        GameMain.Instance.evt.AddListener(2014, resp_useKey);
	}

    void OnDestroy() {
        GameMain.Instance.evt.RemoveListener(2014, resp_useKey);
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    void onClick(GameObject goObj) {
        switch(goObj.name){
            case "backBtn":
                Destroy(this.gameObject);
                break;
            case "okBtn":
                UseCdkeyPacket _vo = new UseCdkeyPacket();
                _vo.data.cdkey = passTxt.text;
                _vo.data.platform = (int)SDKManager.platform_type;

                // cdkey长度限制16位
                if(_vo.data.cdkey.Length == 16){
                    GameMain.Instance.Send(_vo);
                }
                else {
                    string _tipStr = GameTools.GetErrCodeText(62);
                    Debug.Log(_tipStr != null ? _tipStr : " 错误代码 " + 62);
                    Singleton<SceneMgr>.Instance.CreateTip(_tipStr != null ? _tipStr : "错误代码" + 62);
                }

                break;
            case "cancelBtn":
                Destroy(this.gameObject);
                break;
        }
    }

    void resp_useKey(object obj) {
        Destroy(this.gameObject);
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2121));
    }


}
