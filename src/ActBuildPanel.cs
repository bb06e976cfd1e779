/*
 * Shows one build activity: a countdown, cost values and either a discount description or a
 * featured soul. OnResponseBuild fills the labels from the first unit of the response and from
 * manufacture config entries. SetShowTime turns the start and end times into the remaining seconds
 * for the TimeWarch countdown. The go button closes this activity's panel and the activity panel,
 * then opens the build scene panel.
 */
using UnityEngine;

public class ActBuildPanel : MonoBehaviour {

    public UILabel timeLabel;
    public UILabel offLabel;
    public UILabel valueLabel1;
    public UILabel valueLabel10;
    public UILabel descLabel;

    public UILabel soulLabel;
    public UI2DSprite soulIcon;
    public GameObject soulModelRoot;
    public UIButton goBtn;

    public TimeWarch timeWarch;
    /// <summary>
    /// Set in the inspector, not from the response. BtnClick uses it to choose which activity panel
    /// to close, and any value other than 55, 56 or 57 closes the rate-soul panel.
    /// </summary>
    [SerializeField]
    [Tooltip("gold 55 soul 56 equip 57 rate_soul 58")]
    public int actId;

	void Start () {
        UIEventListener.Get(goBtn.gameObject).onClick += BtnClick;
    }

    private void BtnClick(GameObject goObj)
    {
        string goName = goObj.name;
        switch (goName)
        {
            case "goToBtn":
                // The activity-specific panel is closed first, then ActivityPanel, and only then
                // is the build panel opened.
                if(actId == 55){
                    GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Gold);
                }else if(actId == 56){
                    GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Diamond_Soul);
                }else if(actId == 57){
                    GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Diamond_Equip);
                }else{
                    GameTools.ClosePanelIDManage(PANEL_ID.Activity_Build_Rate_Soul);
                }
                GameTools.ClosePanelIDManage(PANEL_ID.ActivityPanel);
                GameTools.OpenPanelIDManage(PANEL_ID.MainScene_JianZaoPanel);
                break;
        }
    }

    public void OnResponseBuild(com.torlebex.xxjn.proto.GetActBuildResponse res)
    {
        // Only the first unit is read, so the response must contain at least one.
        com.torlebex.xxjn.proto.ActBuildUnit unit = res.unit[0];
        SetShowTime(unit.start, unit.end);
        // Acts other than 58 show a discount text, unit.value as the ten-count cost and a single
        // cost taken from manufacture config 1, 2 or 3. Act 58 shows a soul's name, icon and
        // figure, with both costs from manufacture config 2.
        if (res.act_id != 58)
        {
            offLabel.text = GameTools.GetErrCodeText(4024, unit.view_value);
            valueLabel10.text = unit.value.ToString();
            if (res.act_id == 55)
            {
                valueLabel1.text = StaticDataPool.configManuPool.GetConfigManuVo(1).cost.ToString();
                descLabel.text = GameTools.GetErrCodeText(4028, unit.value.ToString());
            }else if (res.act_id == 56)
            {
                valueLabel1.text = StaticDataPool.configManuPool.GetConfigManuVo(2).cost.ToString();
                descLabel.text = GameTools.GetErrCodeText(4025, unit.value.ToString());
            }else {
                valueLabel1.text = StaticDataPool.configManuPool.GetConfigManuVo(3).cost.ToString();
                descLabel.text = GameTools.GetErrCodeText(4025, unit.value.ToString());
            }
            
        }
        else
        {
            ConfigHeroVo heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(unit.soul_id);
            soulLabel.text = heroVo.name;
            GameTools.ShowSoulQIcon(soulIcon, unit.soul_id);
            UILiHuiManager.Instance.SpawnJiNiangLiHui(soulModelRoot, unit.soul_id, UI_LiHui_Source.ContantData, false);
            valueLabel1.text = StaticDataPool.configManuPool.GetConfigManuVo(2).cost.ToString();
            valueLabel10.text = StaticDataPool.configManuPool.GetConfigManuVo(2).ten_cost.ToString();
        }
    }

    /// <summary>
    /// Counts down from the later of the server time and start, up to end, and never goes below 0.
    /// With start 100 and end 200: server time 150 gives 50, server time 50 gives 100 (the whole
    /// span), and server time 250 gives 0.
    /// </summary>
    private void SetShowTime(int start, int end)
    {
        int chaTime = 0;
        int time = GameTools.GetServerTimeToCliend();
        if (time > start)
        {
            start = time;
        }
        chaTime = end - start;
        if (chaTime < 0)
        {
            chaTime = 0;
        }
        timeWarch.SetIntervalTime(chaTime, null, "", GameTools.GetErrCodeText(4027), true);
    }
}
