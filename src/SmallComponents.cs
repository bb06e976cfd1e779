/*
 * Small UI helpers. The first is a frame-by-frame sprite animation that switches itself off and
 * fires a callback once time passes the last frame. The others re-sort a grid, replay tweens on
 * enable, give an audio-kind enum and a flags marker attribute, and fill one material cell of a
 * compose view.
 */
using System;
using UnityEngine;

/// <summary>
/// 序列帧动画：按 framesPerSecond 依次把 UISprite 换成 namePrefix + 帧号(从 1 数)，播完一遍回调 animationEnd。
/// </summary>
public class mUISpriteAnimation : MonoBehaviour
{
    public string namePrefix = "";
    public int frameCount = 1;
    public int framesPerSecond = 30;
    public Action<GameObject> animationEnd;
    private float time;

    void OnEnable()
    {
        time = 0;
    }

    void Update()
    {
        time += Time.deltaTime;
        // The frame index comes from elapsed time. Example with 30 fps and frameCount 10: at 0.1 s
        // frame is 3, so the sprite is namePrefix + 4, and the animation ends once time reaches
        // 0.333 s.
        int frame = (int)(time * framesPerSecond);
        if (frame < frameCount)
        {
            UISprite sprite = GetComponent<UISprite>();
            if (sprite != null)
                sprite.spriteName = namePrefix + (frame + 1);
            return;
        }
        // Disabling stops Update, and OnEnable resets time, so enabling the component again
        // replays from the first frame.
        enabled = false;
        if (animationEnd != null)
            animationEnd(gameObject);
    }
}

/// <summary>
/// 页签显示/隐藏后重新排列网格，隐藏的页签不留空位。
/// </summary>
public class ActivateSort : MonoBehaviour
{
    public void RefreshSort()
    {
        UIGrid grid = GetComponent<UIGrid>();
        grid.hideInactive = true;
        grid.Reposition();
    }
}

/// <summary>
/// 特效上的补间动画每次显示都从头播。
/// </summary>
public class CFX_TweenReuse : MonoBehaviour
{
    void OnEnable()
    {
        // Passing true also gets the tweeners on inactive children.
        foreach (UITweener tween in GetComponentsInChildren<UITweener>(true))
            tween.PlayForward();
    }
}

/// <summary>
/// 特效声音的种类。
/// </summary>
public class AudioSourceRes
{
    public enum MyAudioType { Music, Sound }
}

/// <summary>
/// 标在可多选的枚举字段上(编辑器按位标志显示)。
/// </summary>
public class EnumFlagsAttribute : PropertyAttribute
{
}

/// <summary>
/// 合成界面里一个材料：母舰装备图标和需要的数量。参数 { ComEquipItem, 位置 }。
/// </summary>
public class ShipIconItemGrid : MonoBehaviour
{
    public UI2DSprite icon;
    public UILabel numLabel;

    public void InitModel(object[] parm)
    {
        CfgShipEquipVo.ComEquipItem item = (CfgShipEquipVo.ComEquipItem)parm[0];
        GameTools.ShowShipEquipIcon(icon, item.id);
        numLabel.text = "x" + item.num;
    }
}
