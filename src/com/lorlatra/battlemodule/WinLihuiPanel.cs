/*
 * An empty PanelUnit subclass that EndScene registers and closes by its panel id.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class WinLihuiPanel : PanelUnit
    {
    }
}
