/*
 * Holds login-reward activity state on a singleton; Init resets the day count and state to -1 and
 * starts an empty list of received reward ids.
 */
using System.Collections.Generic;

public class ActivityGameModel : Singleton<ActivityGameModel>
{
    public int loginDaysLoginReward;
    public int stateLoginReward;
    public List<int> listReceivedIdLoginReward;

    public void Init()
    {
        this.InitDataLoginReward();
    }

    public void Release()
    {

    }

    public void InitDataLoginReward()
    {
        this.loginDaysLoginReward = -1;
        this.stateLoginReward = -1;
        this.listReceivedIdLoginReward = new List<int>();
    }
}
