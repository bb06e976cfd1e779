/*
 * One achievement page: it requests list type 1 and, on refresh, spawns an ArchiveItem row for
 * each task whose config type_top equals this page's type_top. MainScene_TaskPanel switches five
 * such pages and sets type_top from 1 to 5.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;
using Object = System.Object;

namespace TaskUI
{
    public class MainScene_ArchivePanel : BaseTaskPanel
    {
        /// <summary>
        /// With the default 0, only tasks whose config type_top is 0 are shown.
        /// </summary>
        public int type_top = 0;
        public override void ReuqestTaskList(object arg)
        {
            GetTaskListPacket packet = new GetTaskListPacket();
            packet.data.type = 1;
            GameMain.Instance.Send(packet);
        }

        public override void FreshView()
        {
            UIGrid grid = basePanel.grid[0];
            // A non-empty list of any other type, such as the daily list that also arrives on
            // event 2140, is ignored.
            if (taskModel.task.Count > 0 && taskModel.task.First().type != 1) return;
            if (taskModel.task.Count <= 0)
            {
                grid.gameObject.SetActive(false);
            }
            else
            {
                grid.gameObject.SetActive(true);
                List<taskVo> tempModel = new List<taskVo>();
                for (int i = 0; i < taskModel.task.Count; i++)
                {
                    CfgTaskVo cfg = StaticDataPool.configTaskPool.GetCfgTaskVo(taskModel.task[i].taskUnit.id);
                    // The list arrives finished-first, and this filter keeps that order.
                    if (cfg.type_top == type_top) tempModel.Add(taskModel.task[i]);
                }
                ArrayList arrayList = new ArrayList();

                for (int i = 0; i < tempModel.Count; i++)
                {
                    arrayList.Add(new System.Object[]
                    {
                        tempModel[i]
                    });
                }

                string prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.ArchiveItem;
                GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, arrayList, prefabPath, 1, delegate(DragItemPanel curDragItemPanel)
                {
                }));
            }
        }
    }
}
