/*
 * Shows a filterable catalogue of hero configs in a recycled NGUI UIWrapContent list. InitWidget
 * hooks every button to BtnClick and points the wrap content's item callback at InitItem. OnEnable
 * and each click then call InitModel, which rebuilds argList from the hero config pool for the
 * current bingZhongType, owned heroes first. InitItem fills each recycled cell by index from
 * argList. InitModel also sets isviewView, so the next OnLateUpdate restores a stored scroll
 * offset and re-wraps the cells.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;

public class BookPanel
	: PanelUnit
{
    //回去按钮
    public GameObject backBtn;
    /// <summary>
    /// Current filter; InitModel loads the config list of this type, or the player hero list when
    /// it is ALL.
    /// </summary>
    public BingZhongType bingZhongType = BingZhongType.ALL;

    public GameObject qiandao;
    public GameObject all;
    public GameObject jijin;
    public GameObject yueka;
    public GameObject bujizhan;
    public GameObject sheji;
    public GameObject juji;

   public BookModel model;            //数据源
    private UIWrapContent wrapContent;  //wrapContent对象的引用
    //每一行item个数
    const int wrapContentChildNum = 7;
    //是否检视UIWrapContentView
    private bool isviewView = false;
    private bool isonCreateSoulView = false;
    /// <summary>
    /// Each entry is an object[] holding one BookSoulModel, in display order; InitItem indexes it
    /// by the cell's data index.
    /// </summary>
    ArrayList argList = new ArrayList();
    /// <summary>
    /// wrapContent is only assigned here and InitModel writes to it, so this must run before
    /// OnEnable or any click.
    /// </summary>
    public override void InitWidget()
    {
        backBtn = mRoot.transform.Find("fanghui/fanghuiB").gameObject;

        qiandao = mRoot.transform.Find("Sprite/Grid/qiandao").gameObject;
        all = mRoot.transform.Find("Sprite/Grid/all").gameObject;
        jijin = mRoot.transform.Find("Sprite/Grid/jijin").gameObject;
        yueka = mRoot.transform.Find("Sprite/Grid/yueka").gameObject;
        bujizhan = mRoot.transform.Find("Sprite/Grid/bujizhan").gameObject;
        sheji = mRoot.transform.Find("Sprite/Grid/sheji").gameObject;
        juji = mRoot.transform.Find("Sprite/Grid/juji").gameObject;

        UIEventListener.Get(backBtn.gameObject).onClick += BtnClick;

        UIEventListener.Get(qiandao.gameObject).onClick += BtnClick;
        UIEventListener.Get(jijin.gameObject).onClick += BtnClick;
        UIEventListener.Get(yueka.gameObject).onClick += BtnClick;
        UIEventListener.Get(bujizhan.gameObject).onClick += BtnClick;
        UIEventListener.Get(sheji.gameObject).onClick += BtnClick;
        UIEventListener.Get(juji.gameObject).onClick += BtnClick;
        UIEventListener.Get(all.gameObject).onClick += BtnClick;

        wrapContent = basePanel.grid[0].GetComponent<UIWrapContent>();
        wrapContent.onInitializeItem = InitItem; //初始化回掉
    }


    void BtnClick(GameObject goObj)
    {
        // Buttons are told apart by GameObject name; an unmatched name changes nothing, and every
        // path, the back button included, still reloads the model and re-sorts the cells.
        switch (goObj.name)
        {
            case "fanghuiB":
                GameTools.ClosePanelIDManage(panelId);
                break;

            case "qiandao":
                 bingZhongType = BingZhongType.BATTLER;
                break;
            case "jijin":
               bingZhongType= BingZhongType.SACRED_CURVE;
                break;
            case "yueka":
               bingZhongType = BingZhongType.RELIA;
                break;
            case "bujizhan":
              bingZhongType = BingZhongType.INSTANT_KILL;
                break;
            case "sheji":
               bingZhongType = BingZhongType.FREE_GIVE;
                break;
            case "juji":
                bingZhongType = BingZhongType.SNIPER;
                break;
            case "all":
                bingZhongType = BingZhongType.ALL;
                break;
            
        }
        InitModel();
        wrapContent.SortBasedOnScrollMovement();
    }

    public override void OnEnable()
    {
        
        // Each opening resets to the all filter and ticks its toggle to match.
        all.GetComponent<UIToggle>().value = true;
        bingZhongType = BingZhongType.ALL;
        InitModel();
    }
    /// <summary>
    /// 初始化item数据
    /// </summary>
    void InitItem(GameObject go, int wrapIndex, int nIndex)
    {
        // Cells past the end of argList are hidden rather than filled.
        if (nIndex < argList.Count)
        {
            go.SetActive(true);
            var item = go.GetComponent<BookItem>();
            item.InitModel(argList[nIndex]);
        }
        else
        {
            go.SetActive(false);
        }
    }

    public override void OnLateUpdate()
    {
        if (isviewView)
        {
            UIPanel uipanel = basePanel.scrollViews[0].GetComponent<UIPanel>();
            uipanel.clipOffset = UI.sv_offsetSelectSoulModulePanle;
            basePanel.scrollViews[0].transform.localPosition = UI.sv_PosSelectSoulModulePanle;

            // Whole rows of seven items the restored offset has passed, one WrapContent call each;
            // the float is truncated first, so clipOffset.x 1400 with itemSize 100 gives 1400 /
            // 700 = 2 calls.
            int wrapCount = (int)uipanel.clipOffset.x / (wrapContent.itemSize * wrapContentChildNum);
            for (int i = 0; i < wrapCount; i++)
            {
                wrapContent.WrapContent();
            }
            isviewView = false;
        }

        if (isonCreateSoulView)
        {
            wrapContent.WrapContent();
            isonCreateSoulView = false;
        }
    }

    public void InitModel()
    {

        model = new BookModel();

        List<BookSoulModel> m_listTmpModels = new List<BookSoulModel>();
        // getListByType takes the enum's integer value; for ALL that result is cleared and
        // replaced.
        var t = StaticDataPool.configHeroPool.getListByType((int)bingZhongType);
        if (bingZhongType == BingZhongType.ALL)
        {
            t.Clear();
            t= StaticDataPool.configHeroPool.PlayerHeroList();
        }
        t.ForEach(s =>
        {
            var tt = new BookSoulModel();
            tt.soulId = s.id;
            tt.cfgVo = s;
            var dbSoul = Singleton<DataPool>.Instance.HasHero(s.id);
            // A hero counts as owned when DataPool returns a record for its id; the record is kept
            // as dbSoul.
            tt.isHas = dbSoul != null ? true : false;
            tt.dbSoul = dbSoul;
            m_listTmpModels.Add(tt);
        });
        
        model.souls = new List<BookSoulModel>();
        // GroupBy yields at most one group per key, so this appends owned heroes once by ascending
        // quality; the next loop does the same for unowned ones.
        foreach (var soul in m_listTmpModels.GroupBy(x => x.isHas).Where(g => g.Key == true))
        {
            var tmp = from s in soul orderby s.cfgVo.quality select s;

            foreach (var m in tmp.ToList()) model.souls.Add(m);
        }
        foreach (var soul in m_listTmpModels.GroupBy(x => x.isHas).Where(g => g.Key != true))
        {
            var tmp = from s in soul orderby s.cfgVo.quality select s;
            foreach (var m in tmp.ToList()) model.souls.Add(m);
        }
        argList.Clear();
        for (int i = 0; i < model.souls.Count; i++)
        {
            argList.Add(new object[] { model.souls[i] });
        }
        wrapContent.minIndex = 0;
        // One entry gives maxIndex 1 instead of 0 and InitItem hides the extra slot; an empty list
        // gives -1.
        if (argList.Count - 1 == 0)
            wrapContent.maxIndex = 1;
        else
            wrapContent.maxIndex = argList.Count - 1;
        wrapContent.enabled = true;

        // Defers the scroll restore to the next OnLateUpdate.
        isviewView = true;
    }
}
