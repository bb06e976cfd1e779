/*
 * A confirmation panel whose use and cancel buttons, found by child path, both simply close it.
 */
using UnityEngine;

public class MilitaryTipsPanel : MonoBehaviour {
    void Awake()
    {

        GameTools.RegisterBtn(transform, "Sprite/querenB/btnUse", OnBtnUse);
        GameTools.RegisterBtn(transform, "Sprite/quxiaoB/btnCancel", OnBtnCancel);
        
        
    }
    public void OnBtnCancel()
    {
        GameTools.ClosePanelID(PANEL_ID.MilitaryTipsPanel);
    }
    /// <summary>
    /// Use does nothing beyond closing the panel.
    /// </summary>
    public void OnBtnUse()
    {
        GameTools.ClosePanelID(PANEL_ID.MilitaryTipsPanel);
    }
}
