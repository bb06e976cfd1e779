/*
 * Shows one mother-ship skill in a detail list. It fills in the name and icon, then either the
 * level and level-up costs when unlocked or the unlock level when locked. The upgrade button opens
 * the level-up panel and marks this grid on its parent panel as the one being upgraded. Each skill
 * level-up response redraws every enabled grid, but only the marked grid plays the level-up effect
 * and, 0.8 seconds later, a tip. Clicking the detail area opens an item tip with the skill's name
 * and description for its current level.
 */
using UnityEngine;
using System.Linq;
using com.torlebex.xxjn.proto;

public class ShipSkillDetailGrid : DragItemPanel
{

    public int shipSkillId;
    public mMotherShipSkillPanel parentMotherShipSkillPanel;

    public UILabel skillName;
    public UI2DSprite skillicon;
    public SetButtonAtate updateBtn;

    public GameObject lockPanel;
    public UILabel detial;

    public GameObject unLockPanel;
    public UILabel level;
    public UILabel materialValue;
    public UI2DSprite material;
    public UILabel moneyValue;
    public UI2DSprite money;
    public GameObject dianjibtn;
    public GameObject levelUpFx;

    /// <summary>
    /// Whether the owned ship-paper count covers the item cost shown; it stays true when no such
    /// item is owned.
    /// </summary>
    bool isEnoughUpdate;

    void Start()
    {
        // Added once in Start, so the button keeps a single handler across repeated InitModel
        // calls.
        UIEventListener.Get(updateBtn.gameObject).onClick += OnshengjiBClick;
    }

    public override void InitModel(object curargs)
    {
        object[] args = (object[])curargs;
        shipSkillId = (int)args[0];
        parentMotherShipSkillPanel = (mMotherShipSkillPanel)args[1];
        InitView();
    }

    void OnEnable()
    {
        GameMain.Instance.evt.AddListener((int)ProtoId.SC_SHIP_SKILL_UP_LEVEL, resp_upSkillLv);
    }

    void OnDisable()
    {
        GameMain.Instance.evt.RemoveListener((int)ProtoId.SC_SHIP_SKILL_UP_LEVEL, resp_upSkillLv);
    }

    public void OnshengjiBClick(GameObject btn)
    {

        PanelUnit p = GameTools.OpenPanelID(PANEL_ID.ShipSkillLevelUpPanel);
        if (null != p && p.isVisable)
        {
            p.mRoot.GetComponent<ShipSkillLevelUpPanel>().InitData(shipSkillId);
            p.mRoot.GetComponent<ShipSkillLevelUpPanel>().InitView();
        }

        // Recorded so resp_upSkillLv can tell which grid started the upgrade.
        parentMotherShipSkillPanel.childShipSkillDetailGrid = this;

    }

    public void OnpanelClick(GameObject obj)
    {
        ShipSkill ss = Singleton<ShipSkillMgr>.Instance.GetBySkillID(shipSkillId);
        CfgShipskillVo cfgSkilllVo;
        // The lookup id keeps the hundreds of shipSkillId and adds a level: shipSkillId 1203 at
        // level 4 looks up 1204, and a skill the player lacks looks up level 1, giving 1201.
        if (ss == null)
            cfgSkilllVo = StaticDataPool.configShipSkillPool._datapool.Find(t => t.skillId == (shipSkillId / 100) * 100 + 1);
        else
            cfgSkilllVo = StaticDataPool.configShipSkillPool._datapool.Find(t => t.skillId == (shipSkillId / 100) * 100 + ss.skillLv);
        string textTitle = null;
        string textNumber = null;
        string textContent = null;
        string textDescribe = null;
        int quality = -1;
        textTitle = cfgSkilllVo.skillName;
        textContent = cfgSkilllVo.skillDescription;
        Debug.Log("---- silent ==== skill info id = " + shipSkillId);
        TipsType pType = TipsType.skill;
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(textTitle, textNumber, textContent, textDescribe, shipSkillId, quality, pType);
    }

