/*
 * Countdown label driven by Update. SetStartTime or SetIntervalTime turns its input into a
 * deadline on Time.time, and Update formats the seconds left each frame. At zero the callback
 * fires once and the component disables itself; with reset set, the callback runs every frame
 * while the time left is not positive.
 */
using UnityEngine;

public class TimeWarch : MonoBehaviour
{
    //文本对象
    public UILabel txt_time;
	private bool isStart = false;
	private bool needShowDay = false;// 是否需要天,时,分,秒
	private string leftAddString = "";
	private string rightAddString = "";
	private bool isResetData = false;            //判断计时器计时完毕后是否重新计时

	/// <summary>
	/// Deadline measured in Time.time seconds.
	/// </summary>
	private float cd;
	private System.Action callBack;

    void Update()
    {
		if (!isStart)
			return;

		// Whole seconds left, truncated; e.g. 3725 gives hour 1, minute 2, second 5, shown as
		// 01:02:05.
		int cdi =(int)(cd - Time.time);

		int sech = cdi % 3600 % 60;
		int minutef = cdi % 3600 / 60;
		int hour = 0;
		int day = 0;
		// Day mode wraps hours at 24 and drops seconds; e.g. 90061 gives day 1, hour 1, minute 1.
		if(needShowDay)
		{
			day = (int)(cdi / (3600 * 24));
			hour = cdi % (3600 * 24) / 3600;
		}
		else
			hour = cdi / 3600;

		string secS = ":";
		if (sech < 10)	secS = ":0";

		string minsS = ":";
		if (minutef < 10)	minsS = ":0";

		string hourS = "";
		if (hour < 10)	hourS = "0";

		string timeString;
		if(needShowDay)
		{
			if(day > 0)
				timeString = GameTools.GetErrCodeText(8125, new string[]{day.ToString(), hour.ToString(), minutef.ToString()});
			else
			{
				if(hour > 0)
					timeString = GameTools.GetErrCodeText(8123, new string[]{hour.ToString(), minutef.ToString()});
				else
					timeString = GameTools.GetErrCodeText(8124, new string[]{minutef.ToString()});
			}
		}
		else
		{
			timeString = hourS + hour + minsS + minutef + secS + sech;
		}

		txt_time.GetComponent<UILabel>().text = leftAddString + timeString + rightAddString;

		if(cdi <= 0){
			if(isResetData) {
				if(callBack != null){
					callBack();
				}
			} else {
				if(callBack != null){
					callBack();
					callBack = null;
				}
				this.enabled = false;
				isStart = false;
			}
		}
    }
    //设置开始时间
    public void SetStartTime(int p_time, System.Action callBack = null, string lStr = "", string rStr = "", bool isShowSecond = false, bool isReset = false)
    {   
        this.enabled = true;
        this.callBack = callBack;
        leftAddString = lStr;
        rightAddString = rStr;
        // p_time is a server timestamp; its distance from the current server time is added to
        // Time.time.
        cd = p_time - Singleton<DataPool>.Instance.GetServerTime() + Time.time;
        isStart = true;
        needShowDay = isShowSecond;
		isResetData = isReset;

		Debug.Log("p_time -- " + p_time +"  GetServerTime:" +Singleton<DataPool>.Instance.GetServerTime()+ "  cd:"+cd);
    }
    /// <summary>
    /// Here p_time is a duration in seconds, and a null callBack keeps the previous callback.
    /// </summary>
    public void SetIntervalTime(int p_time , System.Action callBack = null ,  string lStr = "" , string rStr = "" , bool isShowSecond = false , bool isReset = false)
	{   
		this.enabled = true;
		if(callBack != null){
			this.callBack = null;
			this.callBack = callBack;
		}
		leftAddString = lStr;
		rightAddString = rStr;
		cd = p_time + Time.time;
		isStart = true;
		needShowDay = isShowSecond;
		isResetData = isReset;
	}

    /// <summary>
    /// Only pauses display and callbacks; the deadline stays fixed on Time.time.
    /// </summary>
    public void stop()
    {
        this.isStart = false;
    }
}
