/*
 * Base row for the task lists that the panels spawn with SpawnDragItems. InitModel unpacks the
 * taskVo, hides both buttons and lets the subclass's ShowTaskView choose which one to show. The
 * forward button maps the task id to the panel where that task is done. The claim button sends a
 * RecTaskPacket for the task. When the reward holds an item of the GIFT_TYPE_ENERGEM_VALUE type, a
 * get-soul display is shown first and the packet is sent from its callback instead.
 */
using System.Collections;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;

namespace TaskUI
{
    public abstract class BaseTaskItem : DragItemPanel
    {
        /// <summary>
        /// Only InitModel sets this, and every handler below reads it, so InitModel must run before
        /// either button is clicked.
        /// </summary>
        public taskVo _taskVo;
        public UILabel taskName;
        public UILabel taskReuqest;
        public UISlider taksProgress;
        public GameObject getBtn;
        public GameObject forwardBtn;
        public GameObject taskBgOn, taskBgOff;
        public UILabel numNow;
        public UIGrid itemList;

        private void OnEnable()
        {
            // Handlers are removed before being added on each OnEnable, so a pooled item that is
            // enabled again keeps a single subscription.
            UIEventListener.Get(getBtn.gameObject).onClick -= OnGetBtnClick;
            UIEventListener.Get(getBtn.gameObject).onClick += OnGetBtnClick;
            UIEventListener.Get(forwardBtn.gameObject).onClick -= goBtnClick;
            UIEventListener.Get(forwardBtn.gameObject).onClick += goBtnClick;
        }
        public override void InitModel(object curargs)
        {
            // args is the one-element object[] the panels build for each task, with the taskVo at
            // index 0.
            object[] args = (object[]) curargs;
            _taskVo = (taskVo) args[0];
            // Both buttons start hidden so a reused row does not keep the button its previous task
            // showed; ShowTaskView turns on the one it needs.
            getBtn.SetActive(false);
            forwardBtn.SetActive(false);
            ShowTaskView();
        }

        public abstract void ShowTaskView();

        /// <summary>
        /// ShowJiNiangAnimate uses this to pick a config pool: 0 reads task configs, and
        /// DailyTaskItem returns 1 to read daily-task configs.
        /// </summary>
        public virtual int itemType
        {
            get { return 0; }
        }

