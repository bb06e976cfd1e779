/*
 * Displays a group-buy activity from static config. Awake hides both the bought and the buy
 * widgets. Start writes the diamond price of each of the five tiers, the fixed purchase cap, and
 * the description and icon of the first item that tier 5 yields. UpdateBuyedGroupItem and
 * UpdateNoBuyGroupItem switch the view between bought and not-bought state; both find the current
 * tier from nCurBuyedNum. SetStartTime writes the activity's date range and description.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;
using Core;

public class LimitedTimeGroupBuyPanel : MonoBehaviour
{
    public UILabel[] arrLabPrice;
    public UILabel labStartTime;
    public UILabel labCurBuyNum;
    public UILabel labMaxBuyNum;     
    public UILabel labIsBuy;
    public UILabel labItemName;
    public UILabel labItemdesc;
    public UILabel labRetrundesc;     
    public UILabel labPrice;
    public UILabel labRetrunPrice;
    public GameObject goIsBuy;    
    public GameObject goBuy;    
    public UILabel labCurBuyPrice;
    public UISlider slider;
    public UILabel desc;
    /// <summary>
    /// Group-buy count that both Update methods pass to GetStaticIdFromNumVo to find the current
    /// price tier.
    /// </summary>
    int nCurBuyedNum = 0;  //等于已团购数量
    /// <summary>
    /// Price the player paid; the amount shown as returned is this minus the current tier's diamond
    /// cost.
    /// </summary>
    int nMyBuyedPrice = 0;
    /// <summary>
    /// Number of price tiers. Start reads static ids 1 through nRegion into arrLabPrice, so
    /// arrLabPrice needs at least this many labels.
    /// </summary>
    const int nRegion = 5;      
    void Awake()
    {
        // Everything starts hidden; which group becomes visible is set later by
        // UpdateBuyedGroupItem or UpdateNoBuyGroupItem.
        labIsBuy.gameObject.SetActive(false);
        goIsBuy.SetActive(false);
        goBuy.SetActive(false);
        labRetrundesc.gameObject.SetActive(false);

        SendActBuyMessage();
    }

    void Start()
    {
        for (int i = 1, tmpIndex = 0; i <= nRegion; ++i, ++tmpIndex)
        {
            // Static id i goes to label i - 1, and only the diamond part of the parsed cost is
            // shown. ParseReward gets int.MaxValue as its second argument.
            CommonReward tmpPriceVo = GameTools.ParseReward(StaticDataPool.staticActTimeGroupBuyPool.GetStaticDataVo(i).cost, int.MaxValue);
            arrLabPrice[tmpIndex].text = tmpPriceVo.diamond.ToString();
        }

        //固定数量
        labMaxBuyNum.text = StaticDataPool.staticActTimeGroupBuyPool.GetStaticDataVo(5).num.ToString();

        //获取价格最高的档位
        CommonReward tmpVo = GameTools.ParseReward(StaticDataPool.staticActTimeGroupBuyPool.GetStaticDataVo(5).outcome, int.MaxValue);
        // Only the first item of the outcome is displayed. An outcome without items leaves the
        // name, description and icon untouched.
        if (tmpVo.item.Count > 0)
        {
            ConfigItemVo tmpItemVo = StaticDataPool.configItemPool.GetConfigItemVo(tmpVo.item[0].itemId);            
            labItemName.text = tmpItemVo.name;
            string tmpStr = "";
            // Item types up to SKILLITEM get a stat listing; other types get their desc passed
            // through a formatted text.
            if (tmpItemVo.type <= (int)ITEM_TYPE.SKILLITEM)
            {
                string bufferStr = "";
                // Each positive stat adds its text plus, when level > 0, a color-tagged bonus of
                // level times the per-level gain; otherwise it adds just a line break. For
                // example, level 3 with hp_up_lv 20 appends "+60".
                if ((float)tmpItemVo.hp > 0)
                {
                    bufferStr += FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2086,new string[]{tmpItemVo.hp.ToString() }),
                                tmpItemVo.level > 0 ? "  [00ff18]+" + tmpItemVo.level * tmpItemVo.hp_up_lv + "[-]\n" : "\n" });
                }
                if ((float)tmpItemVo.atk > 0)
                {
                    bufferStr += FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2087,new string[]{tmpItemVo.atk.ToString() }),
                                tmpItemVo.level > 0 ? "  [00ff18]+" + tmpItemVo.level * (tmpItemVo.atk_up_lv) + "[-]\n" : "\n" });
                }
                if ((float)tmpItemVo.def > 0)
                {
                    bufferStr += FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2088,new string[]{tmpItemVo.def.ToString() }),
                                tmpItemVo.level > 0 ? "   [00ff18]+" + tmpItemVo.level * tmpItemVo.def_up_lv + "[-]\n" : "\n" });
                }
                if ((float)tmpItemVo.light_resist > 0)
                {
                    bufferStr += FixTool.GetArrStringToString(new string[] { GameTools.GetErrCodeText(2089,new string[]{tmpItemVo.light_resist.ToString() }),
                                tmpItemVo.level > 0 ? "   [00ff18]+" + tmpItemVo.level * tmpItemVo.light_resist_up_lv + "[-]\n" : "\n" });
                }
                //技能信息
                if (tmpItemVo.skill_id != 0)
                {
                    //添加技能信息
                    cfg_skill_value skill_data = StaticDataPool.configSkillPoolV2._datapoolv2[tmpItemVo.skill_id];
                    // The skill description is looked up by skill_id in the skill pool and
                    // appended after the stat lines.
                    bufferStr += skill_data.skillDescription;
                }
                tmpStr = bufferStr;
            }
            else
            {
                tmpStr = GameTools.GetErrCodeText(8090,new string[]{tmpItemVo.desc.ToString() });
            }
            labItemdesc.text = tmpStr;

            // The icon grid is found by child path, so renaming anything in that hierarchy breaks
            // this lookup.
            BoxItemGrid tmpBoxItemGird = transform.Find("zhuanpang/item/DropItemGridTiny").GetComponent<BoxItemGrid>();
            tmpBoxItemGird.InitModel(BoxRewardType.item, new ItemDrop()
            {
                type = (int)BoxRewardType.item,
                itemId = tmpItemVo.id
            });
        }
    }

    void SendActBuyMessage()
    {
    }

    void OnDisable()
    {
    }

    void OnEnable()
    {
    }

    public void OnGetGroupBuyReward(object arg)
    {
    }

    void OnResponseGetGroupBuy(object arg)
    {
    }

    /// <summary>
    /// Bought state shows the paid price and its difference from the current tier's diamond cost.
    /// For example, paying 500 when the tier now costs 300 shows 200.
    /// </summary>
    void UpdateBuyedGroupItem()
    {
        labIsBuy.gameObject.SetActive(true);
        goIsBuy.SetActive(true);
        goBuy.SetActive(false);
        labRetrundesc.gameObject.SetActive(false);

        labPrice.text = nMyBuyedPrice.ToString();
        int tmpStaticId = StaticDataPool.staticActTimeGroupBuyPool.GetStaticIdFromNumVo(nCurBuyedNum);
        CommonReward tmpOldCost = GameTools.ParseReward(StaticDataPool.staticActTimeGroupBuyPool.GetStaticDataVo(tmpStaticId).cost, int.MaxValue);
        int tmpdelta = nMyBuyedPrice - tmpOldCost.diamond;                
        labRetrunPrice.text = tmpdelta.ToString();
    }

    /// <summary>
    /// Not-bought state shows the buy button and the current tier's diamond price; goIsBuy and
    /// labIsBuy are left as they were.
    /// </summary>
    void UpdateNoBuyGroupItem()
    {
        labRetrundesc.gameObject.SetActive(true);     
        goBuy.SetActive(true);

        int tmpStaticId = StaticDataPool.staticActTimeGroupBuyPool.GetStaticIdFromNumVo(nCurBuyedNum);
        CommonReward tmpOldCost = GameTools.ParseReward(StaticDataPool.staticActTimeGroupBuyPool.GetStaticDataVo(tmpStaticId).cost, int.MaxValue);
        labCurBuyPrice.text = tmpOldCost.diamond.ToString();
    }

    public void SetStartTime(int startTime, int endAt)
    {
        // Both timestamps render as year.month.day joined by a dash, without zero padding, inside
        // one color tag.
        MyDateTime startAt = new MyDateTime(startTime);
        MyDateTime endTimeAt = new MyDateTime(endAt);
        string str = "[00ff2a]" + startAt.time.Year + "." + startAt.time.Month + "." + startAt.time.Day + "-" +
                        endTimeAt.time.Year + "." + endTimeAt.time.Month + "." + endTimeAt.time.Day + "[-]";
        labStartTime.text = str;

        // The description text comes from the static activity entry with id 6.
        StaticActivityVo meVo = StaticDataPool.staticActivityPool.GetStaticDataVo(6);
        desc.text = meVo.desc;
    }

    public void OnCheckGroupBuy()
    {
    }
}
