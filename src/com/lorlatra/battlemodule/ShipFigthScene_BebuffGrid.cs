/*
 * Shows one equipment buff icon for one side's mother ship in the ship fight scene. InitModel
 * takes an object[] of SideType and ShipEquipBuffType, plus an optional int emcId and level. It
 * fills the view, then registers the grid with the ShipFightScene_BebuffGrid_Model singleton. A
 * click hands the grid to that model's RefreshShipBuffDes, and ShowOrHideDes toggles the
 * description panel.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// the figth scene bebuff component class;
    /// </summary>
    public class ShipFigthScene_BebuffGrid : DragItemPanel
    {
        public SideType sideType;
        public ShipEquipBuffType shipEquipBuffType;
        public int emcId = 0;

        public int level;
        public UI2DSprite icon;
        public UILabel strength;

        public GameObject desPanel;
        public UILabel desLabel;

        public override void InitModel(object curargs)
        {
            var args = (object[])curargs;
            sideType = (SideType)args[0];
            shipEquipBuffType = (ShipEquipBuffType)args[1];

            // emcId and level keep their defaults of 0 when the array is shorter.
            if (args.Length > 2)
                emcId = (int)args[2];

            if (args.Length > 3)
                level = (int)args[3];

            InitView();

            Singleton<ShipFightScene_BebuffGrid_Model>.Instance.AddShipBebuff(this);
        }

        public void InitView()
        {
            desPanel.SetActive(false);
            // Plain assignment replaces any earlier click handler, so a repeated InitView does not
            // stack handlers.
            UIEventListener.Get(this.gameObject).onClick = OnBtnClock;

            // Blue reads the left mother ship; every other side reads the right one.
            MotherShipData leftOrRightMotherData = (sideType == SideType.Blue) ? DataPool.shareFightData.leftMotherShip : DataPool.shareFightData.rightMotherShip;


            List<MotherShipData.ShipEquipData.ECMInfo> ecmInfos = null;
            if (leftOrRightMotherData.EcmInfos.TryGetValue(shipEquipBuffType, out ecmInfos))
            {
                GameTools.ShowMoterShipEquipBuffIcon(icon, shipEquipBuffType);
                int tmp = 0;
                // Sums the strength of every ECM entry for this type, so strengths 2 and 3 show
                // Lv5.
                ecmInfos.ForEach(t => tmp += t.strength);
                strength.text = "Lv" + tmp;

                // With a nonzero emcId the description comes from the ship buff config, and the
                // summed Lv text is replaced by error-code text 501 formatted with level.
                if (emcId != 0)
                {
                    cfg_ship_buff buffVo = StaticDataPool.configShipBuffPool._datapool[emcId];
                    if (buffVo != null)
                    {
                        desLabel.text = buffVo.des;
                    }
                    strength.text = GameTools.GetErrCodeText(501, level.ToString());
                }
            }
            else if (shipEquipBuffType >= ShipEquipBuffType.ALTER_ENERGY && shipEquipBuffType <= ShipEquipBuffType.ALTER_HP)
            {
                // Types in the enum range ALTER_ENERGY to ALTER_HP without ECM data still get an
                // icon, labelled with the passed level.
                GameTools.ShowMoterShipEquipBuffIcon(icon, shipEquipBuffType);
                strength.text = "Lv" + level;

                if (emcId != 0)
                {
                    cfg_ship_buff buffVo = StaticDataPool.configShipBuffPool._datapool[emcId];
                    if (buffVo != null)
                    {
                        desLabel.text = buffVo.des;
                    }
                    strength.text = GameTools.GetErrCodeText(501, level.ToString());
                }
            }
            else
            {
                Debug.Log("this? ");
            }
        }

        void OnBtnClock(GameObject go)
        {
            Singleton<ShipFightScene_BebuffGrid_Model>.Instance.RefreshShipBuffDes(this);
        }

        /// <summary>
        /// 显隐描述面板
        /// </summary>
        /// <param name="flagState"></param>
        public void ShowOrHideDes(bool flagState)
        {
            if (desPanel)
                desPanel.SetActive(flagState);
        }
    }
}