        public void goBtnClick(GameObject btn)
        {
            UnityEngine.Debug.LogError("id ---- "+_taskVo.taskUnit.id);
            // Ids with no case, and id 11, do nothing; id 13 opens the same shop sub-panel as id
            // 10.
            switch (_taskVo.taskUnit.id)
            {
                case 1:
                    GameTools.OpenPanelIDManage(PANEL_ID.FightDoorPanel);
                    break;
                //每日任务营地
                case 2:
                    GameTools.OpenPanelID(PANEL_ID.EventChallengPanel1);
                    break;
                //每日任务塔
                case 3:
                    GameTools.OpenPanelID(PANEL_ID.TowerInitShowPanel);
                    break;
                //每日任务切磋
                case 4:
                    GameTools.OpenPanelID(PANEL_ID.MainScene_ArenaPanel);
                    break;
                //每日任务铜钱
                case 5:
                    GameTools.BuyGold();
                    break;
                //每日任务吉运
                case 6:
                    GameTools.OpenPanelIDManage(PANEL_ID.TimeLimitMachinePanel);
                    break;
                //每日任务乾坤罐
                case 7:
                    GameTools.OpenPanelIDManage(PANEL_ID.BonusPanel);
                    break;
                //福利月卡兑换
                case 8:
                    GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel,PANEL_ID.ChargeActivityPanel);
                    break;
                //月卡福利
                case 9:
                  // After opening, the panel is fetched from the scene's panel table so
                  // defaultSelectBtnId can be set to 2 on that instance.
                  PanelUnit  panel= GameTools.OpenPanelIDManage(PANEL_ID.BonusPanel);
                    (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.BonusPanel] as BonusPanel).defaultSelectBtnId = 2;
                    break;
                //商店-商城
                case 10:
                    GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel,PANEL_ID.MainScene_ShopPanel);
                    break;
                //日常任务签到
                case 11:
                    break;
                //日常任务猜拳
                case 12:
                    GameTools.OpenPanelIDManage(PANEL_ID.MORRAPANEL);
                    break;
                //福利首充
                case 13:
                    GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel,PANEL_ID.MainScene_ShopPanel);
                    break;
                //军营开启
                case 14:
                    // The panel opens only when the role level reaches the value of constant
                    // config 40; below that, the constant's desc is shown as a tip.
                    CfgConstVo cog = StaticDataPool.configConstPool.GetCfgConstVo(40);
                    if (Singleton<DataPool>.Instance.roleInfo.level < cog.value)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(cog.desc, 0, false);
                        return;
                    }
                    GameTools.OpenPanelID(PANEL_ID.MilitaryMainPanel);
                    break;
                //征伐开启
                case 15:
                    GameTools.OpenPanelID(PANEL_ID.ExpeditionPanel);
                    break;
                //三器锻造
                case 16:
                    // With union_id 0 a tip shows error text 3223; otherwise a level check against
                    // constant config 31 gates GuildPanel.
                    if (Singleton<DataPool>.Instance.roleInfo.union_id == 0)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3223),0,false);
                    }
                    else
                    {
                        CfgConstVo undecoconst = StaticDataPool.configConstPool.GetCfgConstVo(31);
                        if (Singleton<DataPool>.Instance.roleInfo.level < undecoconst.value)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(undecoconst.desc, 0, false);
                            return;
                        }
                        GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);
                    }
                    break;
                //三器完整
                case 17:
                    // Same checks as case 16.
                    if (Singleton<DataPool>.Instance.roleInfo.union_id == 0)
                    {
                        Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3223),0,false);
                    }
                    else
                    {
                        CfgConstVo unde = StaticDataPool.configConstPool.GetCfgConstVo(31);
                        if (Singleton<DataPool>.Instance.roleInfo.level < unde.value)
                        {
                            Singleton<SceneMgr>.Instance.CreateTip(unde.desc, 0, false);
                            return;
                        }
                        GameTools.OpenPanelIDManage(PANEL_ID.GuildPanel);
                    }
                    break;
            }
        }

        private void SendRewardInfo()
        {
            // The task to claim is identified by its list type and id.
            RecTaskPacket packet = new RecTaskPacket();
            packet.data.type = _taskVo.type;
            packet.data.id = _taskVo.taskUnit.id;
            GameMain.Instance.Send(packet);
        }

        private void ShowJiNiangAnimate()
        {
            // Records whether a get-soul display took over the send, so the direct send below runs
            // only when none did.
            bool isPlayAnimate = false;
            // Task id 11 skips the reward scan and sends the claim directly.
            if (_taskVo.taskUnit.id == 11)
            {
            }
            else
            {
                CommonReward reward;
                if (itemType == 1)
                {
                    var cfg = StaticDataPool.configDailyTaskPool.GetCfgDailyTaskVo(_taskVo.taskUnit.id);
                    reward = GameTools.ParseReward(cfg.reward, int.MaxValue);
                }
                else
                {
                    var cfg = StaticDataPool.configTaskPool.GetCfgTaskVo(_taskVo.taskUnit.id);
                    reward = GameTools.ParseReward(cfg.reward, int.MaxValue);
                }
                // Each entry is an object[] whose index 0 names the reward kind; for "item"
                // entries, index 1 holds the ItemDrop.
                ArrayList arrayList = GameTools.ParseArrayList(reward);
                for (int i = 0; i < arrayList.Count; i++)
                {
                    object[] item = (object[])arrayList[i];
                    if ("item" != item[0].ToString())
                        continue;
                    ItemDrop itemDrop = (ItemDrop)item[1];
                    if ((long)GiftType.GIFT_TYPE_ENERGEM_VALUE == itemDrop.type)
                    {
                        Singleton<SceneMgr>.Instance.ShowGetSoul(itemDrop.itemId, SendRewardInfo);
                        isPlayAnimate = true;
                    }
                }
            }

            if (!isPlayAnimate)
                SendRewardInfo();
        }

        public void OnGetBtnClick(GameObject btn)
        {
            ShowJiNiangAnimate();
        }
    }
}
