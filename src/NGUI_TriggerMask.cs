using UnityEngine;

/// <summary>
/// 挡住 NGUI 的输入(例如剧情面板盖在上面时)：Mask 关掉所有 UICamera，Cannel 再打开。
/// </summary>
public static class NGUI_TriggerMask
{
    public static void Mask()
    {
        foreach (UICamera cam in Object.FindObjectsOfType<UICamera>())
            cam.enabled = false;
    }

    public static void Cannel()
    {
        foreach (UICamera cam in Object.FindObjectsOfType<UICamera>())
            cam.enabled = true;
    }
}
