/*
 * Drives one numbered hero slot in the expedition lineup. It shows either the hero stored under
 * its index in the shared expedition model or an empty-slot prompt, and it opens the hero chooser
 * when clicked. The index given to InitModel is the key into expeditionHeroList and also picks
 * which soultype_N requirement of the selected expedition applies. A click writes that index into
 * the model's heroBoxIndex before the eligibility check, because the model's condition test reads
 * heroBoxIndex to choose the slot's type rule. The slot is redrawn only when InitModel or InitView
 * is called.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class ExpeditionHeroBoxItem : MonoBehaviour
{
    /// <summary>
    /// Slot number, expected to be 1 to 6. The switch in InitView and the model's slot-type rules
    /// only handle those values, and the number is compared with the expedition's number to choose
    /// between must-choose and can-choose.
    /// </summary>
    public int index;
    public UILabel level;
    /// <summary>
    /// Shown when the slot is empty, with hasChooseHero as its counterpart; each branch of InitView
    /// turns exactly one of the two on.
    /// </summary>
    public GameObject noChooseHero;
    public GameObject hasChooseHero;
    /// <summary>
    /// For an empty slot, exactly one of mustChooseLab and canChooseLab is turned on, depending on
    /// whether index is within the expedition's required count.
    /// </summary>
    public UILabel mustChooseLab;
    public UILabel canChooseLab;
    /// <summary>
    /// 兵种名称标签
    /// </summary>
    public UILabel bingzhongLab;
    /// <summary>
    /// 星星管理脚本
    /// </summary>
    public starManager starMgr;
    /// <summary>
    /// 武将名称标签
    /// </summary>

    public UILabel jiniangName;

    /// <summary>
    /// 强化等级
    /// </summary>

    public UILabel strengthLv;

    /// <summary>
    /// 兵种类型图
    /// </summary>
    public UISprite bingzhongType;
    /// <summary>
    /// 兵种名称
    /// </summary>
    public UILabel bingzhongName;
    /// <summary>
    /// 图片
    /// </summary>
    public UI2DSprite heroImg;

    /// <summary>
    /// 品质图
    /// </summary>
    public UI2DSprite qualityImg;

    ///ssr
    public UISprite ssrimg;
    ///底版
    public UISprite dilinebg;
    ///个人版
    public UISprite selfbg;
    ///兵种
    public UISprite jobSp;

    /// <summary>
    /// Hooks the click on the slot's own object. BtnClick reads the expedition model from DataPool,
    /// so the model must exist before a click.
    /// </summary>
    void Start()
    {
        UIEventListener.Get(this.gameObject).onClick += BtnClick;
    }
    
    /// <summary>
    /// Stores the slot number and redraws at once, so curSelectExpedition and expeditionHeroList
    /// should be set up before this call.
    /// </summary>
    public void InitModel(int curargs)
    {
        this.index = curargs;
        InitView();
    }
   

    protected void BtnClick(GameObject goObj)
    {
        // Must run before hasMeetConditionsHero, because isMeetConditions reads heroBoxIndex to
        // decide which soultype_N rule applies to each hero.
        Singleton<DataPool>.Instance.expeditionModel.heroBoxIndex = this.index;
        if(Singleton<DataPool>.Instance.expeditionModel.hasMeetConditionsHero())
        {
            GameTools.OpenPanelID(PANEL_ID.ExpeditionChooseHeroPanel);
        }
        else
        {
            // When no owned hero passes the level, slot-type and battle-state checks, a tip whose
            // text is looked up by error code is shown and the chooser is not opened.
            Singleton<SceneMgr>.Instance.CreateTip( GameTools.GetErrCodeText(8095),(float)(0),false);
        }
    }


    public void InitView()
    {
        // Child sprites are looked up by name on every redraw and replace whatever was assigned in
        // the inspector, so the child objects must keep these names.
        ssrimg=TransformHelper.FindChild<UISprite>(transform, "ssr");
        dilinebg=TransformHelper.FindChild<UISprite>(transform, "line");
        selfbg=TransformHelper.FindChild<UISprite>(transform, "soulbg");
        jobSp=TransformHelper.FindChild<UISprite>(transform, "jobSp");
        // A hero is present when the model has an entry keyed by this slot's index;
        // setExpeditionHeroList and removeExpeditionHero maintain those keys.
        if (Singleton<DataPool>.Instance.expeditionModel.expeditionHeroList.ContainsKey(index))
        {
            noChooseHero.SetActive(false);
            hasChooseHero.SetActive(true);
            CacheSoul soul = Singleton<DataPool>.Instance.expeditionModel.expeditionHeroList[index];
            ConfigHeroVo vo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
            starMgr.SetStar(soul.refactor_num);
            level.text = "lv."+soul.level.ToString();
            // The strength suffix appears only when strength is positive: strength 3 gives the
            // hero name followed by +3, and strength 0 gives the bare name.
            jiniangName.text = vo.name+(soul.strength > 0 ? "+" + soul.strength.ToString(): "");

            GameTools.ShowSoulIcon(heroImg, soul.soulId);
 
            GameTools.ShowSoulJobLabel(bingzhongName, (BingZhongType)vo.type);
            // Concatenating the enum name with the int 1 appends the character 1, so a type whose
            // enum name is tanke gives the sprite name tanke1.
            bingzhongType.spriteName = ((BingZhongType)vo.type).ToString() + 1;
            if (soul != null)
            {
                // The background and line frames follow the owned hero's quality, while the ssr
                // badge and the job icon follow the config row's quality and type.
                selfbg.spriteName = "level" + soul.quality;
                dilinebg.spriteName = "line" + soul.quality;
                ssrimg.spriteName = "ssr_" + vo.quality;
                jobSp.spriteName = "white_type" + vo.type;
            }
            else
            {
                selfbg.spriteName = "level" + vo.quality;
                dilinebg.spriteName = "line" + vo.quality;
                ssrimg.spriteName = "ssr_" + vo.quality;
                jobSp.spriteName = "white_type" + vo.type;
            }
        }
        else
        {
            noChooseHero.SetActive(true);
            hasChooseHero.SetActive(false);

            // Slots up to the expedition's number must be filled. With number 3, slots 1 to 3 show
            // the must-choose label and slots 4 to 6 show the can-choose label.
            if (index <= Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.number)
            {
                mustChooseLab.gameObject.SetActive(true);
                canChooseLab.gameObject.SetActive(false);
            }
            else
            {
                mustChooseLab.gameObject.SetActive(false);                
                canChooseLab.gameObject.SetActive(true);
            }

            // The requirement label starts hidden. It is shown only when this slot's soultype_N is
            // nonzero, because a zero slot type accepts any unit type in isMeetConditions. An
            // index outside 1 to 6 leaves the label hidden.
            bingzhongLab.gameObject.SetActive(false);
            switch(index)
            {
                case 1:
                    if (Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_1 != 0)
                    {

                        // The required type's display name is filled into the text template looked
                        // up by error code.
                        bingzhongLab.text = GameTools.GetErrCodeText(8096, new string[]{Singleton<DataPool>.Instance.getBingZhongName(
                            Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_1)});
                        bingzhongLab.gameObject.SetActive(true);
                    }
                     break;
                case 2:
                    if (Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_2 != 0)
                    {
                        bingzhongLab.text = GameTools.GetErrCodeText(8096, new string[] { Singleton<DataPool>.Instance.getBingZhongName(
                            Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_2) });
                        bingzhongLab.gameObject.SetActive(true);
                    }
                     break;
                case 3:
                     if (Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_3 != 0)
                     {
                         bingzhongLab.text = GameTools.GetErrCodeText(8096, new string[] { Singleton<DataPool>.Instance.getBingZhongName(
                             Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_3) });
                         bingzhongLab.gameObject.SetActive(true);
                     } 
                     break;
                case 4:
                     if (Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_4 != 0)
                     {
                         bingzhongLab.text = GameTools.GetErrCodeText(8096, new string[] { Singleton<DataPool>.Instance.getBingZhongName(
                             Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_4) });
                         bingzhongLab.gameObject.SetActive(true);
                     } 
                     break;
                     
                case 5:
                     if (Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_5 != 0)
                     {
                         bingzhongLab.text = GameTools.GetErrCodeText(8096,new string[]{  Singleton<DataPool>.Instance.getBingZhongName(
                             Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_5)});
                         bingzhongLab.gameObject.SetActive(true);
                     } 
                     break;
                case 6:                 
                     if (Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_6 != 0)
                     {
                         bingzhongLab.text = GameTools.GetErrCodeText(8096,new string[]{  Singleton<DataPool>.Instance.getBingZhongName(
                             Singleton<DataPool>.Instance.expeditionModel.curSelectExpedition.vo.soultype_6)});
                         bingzhongLab.gameObject.SetActive(true);
                     } 
                     break;
            }
        }
    }


}
