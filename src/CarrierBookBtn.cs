/*
 * Shows one entry of the carrier catalogue. On enable it tints the ship art and background white
 * if ShipMgr has the ship for shipId, or black with goIsHavenTips shown if not. A click passes
 * index to CarrierIllustrated.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.torlebex.xxjn.utils;
using LanguageHeXValue;

public class CarrierBookBtn : MonoBehaviour
{
    public int index = -1;
    public int shipId = -1;
    public GameObject goIsHavenTips;
    public UITexture spr2DShip;
    public UI2DSprite sprShipBg;
    public CarrierIllustrated carrierIllustrated;

    private void OnEnable()
    {
        UIEventListener.Get(this.gameObject).onClick = BtnOnClick;
        // Both fields must be set in the scene. While either is -1 the click is still wired but no
        // tint is applied.
        if (index == -1 || shipId == -1)
        {
            Debug.LogError("-- silent -- ship index or shipId is error ???");
            return;
        }

        var ship = Singleton<ShipMgr>.Instance.GetByShipId(shipId);
        if (ship != null)
        {
            goIsHavenTips.SetActive(false);
            spr2DShip.color = Color.white;
            sprShipBg.color = Color.white;
        }
        else
        {
            goIsHavenTips.SetActive(true);
            spr2DShip.color = Color.black;
            sprShipBg.color = Color.black;
        }
    }

    private void BtnOnClick(GameObject go)
    {
        carrierIllustrated.CarrierBookBtnOnClickCallBack(index);
    }
}
