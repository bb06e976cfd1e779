/*
 * Shows the month card panel from the shared RoleModel: a buy button when no card days remain, or
 * the days left and a daily claim button. InitView is the single place that sets these widgets,
 * called when the panel is shown and again whenever the model's updateSignal fires. A claim sends
 * a request and listens for its reply only once, then shows a fixed reward tip and the "claimed
 * today" label.
 */
using ProtoBuf;
using UnityEngine;


public class YueKaPanel : PanelUnit
{
    RoleModel model;
    public override void InitWidget()
    {

        foreach (var go in basePanel.btns)
        {
            UIEventListener.Get(go.gameObject).onClick += BtnClick;
        }
    }
    public override void OnEnable()
    {

        model = Singleton<RoleModel>.Instance;

        InitView(model);

    }

    protected override void OnAddListener()
    {

        // Any RoleModel update redraws the panel while it is listening.
        model.updateSignal += InitView;
    }

    protected override void OnRemoveListener()
    {
        model.updateSignal -= InitView;
    }


    public void BtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "goumaiyuekaB":
                // Buying opens the VIP sub-panel inside the mall panel rather than buying here.
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_VIPPanel);
                break;
            case "lingquyuekaB":
                RecMonthCardPacket pack = new RecMonthCardPacket();
                GameMain.Instance.Send(pack);
                // The reply listener is added per click and removed in linQu. Two clicks before a
                // reply add it twice.
                GameMain.Instance.evt.AddListener((int) Proto.REC_MONTHCARD_REWARD_RESP, linQu);
                break;
        }

    }


    public void linQu(object arg)
    {
        // The tip always reports 100 diamonds; the reply content is not read.
        int addDiamond = 100;
        GameMain.Instance.evt.RemoveListener((int) Proto.REC_MONTHCARD_REWARD_RESP, linQu);
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8170, new string[]{addDiamond.ToString()}));
        mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(false);
        mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(false);
        mRoot.transform.Find("dikuang/labToday").gameObject.SetActive(true);
    }
    public void InitView(RoleModel model)
    {
        // Any non-zero monthCardDays counts as an active card.
        bool isInit = (model.monthCardDays == 0 ? false : true);

        if (isInit)
        {
            mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(false);
            mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(true);
            mRoot.transform.Find("dikuang/shengyutianshu").gameObject.SetActive(true);



            mRoot.transform.Find("dikuang/shengyutianshu").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8171, new string[] { model.monthCardDays.ToString() });
            
            bool isTodayGet = model.monthCardRec == 1;
            Debug.Log("  model.monthCardRec  " + model.monthCardRec + " hasGet " + isTodayGet);
            // The claim button is enabled only when monthCardRec is not 1.
            mRoot.transform.Find("dikuang/lingquyuekaB").GetComponent<SetButtonAtate>().SetState(isTodayGet?false:true); ;


            // Already claimed today: both buttons are hidden and the labToday text is shown, the
            // same end state that linQu sets.
            if (isTodayGet)
            {
                mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(false);
                mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(false);
                mRoot.transform.Find("dikuang/labToday").gameObject.SetActive(true);
            }
            else
            {
                mRoot.transform.Find("dikuang/labToday").gameObject.SetActive(false);


            }

        }
        else
        {
            // No card: only the buy button is shown. labToday is not changed on this path.
            mRoot.transform.Find("dikuang/goumaiyuekaB").gameObject.SetActive(true);
            mRoot.transform.Find("dikuang/lingquyuekaB").gameObject.SetActive(false);

            mRoot.transform.Find("dikuang/shengyutianshu").gameObject.SetActive(false);
        }

    }

}
