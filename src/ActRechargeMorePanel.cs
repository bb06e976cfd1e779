/*
 * Shows one recharge tier: its reward, its diamond cost, a progress slider and a claim button that
 * is enabled only once progress reaches the cost. SetStartTime fills the date range and the
 * description from activity row 10, and loads the tier's cost and outcome strings. UpdatePanel
 * then parses the outcome into rewards and the cost into the slider's maximum, so SetStartTime
 * must run before UpdatePanel.
 */
using Core;
using com.torlebex.xxjn.proto;
using System;
using UnityEngine;

/// <summary>
/// 充值活动
/// </summary>
public class ActRechargeMorePanel : MonoBehaviour
{
    public UIButton btnRecharge;
    public UIButton btnGain;
    public UILabel labDiamondNum;

    public UILabel labStartTime;
    
    /// <summary>
    /// 材料格子
    /// </summary>
    public UIGrid grid;

    /// <summary>
    /// Cost is kept as text from the config. UpdatePanel parses it with Int32.Parse, so it must
    /// hold an integer string by then.
    /// </summary>
    private string m_Cost = string.Empty;
    private string m_OutCome = string.Empty;

    /// <summary>
    /// 进度滚动条
    /// </summary>
    public UISlider slider;

    /// <summary>
    /// 进度条文本
    /// </summary>
    public UILabel labProgress;

    public UILabel desc;

    /// <summary>
    /// 更新界面
    /// </summary>
    /// <param name="num"></param>
    public void UpdatePanel(int num)
    {
        // The reward grid is filled only when an outcome string has been loaded.
        if (!string.IsNullOrEmpty(m_OutCome))
        {
            CommonReward reward = GameTools.ParseReward(m_OutCome, Int32.MaxValue);
            GameTools.ShowCommonReward(grid, reward);
        }
        labDiamondNum.text = m_Cost;//无奈需要两个文本
        string progressText = num.ToString() + "/" + m_Cost;
        labProgress.text = progressText;
        // Example: num 120 with cost "100" gives "120/100", a ratio of 1.2, a full slider and an
        // enabled claim button. num 40 gives 0.4 and a greyed, disabled button.
        setSliderValue(num, Int32.Parse(m_Cost));
    }
    private void setSliderValue(int curNum, int MaxNum)
    {
        float value = (float)curNum / (float)MaxNum;
        if (value >= 1f)
        {
            slider.value = 1;
            // This is the only branch that turns btnGain back on. It switches the component's
            // enabled flag, not isEnabled.
            btnGain.defaultColor = Color.white;
            btnGain.SetState(UIButtonColor.State.Normal, true);
            btnGain.enabled = true;
        }
        else if (value <= 0f)
        {
            slider.value = 0f;
            btnGain.defaultColor = Color.grey;
            btnGain.SetState(UIButtonColor.State.Disabled, true);
            btnGain.enabled = false;
        }
        else
        {
            slider.value = value;
            btnGain.defaultColor = Color.grey;
            btnGain.SetState(UIButtonColor.State.Disabled, true);
            btnGain.enabled = false;
        }
    }
    /// <summary>
    /// 充值按钮 
    /// </summary>
    public void OnRechargeBtn()
    { 
        GameTools.Open_SubPanel(PANEL_ID.MainScene_MallPanel,
                PANEL_ID.MainScene_VIPPanel); 
    }

    public void SetStartTime(int startTime,int endAt)
    {
        MyDateTime t = new MyDateTime(startTime);
        MyDateTime t2 = new MyDateTime(endAt);
        // Dates print as Year.Month.Day-Year.Month.Day without zero padding, inside NGUI colour
        // markup.
        string startText = "[00ff2a]" + t.time.Year + "." + t.time.Month + "." + t.time.Day + "-" + t2.time.Year + "." + t2.time.Month + "." + t2.time.Day + "[-]";
        labStartTime.text = startText;

        StaticActivityVo staticActivityVo = StaticDataPool.staticActivityPool.GetStaticDataVo(10);
        desc.text = staticActivityVo.desc;
        // The tier's cost and reward that UpdatePanel shows come from row 1 of cfg_act_recharge_more.
        StaticActRechargeGiftVo vo = StaticDataPool.staticActRechargeMorePool.GetStaticDataVo(1);
        m_Cost = vo.cost;
        m_OutCome = vo.outcome;
    }
}
