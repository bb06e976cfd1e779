/*
 * Drives a hero grid with two modes, date and memory, plus a multi-select hero type filter.
 * OnEnable loads the intimacy records into soulinfo and enters date mode. updateView or
 * huiyiupdateView then build listAllHero from the config pool joined to those records.
 * SwitchBingZhongType narrows that list by the selectSoulType flags into argList, which GridBuffer
 * renders through SetItem. SelectBtnClick routes every button: type buttons toggle flags, while
 * All and the mode tabs reset them, and the filter is reapplied after any click.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class DataMainPanel : MonoBehaviour
{
    public List<SoulModel> listAllHero = new List<SoulModel>();
    public GameObject[] btns;

    public UIGrid gridparent;
    public GameObject scrollviewsobj;
    public GameObject[] Selectobjs;

    private ArrayList argList = new ArrayList();
    private ArrayList argListAll = new ArrayList();
    private GridBuffer gridBuffer;
    /// <summary>
    /// Filter flags: slot 0 means show all, and slots 1 to 6 are per-type toggles that
    /// SwitchBingZhongType compares against each hero's type value.
    /// </summary>
    private bool[] selectSoulType = new bool[7];
    /// <summary>
    /// How many of slots 1 to 6 are on; SelectBtnClick treats 0 or 6 as the cue to fall back to
    /// All.
    /// </summary>
    private int selectSoulTypeBtnCount = 0;
    /// <summary>
    /// True in date mode, false in memory mode; handed to every cell in SetItem.
    /// </summary>
    private bool selectyuehui = true;
    //每一行item个数
    private const int wrapContentChildNum = 6;
    private GameObject yuehuibg1;
    private GameObject huiyibg2;
    private GameObject yuehuibtnselect;
    private GameObject huiyibtnselect;
    private int currentservertime;
    private GameObject nohuiyi;
    private List<IntimacySoulInfo> soulinfo;

    // Use this for initialization
    private void Awake()
    {
        // Assignment, not +=, so SelectBtnClick replaces any earlier click handler on these
        // buttons.
        for (int i = 0; i < btns.Length; i++) UIEventListener.Get(btns[i]).onClick = SelectBtnClick;

        var boundsWidth = 1078f;
        var screenWidthHeight = Screen.width / (float)Screen.height;
        var screenWight = 1.7777778f;
        // Left edge of the grid for the current aspect ratio, scaled from 1078 units at 16:9 and
        // inset by half a cell. At 16:9 the ratio is 1, giving 539 minus half the cell width; at
        // 4:3 it is 0.75, giving 404.25 minus half. The grid is moved to the negative of this.
        var position = screenWidthHeight / screenWight * boundsWidth / 2 - gridparent.cellWidth / 2;

        var pos = gridparent.transform.localPosition;
        pos.x = -position;
        gridparent.transform.localPosition = pos;

        gridBuffer = gridparent.GetComponent<GridBuffer>();
        yuehuibg1 = TransformHelper.FindChild(transform, "bg1");
        huiyibg2 = TransformHelper.FindChild(transform, "bg2");
        huiyibg2 = TransformHelper.FindChild(transform, "bg2");
        yuehuibtnselect = TransformHelper.FindChild(transform, "topbg/Sprite/yuehuibtn/onclickselect");
        huiyibtnselect = TransformHelper.FindChild(transform, "topbg/Sprite/huiyibtn/onclickselect");
        nohuiyi = TransformHelper.FindChild(transform, "Middle/nohuiyi");
    }

    private void OnEnable()
    {
        // Fetched once per opening; both mode builders and every cell read this same list.
        soulinfo = DataPool.dataManager.GetIntimacySoulInfo();
        argList.Clear();
        listAllHero.Clear();
        SelectAllBtn(BingZhongType.ALL);
        updateView();
        yuehuibg1.SetActive(true);
        yuehuibtnselect.SetActive(true);
        huiyibg2.SetActive(false);
        huiyibtnselect.SetActive(false);
        nohuiyi.SetActive(false);
        ShowHelp();
        // Turns off the grid's UIAnchor 0.1 seconds later, so the anchor only acts during that
        // short window.
        Invoke("CloseUIAnchor", 0.1f);
    }

    private void CloseUIAnchor()
    {
        gridparent.GetComponent<UIAnchor>().enabled = false;
    }

    private void ShowHelp()
    {
        //显示约会规则提示

        var helptext = Singleton<DataPool>.Instance.acountInfo.rolerId + "_data_help";
        int hasheled = 0;
        bool hashelp = PlayerPrefs.HasKey(helptext);
        if (hashelp) hasheled = PlayerPrefs.GetInt(helptext);
        // The flag lives in PlayerPrefs under a per-role key. The popup opens on its own once the
        // guide step reaches 44 while the flag is unset, and setting it to 1 stops later automatic
        // openings; helpbtn still opens it by hand.
        if (Singleton<DataPool>.Instance.acountInfo.guideStep >= 44 && hasheled == 0)
        {
            GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.BookDataRule);
            PlayerPrefs.SetInt(helptext, 1);
        }
    }

    private void SelectBtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "selectFrameAll":
                SelectAllBtn(BingZhongType.ALL);
                break;
            case "selectFrameFighter":
                SelectSoulTypeBtn(BingZhongType.BATTLER);
                break;
            case "selectFrameAssaulter":
                SelectSoulTypeBtn(BingZhongType.SACRED_CURVE);
                break;
            case "selectFrameArmorer":
                SelectSoulTypeBtn(BingZhongType.RELIA);
                break;
            case "selectFramePistoler":
                SelectSoulTypeBtn(BingZhongType.INSTANT_KILL);
                break;
            case "selectFrameShotter":
                SelectSoulTypeBtn(BingZhongType.FREE_GIVE);
                break;
            case "selectFrameSniper":
                SelectSoulTypeBtn(BingZhongType.SNIPER);
                break;
            case "fanghuiB":
                GameTools.ClosePanelIDManage(PANEL_ID.BookDataPanel);
                break;
            case "yuehuibtn": //约会
                yuehuibtnselect.SetActive(true);
                huiyibtnselect.SetActive(false);
                yuehuibg1.SetActive(true);
                huiyibg2.SetActive(false);
                nohuiyi.SetActive(false);
                // Both tabs clear the list and filter first, since the builders only append to
                // listAllHero.
                argList.Clear();
                listAllHero.Clear();
                SelectAllBtn(BingZhongType.ALL);
                updateView();
                break;
            case "huiyibtn": //回忆
                yuehuibtnselect.SetActive(false);
                huiyibtnselect.SetActive(true);
                yuehuibg1.SetActive(false);
                huiyibg2.SetActive(true);
                argList.Clear();
                listAllHero.Clear();
                SelectAllBtn(BingZhongType.ALL);
                huiyiupdateView();
                break;
            case "helpbtn":
                GameTools.AddChildInitialize(MainScene.instance.gameObject, UI.BookDataRule);
                break;
        }

        // Turning all six type filters on, or the last one off, reverts to All. This check and the
        // rebuild run after every button, including the mode tabs, whose builders have already
        // filtered once.
        if (selectSoulTypeBtnCount == 6 || selectSoulTypeBtnCount == 0) SelectAllBtn(BingZhongType.ALL);
        SwitchBingZhongType();
    }

    private void SelectAllBtn(BingZhongType bingZhongType)
    {
        // The flag slot comes from HotFixTool.RenewEnum rather than the raw enum value.
        var soulTypeIndex = (int)HotFixTool.RenewEnum(bingZhongType);
        selectSoulType[soulTypeIndex] = true;
        Selectobjs[0].gameObject.SetActive(true);
        // Slot 0 and marker 0 are left on; slots 1 and up and their markers are cleared, and the
        // count is zeroed.
        for (int i = 1; i < Selectobjs.Length; i++) Selectobjs[i].gameObject.SetActive(false);
        for (int i = 1; i < selectSoulType.Length; i++) selectSoulType[i] = false;
        selectSoulTypeBtnCount = 0;
    }

    private void SelectSoulTypeBtn(BingZhongType bingZhongType)
    {
        var soulTypeIndex = (int)HotFixTool.RenewEnum(bingZhongType);
        Selectobjs[0].gameObject.SetActive(false);
        selectSoulType[0] = false;
        // Toggles one type and adjusts the count. Fighter pressed from All gives count 1; pressing
        // it again gives 0, which SelectBtnClick turns back into All.
        selectSoulType[soulTypeIndex] = !selectSoulType[soulTypeIndex];
        Selectobjs[soulTypeIndex].gameObject.SetActive(selectSoulType[soulTypeIndex]);
        selectSoulTypeBtnCount = selectSoulType[soulTypeIndex] ? ++selectSoulTypeBtnCount : --selectSoulTypeBtnCount;
    }

    private void updateView()
    {
        selectyuehui = true;
        currentservertime = Singleton<DataPool>.Instance.GetServerTime();
        var t = StaticDataPool.configHeroPool.GetList();
        // Two passes put limited-time records (open_type 1, and only at role level 10 or higher)
        // marked xianshi ahead of permanent ones (open_type 0) marked changzhu. Each record
        // matches the first config with its id and writes its intimacy level and value onto that
        // config entry.
        if (soulinfo != null)
            for (int i = 0; i < soulinfo.Count; i++)
            {
                if (soulinfo[i].open_type == 1 && Singleton<DataPool>.Instance.roleInfo.level >= 10)
                {
                    for (int j = 0; j < t.Count; j++)
                    {
                        if (soulinfo[i].soul_id == t[j].id)
                        {
                            t[j].appointment_lv = soulinfo[i].intimacy_lv;
                            t[j].tntimacy = soulinfo[i].intimacy;
                            listAllHero.Add(new SoulModel(t[j], null, SoulModel.State.xianshi, SoulListType.NORMAL));
                            break;
                        }
                    }
                }
            }
        if (soulinfo != null)
            for (int i = 0; i < soulinfo.Count; i++)
            {
                if (soulinfo[i].open_type == 0)
                {
                    for (int j = 0; j < t.Count; j++)
                    {
                        if (soulinfo[i].soul_id == t[j].id)
                        {
                            t[j].appointment_lv = soulinfo[i].intimacy_lv;
                            t[j].tntimacy = soulinfo[i].intimacy;
                            listAllHero.Add(new SoulModel(t[j], null, SoulModel.State.changzhu, SoulListType.NORMAL));
                            break;
                        }
                    }
                }
            }
        SwitchBingZhongType();
    }

    private void huiyiupdateView()
    {
        selectyuehui = false;
        var t = StaticDataPool.configHeroPool.GetList();

        t = t.OrderByDescending(s => s.quality).ToList();

        // Heroes are appended in soulinfo order, as that is the outer loop.
        if (soulinfo != null)
            for (int i = 0; i < soulinfo.Count; i++)
            {
                for (int j = 0; j < t.Count; j++)
                {
                    if (soulinfo[i].soul_id == t[j].id)
                    {
                        t[j].appointment_lv = soulinfo[i].intimacy_lv;
                        t[j].tntimacy = soulinfo[i].intimacy;
                        // Memory mode lists only heroes at intimacy level 2 or higher, though
                        // lower ones still get their config fields updated.
                        if (soulinfo[i].intimacy_lv >= 2)
                        {
                            listAllHero.Add(new SoulModel(t[j], null, SoulModel.State.changzhu, SoulListType.NORMAL));
                        }
                        break;
                    }
                }
            }
        // The empty-state hint shows when no hero qualifies.
        nohuiyi.SetActive(listAllHero.Count == 0);
        SwitchBingZhongType();
    }

    private void SwitchBingZhongType()
    {
        argList.Clear();
        if (!selectSoulType[0])
            for (int i = 0; i < listAllHero.Count; i++)
            {
                var soul = listAllHero[i];
                // A soul is added when the flag for its type is on. Only one j can equal the type,
                // so each soul appears at most once, and a type outside 0 to 6 never matches.
                for (int j = 0; j < selectSoulType.Length; j++)
                {
                    if (!selectSoulType[j] || soul.heroVo.type != j) continue;
                    argList.Add(new object[] { soul });
                }
            }
        else
            for (int i = 0; i < listAllHero.Count; i++)
                argList.Add(new object[] { listAllHero[i] });
        // Gives GridBuffer the data and the per-cell callback, then rebuilds its cells.
        gridBuffer.SetListData(argList, SetItem);
        gridBuffer.ReInitGridBuffer();
    }

    private void SetItem(object data, Transform trans)
    {
        trans.gameObject.SetActive(true);
        // data is the object[] wrapper from argList; the cell also gets the mode flag and the full
        // intimacy list.
        trans.GetComponent<mSoulYuehuiGrid>().UpdateView(data, selectyuehui, soulinfo);
    }
}
