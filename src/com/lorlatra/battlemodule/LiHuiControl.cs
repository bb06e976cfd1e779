using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 主城立绘上的控制脚本；战斗里复用立绘时把它拿掉，立绘就只是展示。
    /// </summary>
    public class LiHuiControl : MonoBehaviour
    {
    }
}
