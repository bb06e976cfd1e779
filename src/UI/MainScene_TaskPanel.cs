/*
 * Tab container for the task pages. The daily-task page is the default, the return button closes
 * the container, and five buttons show the achievement pages, each given its type_top, with a
 * highlight child marking the selected button. On each enable it also requests list type 1 to set
 * the indicator views. view[0] follows the DAILY_TASK flag from GetRubyView, and views 1 to 5
 * follow the ACHIEVEMENT flag but stay hidden for any category with no completed achievement.
 */
using System;
using System.Collections.Generic;
using System.IO;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;

namespace TaskUI
{
    public class MainScene_TaskPanel : GroupListPanel
    {
        public GameObject fanghuiB, renwu, chengjiu,btnAchievementJianDui,btnAchievementJiNiang,btnAchievementJiJia,btnAchievementGuanQia,btnAchievementMuJian;

        public override void Init()
        {
            default_panelId = PANEL_ID.MainScene_DailyTaskPanel;
        }

        public override void Release()
        {
        }

        public override void InitWidget()
        {
            // BtnClick dispatches on GameObject name, so the last segment of each path must match
            // one of its cases.
            fanghuiB = mRoot.transform.Find("topBG/fanhui/fanghuiB").gameObject;
            renwu = mRoot.transform.Find("topBG/Grid/renwu").gameObject;
            btnAchievementJianDui = mRoot.transform.Find("topBG/Grid/jianduichengjiu").gameObject;
            btnAchievementJiNiang= mRoot.transform.Find("topBG/Grid/jiniangchengjiu").gameObject;
            btnAchievementJiJia= mRoot.transform.Find("topBG/Grid/jijiachengjiu").gameObject;
            btnAchievementGuanQia= mRoot.transform.Find("topBG/Grid/guanqiachengjiu").gameObject;
            btnAchievementMuJian= mRoot.transform.Find("topBG/Grid/mujianchengjiu").gameObject;
            UIEventListener.Get(fanghuiB).onClick += BtnClick;
            UIEventListener.Get(renwu).onClick += BtnClick;
            UIEventListener.Get(btnAchievementJianDui).onClick += BtnClick;
            UIEventListener.Get(btnAchievementJiNiang).onClick += BtnClick;
            UIEventListener.Get(btnAchievementJiJia).onClick += BtnClick;
            UIEventListener.Get(btnAchievementGuanQia).onClick += BtnClick;
            UIEventListener.Get(btnAchievementMuJian).onClick += BtnClick;
            UpdateIcon(null);
            UpdateBtn("renwu");
        }

        public override void OnEnable()
        {
            // The default is reset before base.OnEnable on every enable, not only in Init.
            default_panelId = PANEL_ID.MainScene_DailyTaskPanel;
            base.OnEnable();
            UpdateIcon(null);
            UpdateBtn("renwu");
            // GetAchievementInfo handles the list on event 2140 and ignores any response whose
            // type is not 1.
            SendAchievement();
        }
        /// <summary>
        /// 获取成就数据
        /// </summary>
        private void SendAchievement()
        {
            GetTaskListPacket packet = new GetTaskListPacket();
            packet.data.type = 1;
            GameMain.Instance.Send(packet);
        }
        /// <summary>
        /// 接收成就数据
        /// </summary>
        /// <param name="arg"></param>
        private void GetAchievementInfo(object arg)
        {
            var buffer = (byte[])arg;
            Stream tream = new MemoryStream(buffer);
            var _data = Serializer.Deserialize<GetTaskListResponse>(tream);
            // Daily lists (type 0) arrive on the same event and are skipped here.
            if(_data.type!=1)return;
            List<taskVo> _taskModel=new List<taskVo>();
            for (int i = 0; i < _data.unit.Count; i++)
            {
                if (_data.unit[i].max_num == _data.unit[i].num)//只有当数量达到上限时，任务结束，页面上消失，才会计算达到上限的数量
                {
                    _taskModel.Add(new taskVo() { type = _data.type, taskUnit = _data.unit[i] });
                }
            }
            // Category ids still in this list after the next loop have no completed achievement.
            // Example: completed tasks with type_top 2 and 4 leave {1, 3, 5}, so views 1, 3 and 5
            // are hidden while views 2 and 4 keep the ACHIEVEMENT flag.
            List<int> _configTaskList = new List<int>() { 1, 2, 3, 4, 5 };
            for (int i = 0; i < _taskModel.Count; i++)
            {
                CfgTaskVo cfg = StaticDataPool.configTaskPool.GetCfgTaskVo(_taskModel[i].taskUnit.id);
                // Checking Contains before Remove makes repeated categories harmless; a type_top
                // outside 1 to 5 is ignored.
                if (_configTaskList.Contains(cfg.type_top)) _configTaskList.Remove(cfg.type_top);
            }
            // The loop starts at 1 because view[0] is the daily-task indicator that UpdateIcon
            // handles.
            for (int i = 1; i < basePanel.view.Length; i++)
            {
                basePanel.view[i].SetActive(GameTools.GetRubyView(RubyType.ACHIEVEMENT));
            }
            for (int i = 0; i < _configTaskList.Count; i++)
            {
                // view is indexed directly by type_top, so it must hold at least six entries.
                basePanel.view[_configTaskList[i]].SetActive(false);
            }
        }
        protected override void OnAddListener()
        {
            // Events 2015 and 2010 re-check the daily-task indicator.
            GameMain.Instance.evt.AddListener(2015,UpdateIcon);
            GameMain.Instance.evt.AddListener(2010, UpdateIcon);
            GameMain.Instance.evt.AddListener(2140, GetAchievementInfo);
        }

   
         protected override void OnRemoveListener()
        {
            GameMain.Instance.evt.RemoveListener(2015, UpdateIcon);
            GameMain.Instance.evt.RemoveListener(2010, UpdateIcon);
            GameMain.Instance.evt.RemoveListener(2140, GetAchievementInfo);
        }

