/*
 * Tracks one cooldown in RealTime seconds as a start time and a total length. A start time of zero
 * means no cooldown is running, and Init or resetLastCdStartTimeEqualZero return to that state.
 */
using UnityEngine;

public class OnlineGiftModel : Singleton<OnlineGiftModel>
{
    public void Init()
    {
        isReserLastCDStartTime = true;
        cdTotalTime = 0;
        lastCDStartTime = 0;
    }
    public float cdTotalTime = 0;
    public float lastCDStartTime = 0;
    public bool isReserLastCDStartTime = true;
    public float firstLandStartTime = 0;
    public int endLandTimeSingle = 0;//第七日时间
    public OnlineGiftModel()
    {
        Init();
    }

    public void setLastCDStartTime()
    {
        // Restarts only when no cooldown is running or the last one has expired, so a call during
        // a cooldown keeps the original start.
        if (lastCDStartTime == 0 || ((RealTime.time - lastCDStartTime) >= cdTotalTime))
            lastCDStartTime = RealTime.time;
    }

    public void resetLastCdStartTimeEqualZero()
    {
        lastCDStartTime = 0;
    }

    public float cdLastCDStartTime
    {
        get
        {
            // Yields -1 when idle, otherwise the seconds left: a 60 s total started at 100, read
            // at 130, gives 30.
            if (lastCDStartTime == 0 || ((RealTime.time - lastCDStartTime) >= cdTotalTime))
                return -1;
            else
            {
                Debug.LogError(cdTotalTime + " " + RealTime.time + "  " + lastCDStartTime);
                return cdTotalTime - (RealTime.time - lastCDStartTime);
            }
        }
    }
}
