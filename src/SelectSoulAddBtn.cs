/*
 * Makes a grid tile selectable, and InitData must run before any click. A click moves the shared
 * selection sprite under the tile's parent at the tile's position and writes the tile's DbId into
 * the panel's selectSoulDbId.
 */
using UnityEngine;

public class SelectSoulAddBtn : MonoBehaviour
{
    private GameObject selectSpriteItem;
    private ChangeGirlPanel parentChangeGirlPanel;
    private long soulDbId;
    void Awake()
    {
        UIEventListener.Get(this.gameObject).onClick += BtnSelectItem;
    }

    public void InitData(GameObject selectItem, ChangeGirlPanel parent, long dbid)
    {
        selectSpriteItem = selectItem;
        parentChangeGirlPanel = parent;
        soulDbId = dbid;
    }

    private void BtnSelectItem(GameObject go)
    {
        selectSpriteItem.transform.SetParent(this.transform.parent);
        selectSpriteItem.transform.localPosition = this.transform.localPosition;
        parentChangeGirlPanel.selectSoulDbId = soulDbId;
    }

}