        private void UpdateIcon(object obj)
        {
            if (GameTools.GetRubyView(RubyType.DAILY_TASK))
            {
                basePanel.view[0].SetActive(true);
            }
            else
            {
                basePanel.view[0].SetActive(false);
            }
         
        }

        private void BtnClick(GameObject goObj)
        {
            switch (goObj.name)
            {
                case "fanghuiB":
                    // Closes this container by its own panelId.
                    GameTools.ClosePanelIDManage(panelId);
                    break;
                case "renwu":
                    ShowSub(PANEL_ID.MainScene_DailyTaskPanel);
                    break;
                case "jianduichengjiu":
                    ShowSub(PANEL_ID.MainScene_ArchivePanel1);
                    // type_top is set only when ShowSub left the page visible; that page's
                    // FreshView reads it when its list response arrives and filters the rows by
                    // it.
                    PanelUnit panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel1];
                    if (panel1.isVisable)
                    {
                        ((MainScene_ArchivePanel)panel1).type_top = 1;
                    }
                    break;
                case "jiniangchengjiu":
                    ShowSub(PANEL_ID.MainScene_ArchivePanel2);
                    PanelUnit panel2 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel2];
                    if (panel2.isVisable)
                    {
                        ((MainScene_ArchivePanel)panel2).type_top = 2;
                    }
                    break;
                case "jijiachengjiu":
                    ShowSub(PANEL_ID.MainScene_ArchivePanel3);
                    PanelUnit panel3 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel3];
                    if (panel3.isVisable)
                    {
                        ((MainScene_ArchivePanel)panel3).type_top = 3;
                    }
                    break;
                case "guanqiachengjiu":
                    ShowSub(PANEL_ID.MainScene_ArchivePanel4);
                    PanelUnit panel4 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel4];
                    if (panel4.isVisable)
                    {
                        ((MainScene_ArchivePanel)panel4).type_top = 4;
                    }
                    break;
                case "mujianchengjiu":
                    ShowSub(PANEL_ID.MainScene_ArchivePanel5);
                    PanelUnit panel5 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.MainScene_ArchivePanel5];
                    if (panel5.isVisable)
                    {
                        ((MainScene_ArchivePanel)panel5).type_top = 5;
                    }
                    break;
            }

            //切换选中按钮
            UpdateBtn(goObj.name);
        }

        private void UpdateBtn(string btnname)
        {
            // Null entries in btns are skipped, and the return button has no highlight to toggle.
            for (int i = 0; i < basePanel.btns.Length; i++)
            {
                if (basePanel.btns[i])
                {
                    string _name = basePanel.btns[i].name;
                    if (_name == "fanghuiB") continue;

                    // Child 0 of each tab button is its selection marker, turned on only for the
                    // button whose name was clicked.
                    basePanel.btns[i].transform.GetChild(0).gameObject.SetActive(_name == btnname);
                }
            }
        }
    }
}
