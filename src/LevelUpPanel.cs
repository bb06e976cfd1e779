/*
 * Level-up reward list. LevelUpPanel requests claim state in Start. Its initView sorts each
 * configured reward into claimable, not yet reached or already claimed, and spawns LevelUpItem
 * rows in that order. Each row receives a LevelUpItemInfo, shows its level condition and reward
 * icons, and has a claim button. That button stores the row as currLevelUpItem on the panel, then
 * sends SendLevelReward with the config id.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Passed whole to LevelUpItem.InitModel, not wrapped in an array.
/// </summary>
public class LevelUpItemInfo
{
    public Cfg_Level_Up cfg_Level_Up;
    public LevelUpItem.BtnState btnState;
    public LevelUpPanel parent;
}

public class LevelUpItem : DragItemPanel
{
    /// <summary>
    /// Btn_No_touch shows a greyed button with no collider, Btn_Get shows a live claim button, and
    /// Btn_Get_finish shows only btnFinal.
    /// </summary>
    public enum BtnState
    {
        Btn_No_touch,
        Btn_Get,
        Btn_Get_finish
    }
    public UIGrid grid;
    public GameObject btnGet;
    public GameObject btnFinal;
    public UILabel labTimeCondition;
    public Cfg_Level_Up cfgLevelUp;
    private BtnState btnState;
    private LevelUpPanel levelUpPanel;

    public override void InitModel(System.Object curargs)
    {
        var info = (LevelUpItemInfo)curargs;
        this.cfgLevelUp = info.cfg_Level_Up;
        this.btnState = info.btnState;
        this.levelUpPanel = info.parent;
        this.initView();
    }


    public void initView()
    {
        // Assigned with = rather than +=, so calling initView again replaces the handler instead
        // of adding a second one.
        UIEventListener.Get(this.btnGet).onClick = this.btnOnClick;
        this.initLabel();
        this.initBtnState();
        this.showReward();
    }

    private void initLabel()
    {
        this.labTimeCondition.text = GameTools.GetErrCodeText(3033, this.cfgLevelUp.level.ToString());
    }

    private void initBtnState()
    {
        // Both buttons are hidden first, so a state that no case matches leaves the row with no
        // button.
        this.btnFinal.SetActive(false);
        this.btnGet.SetActive(false);

        switch (this.btnState)
        {
            case BtnState.Btn_No_touch:
                this.btnFinal.SetActive(false);
                this.btnGet.SetActive(true);
                // The button stays visible but can't be clicked, and is drawn grey.
                this.btnGet.GetComponent<Collider>().enabled = false;
                NGUITools.SetButtonStateGreyDisabled(this.btnGet.GetComponent<UIButton>());
                break;
            case BtnState.Btn_Get:
                this.btnFinal.SetActive(false);
                this.btnGet.SetActive(true);
                break;
            case BtnState.Btn_Get_finish:
                this.btnFinal.SetActive(true);
                this.btnGet.SetActive(false);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Builds a CommonReward from the non-zero gold, diamond and item fields; a negative item count
    /// becomes 0. For example, item_2 = 1001 with item_2_num = -1 adds an ItemDrop with num 0. With
    /// p false the reward is drawn into this row's grid; with p true it opens a command panel
    /// instead.
    /// </summary>
    public void showReward(bool p = false)
    {
        if (this.cfgLevelUp == null) return;
        com.torlebex.xxjn.proto.CommonReward cr = new com.torlebex.xxjn.proto.CommonReward();
        if (this.cfgLevelUp.gold != 0)
            cr.gold = this.cfgLevelUp.gold;
        if (this.cfgLevelUp.diamond != 0)
            cr.diamond = this.cfgLevelUp.diamond;
        if (this.cfgLevelUp.item_1 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgLevelUp.item_1, num = this.cfgLevelUp.item_1_num < 0 ? 0 : this.cfgLevelUp.item_1_num });
        if (this.cfgLevelUp.item_2 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgLevelUp.item_2, num = this.cfgLevelUp.item_2_num < 0 ? 0 : this.cfgLevelUp.item_2_num });
        if (this.cfgLevelUp.item_3 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgLevelUp.item_3, num = this.cfgLevelUp.item_3_num < 0 ? 0 : this.cfgLevelUp.item_3_num });
        if (this.cfgLevelUp.item_4 != 0)
            cr.item.Add(new com.torlebex.xxjn.proto.ItemDrop { type = 0, itemId = this.cfgLevelUp.item_4, num = this.cfgLevelUp.item_4_num < 0 ? 0 : this.cfgLevelUp.item_4_num });
        if (!p)
            GameTools.ShowCommonReward(this.grid, cr);
        else
        {
            SceneMgr.Instance.CreateCommandPanel(cr);
        }
    }

    private void btnOnClick(GameObject go)
    {
        // Recorded before the request, so the panel knows which row the reply belongs to.
        levelUpPanel.currLevelUpItem = this;
        Core.GGameMsgProcess.GetInstance().SendLevelReward(this.cfgLevelUp.id);
    }
}

public class LevelUpPanel : MonoBehaviour
{

    public UIGrid grid;
    Config_Level_Up_pool config_Level_Up_pool;
    public LevelUpItem currLevelUpItem;

    // Use this for initialization
    void Start()
    {
        // initView reads this pool, so it must run after Start.
        config_Level_Up_pool = StaticDataPool.config_Level_Up_pool;
        Core.GGameMsgProcess.GetInstance().SendGetLevelReward();
    }

    public void initView()
    {
        var listTotal = new ArrayList();
        ArrayList listNoTouch = new ArrayList();
        ArrayList listFinal = new ArrayList();
        for (int i = 0; i < config_Level_Up_pool._datapool.Count; i++)
        {
            Cfg_Level_Up cfg = config_Level_Up_pool._datapool[i];
            int conditionLevel = cfg.level;
            // Uses the same index as the config list, so listLevelReward must hold at least as
            // many entries, in the same order.
            var roleBuy = DataPool.Instance.levelRewardModel.listLevelReward[i];
            // 已领取
            if (roleBuy.buy == 1)
            {
                listFinal.Add(new LevelUpItemInfo { btnState = LevelUpItem.BtnState.Btn_Get_finish, cfg_Level_Up = cfg, parent = this });
            }
            else
            {
                // 不可领取
                if (Singleton<RoleModel>.Instance.level < conditionLevel)
                {
                    listNoTouch.Add(new LevelUpItemInfo { btnState = LevelUpItem.BtnState.Btn_No_touch, cfg_Level_Up = cfg, parent = this });

                }
                // 可领取
                else
                {
                    listTotal.Add(new LevelUpItemInfo { btnState = LevelUpItem.BtnState.Btn_Get, cfg_Level_Up = cfg, parent = this });
                }
            }
        }

        // Claimable rows come first, then unreached ones, then claimed ones. Example: rewards at
        // levels 10, 20 and 30 with 10 claimed and the role at level 25 give the order 20, 30, 10.
        for (int i = 0; i < listNoTouch.Count; i++)
        {
            listTotal.Add(listNoTouch[i]);
        }
        for (int i = 0; i < listFinal.Count; i++)
        {
            listTotal.Add(listFinal[i]);
        }

        var path = UI.DragItem.Bonus_LevelUpItem;
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, listTotal, path, 1f));
    }
}
