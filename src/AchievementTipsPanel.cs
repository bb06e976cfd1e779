/*
 * Shows an achievement notice built from the task config entry for the given type, and destroys
 * itself through a TimeLine event scheduled waitTime after Start runs.
 */
using System;
using UnityEngine;
using com;

using Core;
public class AchievementTipsPanel : MonoBehaviour
{
    public float waitTime;
    public UILabel txtDesc;
    public GameObject bjSprit;
    public UI2DSprite labelBJ;
    // Use this for initialization
    void Start()
    {
        // waitTime is read only here, so it has to be set before Start runs; changing it later
        // does not move the scheduled destroy.
        TimeLine.GetInstance().AddTimeEvent(DestroyPanel, waitTime);
    }

    public void Create(int AchievementType, float time = 0)
    {
        CfgTaskVo cfgTask = StaticDataPool.configTaskPool.GetCfgTaskVo(AchievementType);
        txtDesc.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2136), new string[] { cfgTask.name });
    }
    /// <summary>
    /// 主动销毁
    /// </summary>
    public void DestroyPanel(System.Object obj)
    {
        UnityEngine.Object.Destroy(gameObject);
    }
}
