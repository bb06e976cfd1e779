/*
 * Fills one mothership row with the ship looked up by dbId and handles its two clicks. Clicking
 * the row clears the selected state of every row in the owning HeroShipListPanel, records this row
 * and ShipModel.defaultShipDBid, then shows the ship info. Clicking changeBtn replaces the current
 * mothership in the persistent battle data with this one and refreshes the panel's list.
 */
namespace com.lorlatra.battlemodule
{
    using UnityEngine;

    public class ReadyFightScene_MotherShipGrid : MonoBehaviour
    {
        public long dbId;
        public Ship curShip;
        
        public GameObject changeBtn;
        public GameObject inBattle;
        public GameObject isSelectPic;
        public UITexture motherShipIcon;

        public UI2DSprite motherShipQualityIcon;

        public UILabel nameLab;
        public UILabel levelLab;
        public UILabel durableLab;
        public UISprite durableSlider;

        public ReadyFightScene_MotherShipSkillGrid[] skilsGrid;//母舰技能容器
        public HeroShipListPanel goHeroShipListPanel;
        // Use this for initialization

        void Start()
        {
            UIEventListener.Get(changeBtn).onClick += this.OnClickHander;
            UIEventListener.Get(gameObject).onClick += this.OnClickIcon;
            curShip = ShipMgr.Instance.GetByDBID(dbId);
            initView();
        }

        public void initView()
        {
            nameLab.text = curShip.vo.name + FixTool.GetArrStringToString(new string[] { " Lv.", curShip.level.ToString() });
            durableLab.text = FixTool.GetArrStringToString(new string[] { curShip.durable.ToString(), "/", curShip.vo.durable.ToString() });
            GameTools.ShowMotherShipPicIcon( motherShipIcon, curShip.shipId);
            GameTools.ShowMotherShipQQualityPicIcon(motherShipQualityIcon, curShip.shipId);
            // The durability bar fill is current over maximum: 30 of 120 gives 0.25, and the float
            // cast keeps it from being integer division.
            durableSlider.fillAmount = (float)curShip.durable / (int)curShip.vo.durable;
            // skilsGrid needs at least curMotherShipSkillNum entries; each slot receives the ship
            // dbId and its own index.
            for (int i = 0; i < SystemDataContant.curMotherShipSkillNum; i++)
            {
                skilsGrid[i].InitModel(new object[] { dbId, i });

            }
        }
        //点击整个列表项
        public void OnClickIcon(GameObject btn)
        {
            foreach (ReadyFightScene_MotherShipGrid temShip in goHeroShipListPanel.motherShips)
                temShip.setNotSelectState();
            //设置当前被选中的位置
            goHeroShipListPanel.curSelectShip = this;
            //先设置当前选中的母舰  再显示母舰信息
            ShipModel.Instance.defaultShipDBid = dbId;
            goHeroShipListPanel.ShowShipInfo();
            isSelectPic.SetActive(true);

        }

        public void OnClickHander(GameObject btn)
        {
            PersistentModel model = DataPool.shareFightData.persistentData;

            //如果原来已有母舰，则先删除
            if (model.modelData._curSelectMotherShip != long.MinValue)
            {
                model.ResetCurMotherShip();

            }
            //添加母舰
            model.SetCurMotherShip(dbId);

            goHeroShipListPanel.addShipList();
        }

        public void setNotSelectState()
        {
            changeBtn.SetActive(false);
            isSelectPic.SetActive(false);
        }
    }
}
