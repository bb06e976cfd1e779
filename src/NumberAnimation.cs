/*
 * Counts a UILabel's number from a start value to a final value over 1.5 seconds of frame time,
 * writing each step into the label. Play arms the animation, and Update advances it each frame by
 * linear interpolation. At the end the label shows the exact final value and takes the colour
 * saved by Play.
 */
using UnityEngine;

/// <summary>
/// 数字动画
/// </summary>
public class NumberAnimation : MonoBehaviour
{
    //文本数字
   public  UILabel ValueText;
   private float mNumUpdateTime = 0;  //FGNumAnim基础的运行时间
   private float mAnimTotalTime = 1.5f;
   private int mStartValue = 0;       //开始数字
   private int mFinalValue = 0;       //结束数字
   private int _CurrentValue;         //文本表示数字
   private bool mUpdating = false;    //更新状态
    private Color mColor;

    void Start()
    {
        ValueText = GetComponent<UILabel>();
    }
   

    // 开始动画
    public  void Play(int _StartValue, int _finalValue, Color oldColor)
    {
        // Equal values leave the animation idle and the label untouched.
        if (_StartValue == _finalValue)
            return;
        mStartValue = _StartValue;
        mFinalValue = _finalValue;
        mNumUpdateTime = 0.0f;
        mUpdating = true;
        mColor = oldColor;
    }
    public  void Play(int _StartValue, int _finalValue)
    {
        if (_StartValue == _finalValue)
            return;
        mStartValue = _StartValue;
        mFinalValue = _finalValue;
        mNumUpdateTime = 0.0f;
        mUpdating = true;
        // The two-argument form keeps the label's current colour and reapplies it at the end.
        mColor = ValueText.color;
    }
    
    //计算到达时文本表示数字
    int CurrentValue
    {
        get { return _CurrentValue; }
        set
        {
            _CurrentValue = value;
            ValueText.text = _CurrentValue + "";
        }
    }

    void Update()
    {
        if (mUpdating)
        {
            mNumUpdateTime += Time.deltaTime;
            // Ending on mFinalValue directly means no truncated in-between value is left on
            // screen.
            if (mNumUpdateTime >= mAnimTotalTime)
            {
                CurrentValue = mFinalValue;
                ValueText.color = mColor;
                mUpdating = false;
            }
            else
            {
                CurrentValue = t_GetLocomotorValue(mStartValue, mFinalValue, mNumUpdateTime / mAnimTotalTime);
            }
        }
    }

    //取得某数到另某数的各种状态下的值（根据ratio取得起始值到结束值的比例处的值）
    int t_GetLocomotorValue(int p_StartValue, int p_EndValue, float p_Ratio)
    {
        int diffValue;

        if (p_Ratio <= 0)
        {
            diffValue = p_StartValue;
        }
        else if (p_Ratio >= 1)
        {
            diffValue = p_EndValue;
        }
        else
        {
            // The cast truncates toward zero: from 0 to 1000, ratio 0.5 (0.75 s) gives 500 and
            // ratio 0.3333 gives 333.
            diffValue = (int)(p_StartValue + (p_EndValue - p_StartValue) * p_Ratio);
        }
        return diffValue;
    }
}
