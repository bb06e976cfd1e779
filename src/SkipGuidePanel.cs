/*
 * Checkbox panel that toggles skipping of the system guide. Start keeps the object across scene
 * loads, finds the background and check-mark sprites, and hides the mark. Each click on the
 * background flips isSelect, shows or hides the mark, and copies the flag to
 * systemGuideMgr.StartSkipGuide. Close removes the click handler and hides the panel.
 */
using UnityEngine;

/// <summary>
/// 跳过引导的面板
/// </summary>
public class SkipGuidePanel : MonoBehaviour
{
    private UISprite spriteBg;
    private UISprite spriteTarget;

    /// <summary>
    /// Starts unchecked, matching the mark that Start hides.
    /// </summary>
    private bool isSelect = false;

    void Start()
    {
        GameObjectExtension.DontDestroyOnLoad(this);
        this.spriteBg = transform.Find("Label/GameObject/SpriteBG").GetComponent<UISprite>();
        UIEventListener.Get(spriteBg.gameObject).onClick += OnClick;

        this.spriteTarget = transform.Find("Label/GameObject/SpriteTarget").GetComponent<UISprite>();
        this.spriteTarget.gameObject.SetActive(false);

    }

    private void OnClick(GameObject go)
    {
 
        isSelect = !isSelect;
        this.spriteTarget.gameObject.SetActive(isSelect);
        GameMain.Instance.systemGuideMgr.StartSkipGuide = isSelect;
    }

    //关闭
    public void Close()
    {
        UIEventListener.Get(spriteBg.gameObject).onClick -= OnClick;
        this.gameObject.SetActive(false);
    }
}
