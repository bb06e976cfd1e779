/*
 * Daily-task page: it requests list type 0 and spawns a DailyTaskItem for each task, showing
 * view[0] instead of the grid when the list is empty. The scroll position is captured at each
 * request and restored at each refresh, so asking for the list again after a claim does not move
 * the view.
 */
using System;
using System.Collections;
using System.Linq;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;
using Object = System.Object;

namespace TaskUI
{
    public class MainScene_DailyTaskPanel : BaseTaskPanel
    {
        public Vector3 VeiwPos;
        public Vector2 VeiwOffes;

        public override void ReuqestTaskList(object arg)
        {
            GetTaskListPacket packet = new GetTaskListPacket();
            packet.data.type = 0;
            GameMain.Instance.Send(packet);
            // The position is saved here, before the response, because FreshView only runs later
            // when event 2140 arrives.
            VeiwPos = basePanel.grid[0].transform.parent.position;
            VeiwOffes = basePanel.grid[0].transform.parent.GetComponent<UIPanel>().clipOffset;

        }

        public override void FreshView()
        {
            // The position is restored before the type check, so even a response this page ignores
            // resets the scroll position.
            basePanel.grid[0].transform.parent.position = VeiwPos;
            basePanel.grid[0].transform.parent.GetComponent<UIPanel>().clipOffset = VeiwOffes;
            UIGrid grid = basePanel.grid[0];
            //如果是成就，则不刷新面板
            if (taskModel.task.Count > 0 && taskModel.task.First().type != 0) return;
            if (taskModel.task.Count <= 0)
            {
                basePanel.view[0].SetActive(true);
                grid.gameObject.SetActive(false);
            }
            else
            {
                basePanel.view[0].SetActive(false);
                grid.gameObject.SetActive(true);
                bool isView = taskModel != null && taskModel.task.Count <= 0;
                basePanel.view[0].SetActive(isView);
                ArrayList arrayList = new ArrayList();

                for (int i = 0; i < taskModel.task.Count; i++)
                {
                    arrayList.Add(new System.Object[]
                    {
                        taskModel.task[i]
                    });
                }

                string prefabPath = UI.DragItem.prePath + "/" + UI.DragItem.DailyTaskItem;
                GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(grid, arrayList, prefabPath, 1, delegate(DragItemPanel curDragItemPanel)
                {
                }));
            }
        }
    }
}