    void resp_upSkillLv(object obj)
    {
        InitView();
        if (parentMotherShipSkillPanel.childShipSkillDetailGrid.shipSkillId == shipSkillId)
        {
            // Turning the effect off and then on restarts it, even if it is still active from an
            // earlier level-up.
            levelUpFx.SetActive(false);
            levelUpFx.SetActive(true);
            // ShowTip is called by name, so renaming the method breaks the delayed tip.
            Invoke("ShowTip", 0.8f);
        }
    }

    void ShowTip()
    {
        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3184), 0.0f, false);
    }

    public void InitView()
    {

        // First throws if no config row has this id at level 1, so shipSkillId must be the id of a
        // level-1 row.
        CfgShipskillVo cfg_skill = StaticDataPool.configShipSkillPool._datapool.Where(nm => nm.skillId == shipSkillId && nm.skill_level == 1).First();
        skillName.text = cfg_skill.skillName;
        GameTools.ShowMotherSkillPicIcon(skillicon, cfg_skill.skillId);
        ShipSkill shipSkill = Singleton<ShipSkillMgr>.Instance.GetBySkillID(cfg_skill.skillId);
        bool isUnlock = shipSkill != null;
        updateBtn.SetState(isUnlock);
        if (isUnlock)
        {
            unLockPanel.gameObject.SetActive(true);
            UIEventListener.Get(dianjibtn.gameObject).onClick = OnpanelClick;
            lockPanel.gameObject.SetActive(false);
            level.text = GameTools.GetErrCodeText(501, shipSkill.skillLv.ToString());
            int lvIndex;
            // Offset from the level-1 id, capped at 19: level 3 gives skillId + 2, and level 20 or
            // above gives skillId + 19. The costs shown below are read from the row at that
            // offset.
            lvIndex = shipSkill.skillLv >= 20 ? 19 : shipSkill.skillLv - 1;
            CfgShipskillVo nextLvData = StaticDataPool.configShipSkillPool.GetDataByID(cfg_skill.skillId + lvIndex);
            CacheItem pacu = null;
            // If several owned items have the ship-paper type, the last one met in the dictionary
            // is used.
            foreach (CacheItem item in Singleton<DataPool>.Instance.itemsDic.Values)
            {
                if (Singleton<DataPool>.Instance.getItemVo(item).type == (int)ItemType.ShipPapaer)
                    pacu = item;
            }

            int next_lv_cost_num = nextLvData.lvup_item_num; int item_num = 0;
            isEnoughUpdate = true;
            if (pacu != null)
            {
                // The count is green when it covers the cost and red when short: 3 owned against 5
                // needed shows a red 3 then /5.
                isEnoughUpdate = pacu.num < next_lv_cost_num ? false : true;
                materialValue.text = (isEnoughUpdate == true ? "[00ff00]" + pacu.num + "[-] " : "[ff0000]" + pacu.num + "[-] ") + "/" + next_lv_cost_num;
            }
            else
            {
                // With no such item, the label uses text 8129 with an owned count of 0.
                materialValue.text = GameTools.GetErrCodeText(8129, item_num.ToString(), next_lv_cost_num.ToString());
            }

            ConfigItemVo nextSkillItemVo = StaticDataPool.configItemPool.GetConfigItemVoByType(ItemType.ShipPapaer);
            string bgnameSortUrl = FixTool.GetArrStringToString(new string[] { ResourcePath.Icon.itemPicPrePath, nextSkillItemVo.icon.ToString() });
            material.sprite2D = FixTool.LoadSprite(bgnameSortUrl);

            GameTools.ShowMoneyIcon(money, MoneyType.gold);
            int gold = Singleton<DataPool>.Instance.roleInfo.gold;
            int gold2 = nextLvData.lvup_gold;
            // Gold is colored the same way, red when the role's gold is below the row's lvup_gold.
            moneyValue.text = (gold < gold2 ? "[ff0000]" : "[00ff00]") + gold + "[-]/" + gold2;
        }
        else
        {
            lockPanel.gameObject.SetActive(true);
            // Both branches assign with =, so repeated InitView calls keep a single click handler
            // on dianjibtn.
            UIEventListener.Get(dianjibtn.gameObject).onClick = OnpanelClick;
            unLockPanel.gameObject.SetActive(false);
            detial.text = GameTools.GetErrCodeText(8130, cfg_skill.open_lv.ToString());
        }

    }
}
