using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 选项弹出框UI
/// </summary>
public class optionPopWindow : PopWinowPanel
{
    public System.Action<GameObject> useBtnSignal;
    public System.Action<GameObject> cancelBtnSignal;

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="args"></param>
    public override void InitModel(params object[] args)
    {
    }

    /// <summary>
    /// 确定按钮事件
    /// </summary>
    /// <param name="useBtn"></param>
    public override void UseBtnClickHandler(GameObject useBtn)
    {
        // The handlers do nothing unless a caller assigns the signals.
        if (useBtnSignal != null)
            useBtnSignal(useBtn);

    }

    /// <summary>
    /// 取消按钮处理事情
    /// </summary>
    /// <param name="cancelBtn"></param>
    public override void CancelBtnClickHandler(GameObject cancelBtn)
    {
        if(cancelBtnSignal!=null)
        {
            cancelBtnSignal(cancelBtn);
        }
    }
}
