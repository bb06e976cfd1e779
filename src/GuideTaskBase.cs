/// <summary>
/// 任务
/// </summary>
public abstract class GuideTaskBase
{
    /// <summary>
    /// id
    /// </summary>
    public int mTaskId { get; set; }

    /// <summary>
    /// 任务是否完成
    /// </summary>
    protected bool isFinish = false;

    /// <summary>
    /// 明细
    /// </summary>
    public CfgNewBattleGuideVo vo
    {
        get
        {
            // Looked up on every access by matching index to mTaskId; this is null if no row
            // matches.
            return StaticDataPool.configNewBattleGuidePool._datapool.Find(t => t.index == mTaskId);
        }
    }

    /// <summary>
    /// 进入任务
    /// </summary>
    public abstract void EnterTask();

    /// <summary>
    /// 退出任务
    /// </summary>
    public abstract void ExcuseTask();

    /// <summary>
    /// 任务是否完成？
    /// </summary>
    /// <returns></returns>
    public bool IsFinish()
    {
        return isFinish;
    }

    /// <summary>
    /// 清除任务
    /// </summary>
    public virtual void ClearTask()
    {
        // Marks the task done without broadcasting taskFinished.
        isFinish = true;
    }

    /// <summary>
    /// 完成任务
    /// </summary>
    public virtual void FinishTask()
    {
        // Guards against a second broadcast when finish is triggered twice.
        if (isFinish) { return; }
        isFinish = true;

        Messenger.Broadcast<GuideTaskBase>(NotiConst.taskFinished, this);
    }


}
