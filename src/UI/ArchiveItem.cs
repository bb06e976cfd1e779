/*
 * Fills one achievement row with the name and description from the task config, progress as
 * num/max_num, and the reward list. The claim button is always visible, but its SetButtonAtate is
 * set true only once num reaches max_num, and the forward button stays hidden.
 */
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace TaskUI
{
    public class ArchiveItem : BaseTaskItem
    {
        public override void ShowTaskView()
        {
            var cfg = StaticDataPool.configTaskPool.GetCfgTaskVo(_taskVo.taskUnit.id);
            taskName.text = cfg.name;
            taskReuqest.text = cfg.desc;
            // Example: num 3 and max_num 10 give a slider value of 0.3 and the label "3/10", and
            // the branch below treats the row as unfinished.
            taksProgress.value = (float) _taskVo.taskUnit.num/_taskVo.taskUnit.max_num;
            numNow.text = _taskVo.taskUnit.num + "/" + _taskVo.taskUnit.max_num;
           getBtn.SetActive(true);
           forwardBtn.SetActive(false);
            if (_taskVo.taskUnit.max_num > _taskVo.taskUnit.num)
            {

                getBtn.GetComponent<SetButtonAtate>().SetState(false);
                taskBgOn.SetActive(false);
                taskBgOff.SetActive(true);
            }
            else
            {
                getBtn.GetComponent<SetButtonAtate>().SetState(true);
                taskBgOn.SetActive(true);
                taskBgOff.SetActive(false);

            }
            if (!string.IsNullOrEmpty(cfg.reward))
            {
               var rewardList= GameTools.ParseReward(cfg.reward, int.MaxValue);
                WeekMonthCard.DoubleReward(rewardList);
                GameTools.ShowCommonReward(itemList, rewardList);
            }
        }
    }
}
