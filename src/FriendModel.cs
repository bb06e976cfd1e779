/*
 * Rate-limits friend actions by RealTime.time: one-key apply once per cdOneKeyApplyTime seconds
 * (300 by default) and the recommended-friend list once per 3 seconds. A true read of either check
 * records the time, so an immediate second read returns false; read each check once per attempt. A
 * separate timestamp, set by setLastCDOneKeyApply, drives the countdown. Init resets the two check
 * timestamps but not the countdown.
 */
using UnityEngine;

/// <summary>
/// 好友界面的数据模型
/// </summary>
public class FriendModel : Singleton<FriendModel> {

    /// <summary>
    /// 一键通过检查
    /// </summary>
    public bool isOneKeyPass = false;
    /// <summary>
    /// 一键申请检查
    /// </summary>
    public bool isOneKeyApply = false;

    /// <summary>
    /// 是否可以一键添加
    /// </summary>
    public bool isCanOneKeyApply {
        get {
            bool isCan = false;
            // Zero means never used. For example, last use at 100 and now 250 gives 150 < 300, so
            // the result is false.
            if (lastOneKeyApplyTime == 0||RealTime.time - lastOneKeyApplyTime >= cdOneKeyApplyTime) {
                isCan = true;
                lastOneKeyApplyTime = RealTime.time;
            }
           
            return isCan;
        }
    }
    private float lastOneKeyApplyTime = 0f;
    
    /// <summary>
    /// 一键添加Cd
    /// </summary>
    public float cdOneKeyApplyTime = 300;
    /// <summary>
    /// 实际的一键添加Cd
    /// </summary>
    private float lastCDOneKeyApplyTime = 0f;

    /// <summary>
    /// 要设置他什么时候的时间
    /// </summary>
    public void setLastCDOneKeyApply() {
        // Restarts only after the previous countdown has expired, so calls while one is running do
        // not extend it.
        if (lastCDOneKeyApplyTime == 0 || RealTime.time - lastCDOneKeyApplyTime >= cdOneKeyApplyTime)
            lastCDOneKeyApplyTime = RealTime.time;
    }

    /// <summary>
    /// 推荐好友的倒计时
    /// -1表示没有执行倒计时
    /// </summary>
    public float cdLastOneKeyApplyTime {
        get {
            // For example, set at 100 and read at 160 gives 300 - 60 = 240 seconds left, and -1
            // once 300 have passed.
            if (lastCDOneKeyApplyTime == 0 || RealTime.time - lastCDOneKeyApplyTime >= cdOneKeyApplyTime) {
                return -1;
            } else return cdOneKeyApplyTime - (RealTime.time - lastCDOneKeyApplyTime);
        }
    }


    /// <summary>
    /// 是否可以获取推荐好友列表
    /// </summary>
    private float lastGetAddFriendListTime = 0;
    public bool isCanGetAddFriendList {
        get {
            bool isCan = false;
            if (lastGetAddFriendListTime == 0 || RealTime.time - lastGetAddFriendListTime >= 3) {
                isCan = true;
                lastGetAddFriendListTime = RealTime.time;
            }

            return isCan;
        }
    }

    public void Init() {
        lastOneKeyApplyTime = 0f;
        lastGetAddFriendListTime = 0f;
    }
}
