/*
 * Fills one daily-task row from the daily-task config; because itemType returns 1, the base class
 * also reads that pool when the reward is claimed. Unfinished tasks show the forward button, and
 * finished ones show the claim button.
 */
using com.torlebex.xxjn.proto;
using ProtoBuf;

namespace TaskUI
{
    public class DailyTaskItem : BaseTaskItem
    {
        public override int itemType
        {
            get { return 1; }
        }

        public override void ShowTaskView()
        {
            var cfg = StaticDataPool.configDailyTaskPool.GetCfgDailyTaskVo(_taskVo.taskUnit.id);
            taskName.text = cfg.name;
            taskReuqest.text = cfg.desc;
            taksProgress.value = (float) _taskVo.taskUnit.num/_taskVo.taskUnit.max_num;
            numNow.text = _taskVo.taskUnit.num + "/" + _taskVo.taskUnit.max_num;
            // Only one of the two buttons that InitModel hid is turned back on here.
            if (_taskVo.taskUnit.max_num > _taskVo.taskUnit.num)
            {
                forwardBtn.SetActive(true);
                taskBgOn.SetActive(false);
                taskBgOff.SetActive(true);
            }
            else
            {
                getBtn.SetActive(true);
                taskBgOn.SetActive(true);
                taskBgOff.SetActive(false);
            }
            if (!string.IsNullOrEmpty(cfg.reward))
            {
               var rewardList= GameTools.ParseReward(cfg.reward, int.MaxValue);
                WeekMonthCard.DoubleReward(rewardList);
                GameTools.ShowCommonReward(itemList, rewardList);
            }
            else
            {
                // With no configured reward, the row shows the ItemType.SaoDangJuan item, with its
                // count taken from daily_sweep_card in the VIP config for the role's current
                // vipLv.
                var vip = StaticDataPool.configVipPool.GetConfigVipVo(Singleton<RoleModel>.Instance.vipLv);
                var rewardList = new CommonReward();
                ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVoByType(ItemType.SaoDangJuan);
                rewardList.item.Add(new ItemDrop()
                {
                    type=0,
                    itemId =itemVo.id,
                    num =vip.daily_sweep_card
                });
                WeekMonthCard.DoubleReward(rewardList);
                GameTools.ShowCommonReward(itemList, rewardList);
            }
        }
    }
}
