/*
 * Starts the timeWarch countdown from nLeftSecs with text chosen by the current boss activity
 * phase; unknown phases leave the timer alone.
 */
using UnityEngine;

public class BossTimePanel : MonoBehaviour
{
    public TimeWarch timeWarch;


	public void SetShowTime()
	{
		switch (Singleton<ActivityModel>.Instance.curType)
		{
		case ActivityModel.BossActivityType.BossBattle:
            // In battle, once nKillPoint reaches client constant 86, text 4021 goes in the last
            // argument instead of the third.
            if (Singleton<DataPool>.Instance.armyMgr.nKillPoint >= GameTools.GetConstForClientValue(86))
            {
                timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, "", GameTools.GetErrCodeText(4021));
            }
            else
            {
                timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, GameTools.GetErrCodeText(1061), "");                
            }
			break;
		case ActivityModel.BossActivityType.BossPrepare:
            timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, GameTools.GetErrCodeText(1062), "");
			break;
		case ActivityModel.BossActivityType.BossRetention:
            timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, GameTools.GetErrCodeText(1063), "");
			break;
		default:
			break;
		}
		
	}

    /// <summary>
    /// Only the battle phase starts a timer here; SetCloseTimeForPick stops it.
    /// </summary>
    public void SetShowTimeForPick() {
        ActivityModel.BossActivityType curActivity = Singleton<ActivityModel>.Instance.curType;
        switch (curActivity)
        {
            case ActivityModel.BossActivityType.BossBattle:
                timeWarch.SetIntervalTime(Singleton<ActivityModel>.Instance.nLeftSecs, null, "", GameTools.GetErrCodeText(4021));
                break;
            default:
                break;
        }
    }

    public void SetCloseTimeForPick() {
        timeWarch.stop();
    }
}
