/*
 * Drives a two-tab activity panel: a praise view, and a share view whose get button reflects state
 * sent by the server. Tapping the share tab only sends a request. The view switches when the
 * FB_ShareParam event delivers a response to ReFreshShareView, which is subscribed in OnEnable and
 * removed in OnDisable. Every button goes to BtnClick, which chooses the action from the clicked
 * object's name.
 */
using System.IO;
using Core;
using com.torlebex.xxjn.proto;

public class FBActPanel : UnityEngine.MonoBehaviour
{
    public UnityEngine.GameObject collectPraiseView;
    public UnityEngine.GameObject shareView;

    /// <summary>
    /// BtnClick tells buttons apart by their GameObject names, not by these fields, so renaming an
    /// object in the scene changes which case runs.
    /// </summary>
    public UnityEngine.GameObject closeBtn;
    public UnityEngine.GameObject collectPraiseTag;
    public UnityEngine.GameObject shareTag;
    public UnityEngine.GameObject collectPraiseBtn;
    public UnityEngine.GameObject collectPraiseeActivityInfoBtn;
    public UnityEngine.GameObject shareBtn;
    public UnityEngine.GameObject shareGetBtn;
    public UnityEngine.GameObject shareActivityInfoBtn;

    public UnityEngine.GameObject collectPraiseeActivityInfo;
    public UnityEngine.GameObject shareActivityInfo;
    public UnityEngine.GameObject closeCollectPraiseeActivityInfoView;
    public UnityEngine.GameObject closeShareActivityInfoView;


    /// <summary>
    /// Subscribing here pairs with the removal in OnDisable, so a disabled panel receives no share
    /// responses. Each enable also resets the panel to the praise tab.
    /// </summary>
    void OnEnable()
    {
        GameMain.Instance.evt.AddListener((int)ALL_GAME_EVENT.FB_ShareParam, ReFreshShareView);
        InitView();
    }

    void Start()
    {
        // The handlers are added with +=, but Start runs only once per component, so they do not
        // stack across enable cycles.
        UIEventListener.Get(closeBtn).onClick += BtnClick;
        UIEventListener.Get(collectPraiseTag).onClick += BtnClick;
        UIEventListener.Get(shareTag).onClick += BtnClick;
        UIEventListener.Get(collectPraiseBtn).onClick += BtnClick;
        UIEventListener.Get(collectPraiseeActivityInfoBtn).onClick += BtnClick;
        UIEventListener.Get(shareBtn).onClick += BtnClick;
        UIEventListener.Get(shareGetBtn).onClick += BtnClick;
        UIEventListener.Get(shareActivityInfoBtn).onClick += BtnClick;
        UIEventListener.Get(closeCollectPraiseeActivityInfoView).onClick += BtnClick;
        UIEventListener.Get(closeShareActivityInfoView).onClick += BtnClick;
    }

    void Update()
    {
       
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener((int)ALL_GAME_EVENT.FB_ShareParam, ReFreshShareView);
    }
  
   public void InitView()
    {
        collectPraiseView.SetActive(true);
        shareView.SetActive(false);
    }

    /// <summary>
    /// param holds the raw protobuf bytes of DalnotecFbShareResponse. get_state 0 shows the claim
    /// text disabled, 1 shows it enabled, 2 shows the other text disabled. Any other value leaves
    /// the button unchanged, but the share tab is still shown.
    /// </summary>
    public void ReFreshShareView(object param)
    {
        // The payload must be a byte array; any other type makes this cast throw.
        byte[] message1 = (byte[])param;
        Stream stream1 = new MemoryStream(message1);
        DalnotecFbShareResponse dalnotecFbShareResponse = ProtoBuf.Serializer.Deserialize<DalnotecFbShareResponse>(stream1);
        // The label is found by its child name 'btnText' on every refresh.
        UILabel btnLabel = shareGetBtn.transform.Find("btnText").GetComponent<UILabel>();
        switch (dalnotecFbShareResponse.get_state)
        {
            case 0:
                btnLabel.text = GameTools.GetErrCodeText(2008);
                GameTools.SetBtnStateAndColour(shareGetBtn, false);
                break;
            case 1:
                btnLabel.text = GameTools.GetErrCodeText(2008);
                GameTools.SetBtnStateAndColour(shareGetBtn, true);
                break;
            case 2:
                btnLabel.text = GameTools.GetErrCodeText(2007);
                GameTools.SetBtnStateAndColour(shareGetBtn, false);
                break;
        }
        // The share tab opens here rather than in BtnClick, so it appears only once a response
        // arrives.
        collectPraiseView.SetActive(false);
        shareView.SetActive(true);
    }

    private void BtnClick(UnityEngine.GameObject goObj)
    {
        // Names not listed in the switch do nothing.
        switch (goObj.name)
        {
            // The object named 'mask' closes the whole panel by its panel id.
            case "mask":
                GameTools.ClosePanelID(PANEL_ID.Act_RENLEVEL_FB);
                break;
            case "collectPraiseTag":
                collectPraiseView.SetActive(true);
                shareView.SetActive(false);
                break;
            case "shareTag":
                // The tab sends 0, the share button sends 1 and the get button sends 2.
                GGameMsgProcess.GetInstance().SendXmtfbShareActivityPacket(0);
                break;
            case "praiseBtn":
                // Opens an external page in the system browser.
                UnityEngine.Application.OpenURL("https://www.facebook.com/ExampleGamePage/");
                break;
            case "activityInfoText":
                // Each info popup is opened by one button and closed by its own close case further
                // down.
                collectPraiseeActivityInfo.SetActive(true);
                break;
            case "activityInfo":
                shareActivityInfo.SetActive(true);
                break;
            case "getBtn":
                GGameMsgProcess.GetInstance().SendXmtfbShareActivityPacket(2);
                break;
            case "shareBtn":
                GGameMsgProcess.GetInstance().SendXmtfbShareActivityPacket(1);
                break;
            case "collectPraiseCloseBtn":
                collectPraiseeActivityInfo.SetActive(false);
                break;
            case "shareCloseBtn":
                shareActivityInfo.SetActive(false);
                break;
        }
    }
}
