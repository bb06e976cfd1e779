/*
 * Shows the player's profile and acts as the settings hub. Start wires every button to one onClick
 * that switches on the object name, listens for event 2017 to refresh the name and for 2018, 2010
 * and 2015 to redraw the head icon and frame, sets which optional buttons are visible, fills the
 * labels through init, and binds the two volume sliders. OnDestroy drops the four listeners. Most
 * buttons open another panel under MainScene, while back and the avatar button destroy this one.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class SetPanel : MonoBehaviour
{
    public UI2DSprite icon;
    public UI2DSprite spFrame;
    public UILabel nameTxt;
    public UILabel lvTxt;
    public UILabel vipTxt;
    public UILabel progressTxt;
    public UISlider slider;
    public UILabel descTxt;
    public UILabel VersionTxt;
    public UILabel roleIdTxt;
    public GameObject backBtn;
    public GameObject modifyImgBtn;
    public GameObject modifyNameBtn;
    public GameObject ExchangeBtn;
    public GameObject ExitBtn;
    public GameObject changeHead;
    public GameObject systemSet;
    public GameObject LoginOutBtn;
    public GameObject HelpShiftBtn;
    public GameObject FacebookBtn;
    public GameObject BinDingBtn;
    public UISlider bMusicValue;
    public UISlider bSoundValue;
    // Use this for initialization
    void Start()
    {
        UIEventListener.Get(backBtn).onClick = onClick;
        UIEventListener.Get(modifyImgBtn).onClick += onClick;
        UIEventListener.Get(modifyNameBtn).onClick = onClick;
        UIEventListener.Get(ExchangeBtn).onClick = onClick;
        UIEventListener.Get(ExitBtn).onClick = onClick;
        UIEventListener.Get(LoginOutBtn).onClick = onClick;
        UIEventListener.Get(changeHead).onClick = onClick;
        UIEventListener.Get(systemSet).onClick = onClick;
        UIEventListener.Get(HelpShiftBtn).onClick = onClick;
        UIEventListener.Get(FacebookBtn).onClick = onClick;
        UIEventListener.Get(BinDingBtn).onClick = onClick;
        GameMain.Instance.evt.AddListener(2017, resp_changeName);
        GameMain.Instance.evt.AddListener(2018, resp_changeImg);
        GameMain.Instance.evt.AddListener(2010, resp_changeImg);
        GameMain.Instance.evt.AddListener(2015, resp_changeImg);

        ExitBtn.SetActive(true);
        LoginOutBtn.SetActive(false);
        HelpShiftBtn.SetActive(false);

        FacebookBtn.SetActive(false);
        roleIdTxt.gameObject.SetActive(false);
        BinDingBtn.SetActive(false);

        // The redeem code button appears only when exchange_code_state equals 1.
        ExchangeBtn.SetActive(Singleton<RoleModel>.Instance.exchangeCodeState.exchange_code_state == 1);

        init();

        // The initial values are set before the change handlers are added, so opening the panel
        // does not run them or write PlayerPrefs.
        bMusicValue.value = GameDataManager.Instance.bMusicValue;
        bSoundValue.value = GameDataManager.Instance.bSoundValue;

        EventDelegate.Add(bMusicValue.onChange, MusicValueChange);
        EventDelegate.Add(bSoundValue.onChange, SoundValueChange);
    }

    /// <summary>
    /// Stores music volume in three places: the runtime GameDataManager value, PlayerPrefs under
    /// bMusicValue, and the audio manager, which is told to apply it to background sound. The sound
    /// volume handler below skips the audio manager step.
    /// </summary>
    void MusicValueChange()
    {
        GameDataManager.Instance.bMusicValue = bMusicValue.value;
        PlayerPrefs.SetFloat("bMusicValue", bMusicValue.value);
        Audio.AudioManagerV2.Instance.BackgroundSoundChange();
    }

    void SoundValueChange()
    {
        GameDataManager.Instance.bSoundValue = bSoundValue.value;
        PlayerPrefs.SetFloat("bSoundValue", bSoundValue.value);
    }

    void OnDestroy()
    {
        GameMain.Instance.evt.RemoveListener(2017, resp_changeName);
        GameMain.Instance.evt.RemoveListener(2018, resp_changeImg);
        GameMain.Instance.evt.RemoveListener(2010, resp_changeImg);
        GameMain.Instance.evt.RemoveListener(2015, resp_changeImg);
    }

    void onClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "backBtn":
                Destroy(this.gameObject);
                break;
            // The panel is destroyed before BookPanel opens, so the avatar button replaces this
            // panel rather than stacking on top of it.
            case "modifyImgBtn":
                Destroy(this.gameObject);
                GameTools.OpenPanelIDManage(PANEL_ID.BookPanel);
                break;
            case "modifyNameBtn":
                string UIpath = FixTool.GetArrStringToString(new string[] { UI.systemPanelPath, "/", UI.SetNamePanel });
                GameObject obj = GameTools.AddChildInitialize(MainScene.instance.gameObject, UIpath);
                // Passing false before the new panel's Start runs selects the normal change-name
                // layout rather than guide mode.
                obj.GetComponent<SetNamePanel>().SetOpenTypePanel(false);

                break;
            case "ExchangeBtn":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.DuihuanmaPanel);
                break;
            case "LoginOutBtn":
                // Logs out of the SDK first, then restarts the game.
                SDKManager.Logout();
                GameMain.Instance.GameReStart();
                break;
            case "HelpShift":
                break;
            case "changeHead":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.TouxiangtihuanPanel);
                break;
            case "systemSet":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.SystemSetPanelOld);
                break;
            case "ExitBtn":
                SDKManager.ExitSDK();
                break;
            case "Facebook":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.FacebookPanel);
                break;
            case "BinDingBtn":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.BinDingBtn);
                break;

        }
    }

    void init()
    {
        // All values come from DataPool when the panel opens; only the name and head are refreshed
        // later, by events.
        roleIdTxt.text = Singleton<DataPool>.Instance.acountInfo.rolerId.ToString();
        nameTxt.text = Singleton<DataPool>.Instance.roleInfo.nickname;
        lvTxt.text = Singleton<DataPool>.Instance.roleInfo.level + "";
        // The VIP level is wrapped in NGUI color markup, so it shows in color fcff00.
        vipTxt.text = "[fcff00]" + Singleton<DataPool>.Instance.roleInfo.vipLv + "[-]";
        progressTxt.text = Singleton<DataPool>.Instance.roleInfo.exp + "/" + Singleton<DataPool>.Instance.getAcountExp();
        // Both sides are cast to float so the fill is a fraction: 50 exp of 200 gives 0.25, where
        // integer division would give 0.
        slider.value = (float)Singleton<DataPool>.Instance.roleInfo.exp / (float)Singleton<DataPool>.Instance.getAcountExp();
        VersionTxt.text = FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2196), SDKManager.getVersionName() });

        // A union_id of 0 shows the text for code 2032; any other id shows the code 2036 text
        // followed by the union name.
        if (Singleton<DataPool>.Instance.roleInfo.union_id == 0)
        {
            descTxt.text = GameTools.GetErrCodeText(2032);
        }
        else
        {
            descTxt.text = FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2036), Singleton<DataPool>.Instance.roleInfo.union_name });
        }

        // Called with null to draw the icon and frame once; the handler ignores its argument.
        resp_changeImg(null);
    }

    void resp_changeName(object obj)
    {
        nameTxt.text = Singleton<DataPool>.Instance.roleInfo.nickname;
    }

    void resp_changeImg(object obj)
    {
        GameTools.ShowSoulQIcon(icon,Singleton<DataPool>.Instance.roleInfo.avatarId);
        GameTools.ShowHeadFrame(spFrame,Singleton<DataPool>.Instance.roleInfo.headframe);
    }
}
