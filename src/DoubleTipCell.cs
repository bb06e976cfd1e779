/*
 * Shows one entry of a weekly list, lit and clickable only on its own day. Create compares the
 * entry's id with a day index derived from server time, then sets colors, the time sprite and
 * canGo. BtnClick, wired in Start, acts only when canGo is true and opens the activity matching
 * the id.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class DoubleTipCell : MonoBehaviour
{
    public UISprite[] sps;

    public UILabel txtDesc;

    public UISprite spTime;

    public GameObject btnGo;

    private StaticWealWeekVo vo;

    void Start()
    {
        UIEventListener.Get(btnGo).onClick = BtnClick;
    }

    /// <summary>
    /// Closes ActivityPanel2 first, then routes by entry id; ids outside 1 to 7 only close that
    /// panel.
    /// </summary>
    void BtnClick(GameObject goObj)
    {
        if (!canGo)
            return;
        GameMain.Instance.evt.CallEvent(NotiConst.CLOSEPANEL, PANEL_ID.ActivityPanel2);
        // Both level gates are read for every id: constant 3 gates id 2 and constant 2 gates id 7.
        // Below the required level, a tip with the constant's desc shows instead.
        CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(2);
        CfgConstVo cVo = StaticDataPool.configConstPool.GetCfgConstVo(3);
        switch (vo.id)
        {
            case 1:
                GameTools.OpenPanelID(PANEL_ID.FightDoorPanel);
                break;
            case 2:
                //问石器功能开启等级
                if (Singleton<DataPool>.Instance.roleInfo.level < cVo.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(cVo.desc);
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.TowerInitShowPanel);
                }
                break;
            case 3:
                GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel, PANEL_ID.MainScene_ShopPanel);
                break;
            case 4:
                int buyGoldCount = Singleton<RoleModel>.Instance.goldBuyNum;
                int vipBuyGoldCount = StaticDataPool.configVipPool.GetConfigVipVo(
                    Singleton<RoleModel>.Instance.vipLv).gold_buy_num;
                // Remaining gold purchases are the VIP allowance minus purchases already made; the
                // diamond cost for that count and both counts fill the placeholders of text 2012
                // in the confirm dialog.
                int canBuyCount = vipBuyGoldCount - buyGoldCount;
                int useDiamond  = DataPool.DiamondUse_OnBuyGold(canBuyCount);
                string tips = GameTools.GetErrCodeText(2012);
                tips = GameTools.GetReplaceStriing(tips, new string[] { (useDiamond).ToString(), "10000", canBuyCount.ToString(), vipBuyGoldCount.ToString() });
                // Confirming calls diamondBuyGold, which sends a BuyGoldPacket with no arguments.
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(tips, diamondBuyGold,null,null,null,0);
                break;
            case 5:
                GameTools.OpenPanelIDManage(PANEL_ID.FightDoorPanel);
                break;
            case 6:
                GameTools.OpenPanelID(PANEL_ID.MainScene_ArenaPanel);
                break;
            case 7:
                if (Singleton<DataPool>.Instance.roleInfo.level < constVo.value)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(constVo.desc);
                }
                else
                {
                    GameTools.OpenPanelID(PANEL_ID.EventChallengPanel1);
                }
                break;
        }
    } 

    //钻石购买金币
    private void diamondBuyGold(object obj)
    {
        BuyGoldPacket buyGoldPacket = new BuyGoldPacket();
        GameMain.Instance.Send(buyGoldPacket);
    }
    /// <summary>
    /// Set only by Create; it stays false until Create runs, so clicks before that do nothing.
    /// </summary>
    private bool canGo = false;
    public void Create(StaticWealWeekVo wealWeekVo)
    {
        vo = wealWeekVo;
        txtDesc.text = vo.desc;
        int serverTime = Singleton<DataPool>.Instance.GetServerTime();
        // Server time is cut to whole days, and nowDay is (4 + days) mod 7, in the range 0 to 6;
        // e.g. 3 days gives 0.
        int fen = serverTime / 60;
        int shi = fen / 60;
        int tian = shi / 24;
        int nowDay = (4 + tian) % 7;
        // Four outcomes: the entry for nowDay is lit; ids below nowDay are greyed with "close";
        // when nowDay is 0, every id but 7 is also greyed and id 7 counts as today; all others are
        // greyed with "open".
        if (wealWeekVo.id == nowDay)
        {
            spTime.gameObject.SetActive(false);
            for (int i = 0; i < sps.Length; i++)
            {
                sps[i].color = Color.white;
            }
            txtDesc.color = Color.white;
            this.canGo = true;
        }
        else if (wealWeekVo.id < nowDay || (nowDay == 0 && wealWeekVo.id != 7))
        {
            spTime.gameObject.SetActive(true);
            spTime.spriteName = "close";
            btnGo.gameObject.SetActive(false);
            for (int i = 0; i < sps.Length; i++)
            {
                sps[i].color = Color.black;
            }
            txtDesc.color = Color.gray;
            this.canGo = false;
        }
        else if(nowDay == 0 && wealWeekVo.id == 7)
        {
            spTime.gameObject.SetActive(false);
            for (int i = 0; i < sps.Length; i++)
            {
                sps[i].color = Color.white;
            }
            txtDesc.color = Color.white;
            this.canGo = true;
        }
        else
        {
            spTime.spriteName = "open";
            btnGo.gameObject.SetActive(false);
            for (int i = 0; i < sps.Length; i++)
            {
                sps[i].color = Color.black;
            }
            txtDesc.color = Color.gray;
            this.canGo = false;
        }
    }
}
