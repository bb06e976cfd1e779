/*
 * Renders one expedition entry in the list and reacts to its buttons. InitModel takes an
 * ExpeditionInfo, and InitView chooses a state from the shared data. The states are running (a
 * countdown with the retreat button), finished (endTime, handed to the timer as its callback,
 * shows the finish button) and idle, which is either unlocked with the attack button or locked
 * with its unlock condition. A single BtnClick routes every click by GameObject name. After a
 * finish request, the item records itself on its parent panel so that ExpeditionManager can later
 * reopen the ready panel through it.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using com.lorlatra.battlemodule;
using System.Linq;
using com.torlebex.xxjn.proto;
using Helper;
using Core;
using Timer = GameUtil.Timer;

public class ExpeditionItem : DragItemPanel
{
    /// <summary>
    /// Set by InitModel. Every method reads the expedition's static row through its vo, so
    /// InitModel must run before any click or InitView call.
    /// </summary>
    public ExpeditionInfo expeditionInfo;

    /// <summary>
    /// 计时器
    /// </summary>
    public TimeWarch timeWarch;

    /// <summary>
    /// 名字
    /// </summary>
    public UILabel nameLab;

    /// <summary>
    /// 挂机时间
    /// </summary>
    public UILabel timeLab;

    /// <summary>
    /// 等级
    /// </summary>
    public UILabel levelLab;

    /// <summary>
    /// 武将数量
    /// </summary>
    public UILabel numLab;

    /// <summary>
    /// 可上阵武将数量
    /// </summary>
    public UILabel soulNumLab;

    /// <summary>
    /// 战斗力
    /// </summary>
    public UILabel totlePowerLab;

    /// <summary>
    /// 兵种数量1
    /// </summary>
    public UILabel soulTypeNumLab1;

    /// <summary>
    /// 兵种数量2
    /// </summary>
    public UILabel soulTypeNumLab2;

    /// <summary>
    /// 兵种数量3
    /// </summary>
    public UILabel soulTypeNumLab3;

    /// <summary>
    /// 解锁条件
    /// </summary>
    public UILabel unLockConditionLab;

    /// <summary>
    /// 出击按钮
    /// </summary>
    public UIButton attackBtn;

    /// <summary>
    /// 撤退按钮
    /// </summary>
    public UIButton attackingBtn;

    /// <summary>
    /// 完成按钮
    /// </summary>
    public UIButton finishBtn;

    /// <summary>
    /// 固定奖励底框
    /// </summary>
    public UI2DSprite mustGRewardkuang;

    /// <summary>
    /// 随机奖励底框
    /// </summary>
    public UI2DSprite randomReward1kuang;


    /// <summary>
    /// 随机奖励底框
    /// </summary>
    public UI2DSprite randomReward2kuang;

    /// <summary>
    /// 固定奖励图标
    /// </summary>
    public UI2DSprite mustGetRewardIcon;

    /// <summary>
    /// 随机奖励图标
    /// </summary>
    public UI2DSprite randomReward1Icon;

    /// <summary>
    /// 随机奖励图标
    /// </summary>
    public UI2DSprite randomReward2Icon;

    /// <summary>
    /// 锁定图标
    /// </summary>
    public GameObject lockImg;

    /// <summary>
    /// ///显示兵种的gameobj
    /// </summary>
    public GameObject[] soulType;

    /// <summary>
    /// 特效
    /// </summary>
    public GameObject[] goEffectChuji;


    /// <summary>
    /// All six controls share BtnClick, which tells them apart by GameObject name, so these objects
    /// must keep the names listed in its switch.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(attackBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(attackingBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(finishBtn.gameObject).onClick += BtnClick;
        UIEventListener.Get(mustGetRewardIcon.gameObject).onClick += BtnClick;
        UIEventListener.Get(randomReward1Icon.gameObject).onClick += BtnClick;
        UIEventListener.Get(randomReward2Icon.gameObject).onClick += BtnClick;
    }



    /// <summary>
    /// The argument must be an ExpeditionInfo; any other type makes the cast throw
    /// InvalidCastException.
    /// </summary>
    public override void InitModel(object curargs)
    {
        expeditionInfo = (ExpeditionInfo)curargs;
        InitView();
    }

    protected void BtnClick(GameObject goObj)
    {
        // Dispatch is by object name. The reward icon objects must be named mustGetReward,
        // randomReward1 and randomReward2 for their tips to open.
        switch (goObj.name)
        {
            case "attackBtn":
                 OpenExpeditionReadyPanel();
                 break;
            case "attackingBtn":
                 // For a retreat, the expedition is selected in the model before the go-back panel
                 // opens, and its entry is removed from ExpeditionReadyModel's start dictionary.
                 Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition = expeditionInfo;
                 UnitySingleton<ExpeditionReadyModel>.Instance.RemoveDicStartExpedition(expeditionInfo.vo.id);
                 GameTools.OpenPanelID(PANEL_ID.ExpeditionGoBackPanel);
                 break;
            case "finishBtn":
                // Completion is sent for the first running expedition whose expeditionId matches
                // this row, using its database id. If nothing matches, nothing is sent and the
                // button stays clickable.
                foreach (var kv in Singleton<DataPool>.Instance.expeditionDic)
                {
                    if (kv.Value.expeditionId == expeditionInfo.vo.id)
                    {
                        // The collider is disabled so that repeated taps cannot send the
                        // completion twice; InitView turns it back on at the next redraw.
                        finishBtn.GetComponent<BoxCollider>().enabled = false;
                        GGameMsgProcess.GetInstance().SendMessageCompleteExpedition(kv.Value.expeditionDbId);
                        // Recording this item lets ExpeditionManager.UpdateExpeditionItemReadyInfo
                        // call OpenExpeditionReadyPanel on it later.
                        if (expeditionInfo.parentExpeditionPanel != null)
                            expeditionInfo.parentExpeditionPanel.expeditionItemWithBtnFinish = this;
                        break;
                    }
                }
                break;
            case "mustGetReward":
                // Only item rewards (must_type 3) open a tip. Gold and diamond rewards, which are
                // types 1 and 2 in InitView, show nothing.
                if(expeditionInfo.vo.must_type == 3)
                    showTip(expeditionInfo.vo.must_id);
                break;
            case "randomReward1":
                 showTip(expeditionInfo.vo.random_id_1);
                 break;
            case "randomReward2":
                 showTip(expeditionInfo.vo.random_id_2);
                 break;   
        }
    }
    /// <summary>
    /// 打开出军准备界面
    /// </summary>
    public void OpenExpeditionReadyPanel()
	{
        // The number of simultaneous expeditions allowed comes from the max-team row for the
        // player's level. With teamNum 3 and three entries already in expeditionDic, the ready
        // panel is refused and a tip is shown.
        var staticExpeditionMaxTeamVo = StaticDataPool.staticExpeditionMaxTeamPool.GetStaticDataVo(Singleton<DataPool>.Instance.roleInfo.level);
        if (Singleton<DataPool>.Instance.expeditionDic.Count < staticExpeditionMaxTeamVo.teamNum)
	    {
            Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition = expeditionInfo;
            // The money panel root is hidden before the ready panel opens, so the current scene's
            // panels must contain MainScene_MoneyPanel.
            Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_MoneyPanel].mRoot.SetActive(false);
            GameTools.OpenPanelID(PANEL_ID.ExpeditionReadyPanel);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2045), 0, false);
        }
	}

    /// <summary>
    /// Sends a cancel for the first running expedition that matches this row, using its database
    /// id, and stops there; if nothing matches, nothing is sent.
    /// </summary>
    public void cancleExpedition(object obj)
    {
        foreach (var kv in Singleton<DataPool>.Instance.expeditionDic)
        {
            if (kv.Value.expeditionId == expeditionInfo.vo.id)
            {
                GGameMsgProcess.GetInstance().SendMessageCancelExpeditionPacket(kv.Value.expeditionDbId);
                return;
            } 
        }
    }

    public void InitView()
    {
        // Re-enables the finish collider that an earlier finish click may have disabled. It also
        // resets the name and time colours and turns every effect off, so only the effect for the
        // chosen state ends up on.
        finishBtn.GetComponent<BoxCollider>().enabled = true;
        nameLab.text = expeditionInfo.vo.name;
        nameLab.color = Color.black;
        timeLab.color = new Color(1f,1f,1f);
        for (int i = 0; i < goEffectChuji.Count();i++)
        {
            goEffectChuji[i].SetActive(false);
        }
        CacheExpedition expeditionData = Singleton<DataPool>.Instance.expeditionModel.getExpedition(expeditionInfo.vo.id);
        if (expeditionData != null)
        {
            // Remaining seconds are the configured duration minus the time elapsed on the server
            // since the start. A 3600-second expedition started 1000 seconds ago leaves 2600.
            var time = expeditionInfo.vo.time - (Singleton<DataPool>.Instance.GetServerTime() - expeditionData.startTime);
            if (time > 0)
            {
                // Running state: an orange countdown, only the retreat button, the lock hidden and
                // effect index 1.
                timeLab.color = new Color(247f / 255f, 177f / 255f, 28f / 255f);
                timeWarch.SetIntervalTime(time, endTime);
                attackBtn.gameObject.SetActive(false);
                attackingBtn.gameObject.SetActive(true);
                finishBtn.gameObject.SetActive(false);

                lockImg.gameObject.SetActive(false);
                goEffectChuji[1].SetActive(true);
            }
            else
            {
                // When the duration has already elapsed, the timer is given zero together with
                // endTime instead of a remaining time, and the buttons are not set here.
                timeWarch.SetIntervalTime(0,endTime);
            }
        }
        else
        {
            // Idle state: effect index 0, the timer stopped, and the full configured duration
            // shown as a static hh:mm:ss label.
            goEffectChuji[0].SetActive(true);
            timeWarch.stop();
            // With vo.time 3725, the split gives hour 1, min 125/60 = 2 and second 5, shown as
            // 01:02:05. Taking % 3600 before % 60 does not change the seconds.
            int second = expeditionInfo.vo.time % 3600 % 60;
            int min = expeditionInfo.vo.time % 3600 / 60;
            int hour = expeditionInfo.vo.time / 3600;
            string str = hour.ToString("D2") + ":" + min.ToString("D2") + ":" + second.ToString("D2");
            timeLab.text = str;

            // isUnlock records whether the row's checkpoint stage had been passed when the list
            // was built.
            if (expeditionInfo.isUnlock)
            {

                attackBtn.gameObject.SetActive(true);
                attackingBtn.gameObject.SetActive(false);
                finishBtn.gameObject.SetActive(false);

                lockImg.gameObject.SetActive(false);

            }
            else
            {
                attackBtn.gameObject.SetActive(false);
                attackingBtn.gameObject.SetActive(false);
                finishBtn.gameObject.SetActive(false);
                lockImg.gameObject.SetActive(true);
                // A locked row shows its checkpoint stage's name and description, joined together,
                // inside the text template looked up by error code.
                StaticEctypeVo ectypeVo = StaticDataPool.staticEctypePool.GetVoData(expeditionInfo.vo.checkpoint);
                unLockConditionLab.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2021), FixTool.GetArrStringToString(ectypeVo.name, ectypeVo.desc));
            }
            
        }


        // Level, required hero count, slot count and power are shown in every state.
        levelLab.text = GameTools.GetErrCodeText(8039, new string[] { expeditionInfo.vo.level.ToString() });
        numLab.text = GameTools.GetErrCodeText(8040, new string[]{expeditionInfo.vo.must_number.ToString()});
        soulNumLab.text = GameTools.GetErrCodeText(8041, new string[] { expeditionInfo.vo.number.ToString() });
        totlePowerLab.text = "CE:" + expeditionInfo.vo.power.ToString();

        // must_type 1 and 2 show currency icons. Type 3 treats must_id as an item id and also
        // colours the frame by that item's quality. Any other value leaves the icon untouched.
        switch (expeditionInfo.vo.must_type)
        {  
            case 1:                
                GameTools.ShowMoneyIcon(mustGetRewardIcon, MoneyType.gold); 
                break;
            case 2: 
                GameTools.ShowMoneyIcon(mustGetRewardIcon, MoneyType.diamond); 
                break;
            case 3:
                GameTools.JustShowItemIcon(mustGetRewardIcon, expeditionInfo.vo.must_id);
                ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(expeditionInfo.vo.must_id);
                GameTools.ShowQualityIcon(mustGRewardkuang, itemVo.quality);

                break;
        }
        // A random reward id of 0 means there is no reward and hides its frame. Otherwise the
        // frame takes the item's quality and the icon takes the item's picture.
        if (expeditionInfo.vo.random_id_1 != 0)
        {
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(expeditionInfo.vo.random_id_1);
            GameTools.ShowQualityIcon(randomReward1kuang, itemVo.quality);
            GameTools.JustShowItemIcon(randomReward1Icon, expeditionInfo.vo.random_id_1);
        }
        else
        {
            randomReward1kuang.gameObject.SetActive(false);
        }
        if (expeditionInfo.vo.random_id_2 != 0)
        {
            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(expeditionInfo.vo.random_id_2);
            GameTools.ShowQualityIcon(randomReward2kuang, itemVo.quality);
            GameTools.JustShowItemIcon(randomReward2Icon, expeditionInfo.vo.random_id_2);
        }
        else
        {
            randomReward2kuang.gameObject.SetActive(false);
        }

        showHeroForm();
    }


    /// <summary>
    /// Finished state, passed to the timer as its callback: green text, 00:00:00, only the finish
    /// button and effect index 2. The expedition panel is then asked, through ExpeditionManager, to
    /// run updataCurChapterRuby.
    /// </summary>
    public void endTime()
    {
        nameLab.color = new Color(29f/255f,244f/255f,150f/255f);
        timeLab.color = new Color(29f / 255f, 244f / 255f, 150f / 255f);
        timeLab.text = "00:00:00";
        attackBtn.gameObject.SetActive(false);
        attackingBtn.gameObject.SetActive(false);
        finishBtn.gameObject.SetActive(true);
        lockImg.gameObject.SetActive(false);
        goEffectChuji[2].SetActive(true);
        Singleton<DataPool>.Instance.mExpeditionManager.updataExpeditionCurChapterRuby();
    }
    
    /// <summary>
    /// 显示兵种
    /// </summary>
    public void showHeroForm()
    {


        // Hides every badge first so that badges left over from a previous row do not stay
        // visible.
        foreach (GameObject obj in this.soulType)
        {
            obj.gameObject.SetActive(false);
        }
        // Maps each unit type to the number of the expedition's slots that require it, skipping
        // type 0 and types with no slot, and stops once there are as many types as badge objects.
        Dictionary<int, int> typedata = new Dictionary<int, int>();
        foreach (int type in FixUtil.getAllSoulType())
        {
            if (type == 0)
                continue;
            if (getHeroFormByType((BingZhongType)type) > 0)
                typedata[type] = getHeroFormByType((BingZhongType)type);
            if (typedata.Count >= this.soulType.Length)
            {
                break;
            }
        }
        // Badges are filled in dictionary enumeration order; each shows the type's white icon and
        // a count such as x2.
        int num = 0;
        string iconName = "";
        foreach (KeyValuePair<int,int> kv in typedata)
        {
            switch ((BingZhongType)kv.Key)
            {
                case BingZhongType.tanke:
                    iconName = "white_type1";
                    break;
                case BingZhongType.xiandui:
                    iconName = "white_type2";
                    break;
                case BingZhongType.qibing:
                    iconName = "white_type3";
                    break;
                case BingZhongType.bubing:
                    iconName = "white_type4";
                    break;
                case BingZhongType.gongjianshou:
                    iconName = "white_type5";
                    break;
                case BingZhongType.fashi:
                    iconName = "white_type6";
                    break;
            }
            this.soulType[num].gameObject.SetActive(true);
            // Each badge object needs children named jobSprite and Label.
            this.soulType[num].transform.Find("jobSprite").GetComponent<UISprite>().spriteName = iconName;
            this.soulType[num].transform.Find("Label").GetComponent<UILabel>().text = "x"+kv.Value;
            num++;
        }
        typedata.Clear();
    }

    /// <summary>
    /// Counts the slots from 1 up to vo.number whose soultype_N equals the type, returning early
    /// once the slot count is reached. With number 3 and slot types 1, 1, 2, type 1 gives 2. A
    /// number of 0 or above 5 triggers no early return, so all six slots are counted.
    /// </summary>
    public int getHeroFormByType(BingZhongType type)
    {
        type = HotFixTool.RenewEnum(type);

        int temp = 0;
        if (expeditionInfo.vo.soultype_1 == (int)type)
            temp++;
        if (expeditionInfo.vo.number == 1)
        {
            return temp;
        }
        if (expeditionInfo.vo.soultype_2 == (int)type)
            temp++;
        if (expeditionInfo.vo.number == 2)
        {
            return temp;
        }
        if (expeditionInfo.vo.soultype_3 == (int)type)
            temp++;
        if (expeditionInfo.vo.number == 3)
        {
            return temp;
        }
        if (expeditionInfo.vo.soultype_4 == (int)type)
            temp++;
        if (expeditionInfo.vo.number == 4)
        {
            return temp;
        }
        if (expeditionInfo.vo.soultype_5 == (int)type)
            temp++;
        if (expeditionInfo.vo.number == 5)
        {
            return temp;
        }
        if (expeditionInfo.vo.soultype_6 == (int)type)
            temp++;

        return temp;
    }

    /// <summary>
    /// Builds the item tip and hands it to CreateItemTipPanel. Equipment gets its type name, a stat
    /// text built from each positive hp, atk, def and light_resist, its skill description, value1
    /// as cost and the unit types listed in value2. Any other item gets only its name, description
    /// and quality.
    /// </summary>
    public void showTip(int itemId)
    {
        string name = null;
        string cost = null;
        string type = null;
        string suitSkill = null;
        string one = null;
        string skill = null;
        int colorType = -1;
        if (Singleton<DataPool>.Instance.isEquipType(itemId))
        {
            ConfigItemVo item = Singleton<DataPool>.Instance.getItemVo(itemId);
            type = Singleton<DataPool>.Instance.getTypeName((ItemType)item.type);
            name = item.name;
            if (item.hp > 0)
            {
                // suitSkill starts as null, and string concatenation treats null as empty, so the
                // first += yields just the formatted text.
                suitSkill += GameTools.GetErrCodeText(8043,new string[]{item.hp.ToString()});
            }
            if (item.atk > 0)
            {
                suitSkill +=  GameTools.GetErrCodeText(8044, new string[] { item.atk.ToString() });
            }
            if (item.def > 0)
            {
                suitSkill += GameTools.GetErrCodeText(8045, new string[] { item.def.ToString() });
            }
            if (item.light_resist > 0)
            {
                suitSkill += GameTools.GetErrCodeText(8046, new string[] { item.light_resist.ToString() });
            }
            if (item.skill_id != 0)
            {
                cfg_skill_value skillvalue = StaticDataPool.configSkillPoolV2._datapoolv2[item.skill_id];
                skill += skillvalue.skillDescription;
            }
            colorType = item.quality;
            cost = item.value1.ToString();
            
            string value2 = "";
            // value2 holds comma-separated unit type ids, and each must parse as an int or
            // int.Parse throws. Each name is appended with a trailing comma, and the last comma is
            // then trimmed, so 1,3 becomes the two type names separated by a comma.
            string[] place = item.value2.Split(',');
            foreach (var value in place)
            {
                value2 = FixTool.GetArrStringToString(new string[] { value2, Singleton<DataPool>.Instance.getBingZhongName(int.Parse(value)), "," });
            }
            one = value2.TrimEnd(',');
        }
        else
        {
            ConfigItemVo item = Singleton<DataPool>.Instance.getItemVo(itemId);
            name = item.name;
            cost = "";
            type = "";
            one = "";
            suitSkill = item.desc;
            colorType = item.quality;
            
        }
        Singleton<SceneMgr>.Instance.CreateItemTipPanel(name, type,suitSkill , skill,itemId,colorType,TipsType.item, cost,one,"");

    }
}
