/*
 * Shows one equipment entry in a replace list for a hero and sends the request to put it on.
 * InitModel reads the hero, the equipment cell and the operation type from an object array, then
 * fills the view. Click checks the level requirement against the hero's level again before sending
 * DressEquipPacket with the equipment and hero database ids. The config item's value1 acts as the
 * required level for both the lock icon and the click check.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class EquipReplaceItem : DragItemPanel
{
    public HeroDetailModel heroModel;

	public GameObject replaceView;
    private EquipInfoView.EquipOperateType equipOperate = EquipInfoView.EquipOperateType.EquipInstall;


    public EquipCellModel cellModel;

    public GameObject installBtn;

    public UILabel nameLab, numLabel, levelLab, proLab, userLab, equipLevelLab, btnLab;

    public GameObject lockIcon;

    public BoxItemGrid equipGrid;

    private void Start()
    {
        UIEventListener.Get(installBtn).onClick += Click;
    }

    public override void InitModel(object curargs)
    {
        object[] curarg = curargs as object[];
        heroModel = (HeroDetailModel)curarg[0];
        cellModel = (EquipCellModel)curarg[1];
		equipOperate = (EquipInfoView.EquipOperateType) curarg[2]; 
        InitView();
    }

    public void InitView()
    {
        var curItemVo = StaticDataPool.configItemPool.GetConfigItemVo(cellModel.item.itemId);


        GameTools.showEquipName(nameLab, cellModel.item.itemId);
        // Shows the number of copies held in the cell model, prefixed by x.
        numLabel.text = FixTool.GetArrStringToString("x", cellModel.model.Count.ToString());
        equipLevelLab.text = curItemVo.value1.ToString();
        // At level 0 the label is left empty rather than showing lv.0.
        levelLab.text = cellModel.item.level > 0 ? FixTool.GetArrStringToString("lv.", cellModel.item.level.ToString()) : "";
        // 锁
        lockIcon.SetActive(heroModel.soul.level < curItemVo.value1);

        // Each stat with a positive base value adds one formatted line. With level above 0 the
        // shown value is base plus level times per-level growth, so hp 100, hp_up_lv 10 and level
        // 3 give 130.
        string str = "";
      
        if (curItemVo.hp > 0)
        {
            if (cellModel.item.level > 0)
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), ((curItemVo.hp + cellModel.item.level * curItemVo.hp_up_lv)).ToString(), "");
            else
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2078), curItemVo.hp.ToString(), "");

        }
        if (curItemVo.atk > 0)
        {
            if (cellModel.item.level > 0)
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), ((curItemVo.atk + cellModel.item.level * curItemVo.atk_up_lv)).ToString(), "");
            else
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2079), curItemVo.atk.ToString(), "");
        }
        if (curItemVo.def > 0)
        {
            if (cellModel.item.level > 0)
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), ((curItemVo.def + cellModel.item.level * curItemVo.def_up_lv)).ToString(), "");
            else
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2080), curItemVo.def.ToString(), "");
        }
        if (curItemVo.light_resist > 0)
        {
            if (cellModel.item.level > 0)
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), ((curItemVo.light_resist + cellModel.item.level * curItemVo.light_resist_up_lv)).ToString(), "");
            else
                str += GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2081), curItemVo.light_resist.ToString(), "");
        }
        proLab.text = str;

        // A non-zero ownerId means some hero already wears the item, so the wearer's name is
        // looked up through herosDic and the button is tinted green.
        if (cellModel.item.ownerId != 0)
        {
            userLab.gameObject.SetActive(true);
            var curcacheSoul = Singleton<DataPool>.Instance.herosDic[cellModel.item.ownerId];
            var curc = StaticDataPool.configHeroPool.GetConfigHeroVo(curcacheSoul.soulId);
            userLab.text = curc.name;
            btnLab.text = GameTools.GetErrCodeText(2084);
            // The sprite colour and all three button state colours are set together, so hover and
            // press keep the same tint instead of tweening back.
            installBtn.GetComponent<UISprite>().color = Color.green;
            installBtn.GetComponent<UIButton>().defaultColor = Color.green;
            installBtn.GetComponent<UIButton>().hover = Color.green;
            installBtn.GetComponent<UIButton>().pressed = Color.green;
        }
        else
        {
            userLab.gameObject.SetActive(false);
            btnLab.text = GameTools.GetErrCodeText(2083);
            installBtn.GetComponent<UISprite>().color = Color.white;
            installBtn.GetComponent<UIButton>().defaultColor = Color.white;
            installBtn.GetComponent<UIButton>().hover = Color.white;
            installBtn.GetComponent<UIButton>().pressed = Color.white;
        }
        // Here the grid's num is the equipment level, not a count.
        equipGrid.InitModel(new object[2] { BoxRewardType.item, new ItemDrop() { type = 0, itemId = cellModel.item.itemId, num = cellModel.item.level } });
    }

    private void Click(GameObject goObj)
    {
        ConfigItemVo curItemVo = StaticDataPool.configItemPool.GetConfigItemVo(cellModel.item.itemId);
        // This is the same rule as the lock icon: the request is allowed when value1 is at most
        // the hero's level, so value1 20 with hero level 20 passes.
        if (curItemVo.value1 <= heroModel.soul.level)
        {
            DressEquipPacket packet = new DressEquipPacket();
            packet.data.equipDbId = cellModel.item.id;
            packet.data.soulDbId = heroModel.soul.id;
            GameMain.Instance.Send(packet);
			// The replace view is hidden right after sending, without waiting for a reply.
			if (replaceView.activeSelf)
				replaceView.SetActive(false);
        }
        else Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(1046,curItemVo.value1.ToString()),0,false);

    }
}
