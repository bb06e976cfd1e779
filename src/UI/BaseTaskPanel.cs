/*
 * Shared base for the task list pages. Enabling a page requests its list, and event 2140 delivers
 * the response, which is rebuilt into taskModel and passed to the subclass's FreshView. Event 2141
 * shows a claimed reward and requests the list again, and event 2016 also triggers a new request.
 */
using System.Collections.Generic;
using System.IO;
using com.torlebex.xxjn.proto;
using ProtoBuf;
using UnityEngine;
using Object = System.Object;

namespace TaskUI
{
    public abstract class BaseTaskPanel : PanelUnit
    {
        public TaskModel taskModel;
        public override void OnEnable()
        {
            ReuqestTaskList(null);
        }

        public abstract void FreshView();
        public abstract void ReuqestTaskList(object arg);

        protected override void OnAddListener()
        {
            GameMain.Instance.evt.AddListener(2140, OnRequestTaskList);
            GameMain.Instance.evt.AddListener(2141, OnGetTaskReward);
            GameMain.Instance.evt.AddListener(2016,ReuqestTaskList);
        }

        protected override void OnRemoveListener()
        {
            GameMain.Instance.evt.RemoveListener(2140, OnRequestTaskList);
            GameMain.Instance.evt.RemoveListener(2141, OnGetTaskReward);
            GameMain.Instance.evt.RemoveListener(2016, ReuqestTaskList);
        }

        /// <summary>
        /// 收到任务
        /// </summary>
        /// <param name="arg"></param>
        public void OnRequestTaskList(object arg)
        {
            // The event payload is the raw protobuf bytes of a GetTaskListResponse.
            var buffer = (byte[]) arg;
            Stream tream = new MemoryStream(buffer);
            var _data = Serializer.Deserialize<GetTaskListResponse>(tream);
            // Finished units (num equal to max_num) are added first, then unfinished ones; a unit
            // with num above max_num matches neither loop and is dropped. Example: 3/3, 1/5, 5/5
            // becomes 3/3, 5/5, 1/5.
            taskModel = new TaskModel() {type = _data.type};
            taskModel.task = new List<taskVo>();
            //先将完成的任务添加进模型
            foreach (var variable in _data.unit)
            {
                if (variable.max_num == variable.num)
                {
                    taskModel.task.Add(new taskVo() {type = _data.type, taskUnit = variable});
                }
            }
            //在将未完成任务添加进去
            foreach (var variable in _data.unit)
            {
                if (variable.max_num > variable.num)
                {
                    taskModel.task.Add(new taskVo() {type = _data.type, taskUnit = variable});
                }
            }

            var scr = basePanel.scrollViews[0];
            FreshView();
            scr.Press(true);
        }

        public void OnGetTaskReward(object arg)
        {
            var _data = UnitySingleton<NetworkManager>.Instance.Parse<RecTaskResponse>(arg);
            Singleton<SceneMgr>.Instance.CreateCommandPanel(_data.reward);
            // Asking for the list again lets the claimed task's new state show.
            ReuqestTaskList(null);
        }
    }
}
