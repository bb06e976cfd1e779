/*
 * Shows one equipment slot of a soul. It finds child objects by name, then shows either the worn
 * item's icon, level and quality, or a plus marker chosen from equipModel.curBackItems. A click on
 * a slot with neither a worn item nor backpack items shows a tip; otherwise it invokes chooseEquip
 * with the slot position.
 */
using System;
using CodeStage.AntiCheat.ObscuredTypes;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class mSoulEquipItem : DragItemPanelV2
{
	public HeroDetailModel heroDetailModel;
    public UI2DSprite itemQuality;
    public mSoulEquipItemModel equipModel;
    public Action<int> chooseEquip;
    private GameObject goWuQiT, goNumProperty, goIconProperty, goJiaHaoGreen, goJiaHao, goJiaHaoRed; 
    private void Start()
    {
        UIEventListener.Get(gameObject).onClick += Click;
    }
    public override void InitModel(object curargs)
    {
        object[] curarg = curargs as object[];
        // The same first argument is stored as both the base PropertyMgr model and the typed
        // equipModel, so it must convert to both types or a cast throws.
        model = (PropertyMgr)curarg[0];
        equipModel = (mSoulEquipItemModel)curarg[0];
        InitData();
        InitView();
    }

    void InitData()
    {
        // These lookups run on each InitModel. A missing child name throws when .gameObject is
        // read.
        goWuQiT = transform.Find("wuqiT").gameObject;
        goNumProperty = transform.Find("num_property").gameObject;
        goIconProperty = transform.Find("icon_property").gameObject;
        goJiaHaoGreen = transform.Find("jiahao_green").gameObject;
        goJiaHao = transform.Find("jiahao").gameObject;
        goJiaHaoRed = transform.Find("jiahao_red").gameObject;
    }

    public void InitView()
    {
        if (!equipModel.hasEquip && !equipModel.hasBack)
            goWuQiT.SetActive(true);
        else
            goWuQiT.SetActive(false);
        goNumProperty.SetActive(false);
        goIconProperty.SetActive(false);
        // The quality frame defaults to 1 and is replaced only when an item is worn.
        GameTools.ShowQualityIcon(gameObject.GetComponent<UI2DSprite>(), 1);
        if (equipModel.hasEquip)
        {
            goJiaHaoGreen.SetActive(false);
            goJiaHao.SetActive(false);
            goJiaHaoRed.SetActive(false);
            if (equipModel.item.level != 0)
            {
                goNumProperty.SetActive(true);
                goNumProperty.GetComponent<UILabel>().text = equipModel.item.level.ToString();
            }
            goIconProperty.SetActive(true);

            int iconID = equipModel.GetProp<ObscuredInt>("icon").Value;
            GameTools.JustShowItemIcon(goIconProperty.GetComponent<UI2DSprite>(), iconID);
            string iconQualityStr = equipModel.GetProp<string>("iconQuality").Value;
            // iconQuality is stored as a string and parsed; a non-numeric value throws.
            GameTools.ShowQualityIcon(gameObject.GetComponent<UI2DSprite>(), int.Parse(iconQualityStr));
        }
        else if (equipModel.hasBack)
        {
            // Only items whose value1 is at most the soul's level count, and any such item clears
            // bLocked. A zero ownerId sets bHaveSpace, which ends the scan at the next qualifying
            // item; a non-zero ownerId sets bCanInstall. For example, one unlocked item worn
            // elsewhere gives green, one unlocked unworn item gives the plain plus, and none
            // unlocked gives red.
            bool bCanInstall = false;
            bool bLocked = true;
            bool bHaveSpace = false;
            goJiaHaoGreen.SetActive(false);
            goJiaHao.SetActive(false);
            goJiaHaoRed.SetActive(true);
            foreach (var curItem in equipModel.curBackItems)
            {
                ConfigItemVo curItemVo = StaticDataPool.configItemPool.GetConfigItemVo(curItem.item.itemId);
                if (curItemVo.value1 <= equipModel.curSoul.level)
                {
                    bLocked = false;
                    if (bHaveSpace) break;
                    for (int i = 0; i < curItem.model.Count; i++)
                    {
                        if (curItem.item.ownerId != 0)
                        {
                            bCanInstall = true;
                        }
                        else
                        {
                            bHaveSpace = true;
                            break;
                        }
                    }
                }
            }
            goJiaHaoGreen.SetActive(!bHaveSpace && bCanInstall);
            goJiaHao.SetActive(bHaveSpace);
            goJiaHaoRed.SetActive(bLocked);
        }
        else
        {
            goJiaHaoGreen.SetActive(false);
            goJiaHao.SetActive(false);
            goJiaHaoRed.SetActive(false);
        }
    }
    void Click(GameObject goObj)
    {
        if(!equipModel.hasEquip && !equipModel.hasBack)
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8134), 0f, false);
        }
        else
        {
            if(chooseEquip != null) 
                chooseEquip.Invoke(equipModel.pos);
        }
    }
}
