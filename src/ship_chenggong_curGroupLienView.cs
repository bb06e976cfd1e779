/*
 * Fills a result view for the equipment id chosen in ShipModel: a mount texture sized to its own
 * pixels, the equipment itself, and one icon per component.
 */
using UnityEngine;
public class ship_chenggong_curGroupLienView : MonoBehaviour
{
    public ShipEquipItemGrid curShipEquip;
    public ShipIconItemGrid[] groupIcon;
    public UITexture[] liHuiTexture;

    private int heChengId = 0;
    private void Start()
    {
		heChengId = Singleton<ShipModel>.Instance.curChoseHeChengEquipId;
        liHuiTexture[0].mainTexture = HotResources.Load("Mount/" + (Singleton<ShipModel>.Instance.shipMountModel.id + 300) + "_skin0_middel") as Texture2D;
        liHuiTexture[0].width = liHuiTexture[0].mainTexture.width;
        liHuiTexture[0].height = liHuiTexture[0].mainTexture.height;
        curShipEquip.InitModel(new object[] { heChengId });
        for (int i = 0; i < groupIcon.Length; i++)
        {
            groupIcon[i].gameObject.SetActive(true);
            object[] parm = new object[2];
            // Icon i gets component i of the equipment's comEquips plus its own index, so
            // comEquips must cover every icon.
            parm[0] = StaticDataPool.configShipEquipPool._datapool[heChengId].comEquips[i];
            parm[1] = i;
            groupIcon[i].InitModel(parm);
        }
      
    }
}
