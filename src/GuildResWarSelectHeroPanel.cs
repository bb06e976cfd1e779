/*
 * Runs the hero selection screen for a guild resource war. Awake stores the static instance,
 * initialises GuildModel's war data, clears old content and wires the buttons. Each OnEnable
 * rebuilds the icon grid from DataPool.herosDic. Idle heroes come first, sorted; heroes with a
 * non-zero battleState follow. Each icon gets a GuildResWar_HeroGrid carrying a PkData.
 * showHeroListType filters the icons by GuildModel.type and hides heroes already in tempPkDatas.
 * On the first Update, a pooled drag model is placed on the mPosArr slot of each saved PkData. The
 * confirm button saves the pk data and sends it with the war id, and OnDisable clears the pool and
 * the spawned icons.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using Core;
using DataModel;
using System;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using Core.Utility;

public class GuildResWarSelectHeroPanel : MonoBehaviour
{
    public UIScrollView mScrollView;
    public UIGrid mGrid;
    public GameObject mBtnBack;
    public GameObject mBtnSure;

    /// <summary>
    /// Set in Awake, so it refers to the most recently awakened panel.
    /// </summary>
    public static GuildResWarSelectHeroPanel instance;
    /// <summary>
    /// Slots are indexed like GetPKData(): Update uses mPosArr[i] for PkData i, so it needs at
    /// least as many slots as that array has entries.
    /// </summary>
    public UITexture[] mPosArr;
    public GameObject[] heroTypeBtnList;        // 英雄分类按钮（职业）
    /// <summary>
    /// Element i is active only when i equals (int)GuildModel.type, so the order has to follow the
    /// BingZhongType values.
    /// </summary>
    public GameObject[] heroTypeSelectPicList;  // 英雄分类按钮
    public GameObject infoView;
    public UILabel jobNameLab;
    public UILabel jobDesLab;
    public UILabel crystalLab;      // 水晶（星星）
    public UISprite jobIconBg;      // 职业图标框
    public UISprite jobIcon;        // 职业图标

    /// <summary>
    /// One entry per spawned hero icon; filled by UpdateShowHeroIcon and emptied by ClearPanelData.
    /// </summary>
    private List<GuildResWar_HeroGrid> heroGirds = new List<GuildResWar_HeroGrid>();
    /// <summary>
    /// Set after the first Update pass so the slot placement runs once.
    /// </summary>
    private bool isAlreadyInit = false;

    void Awake()
    {
        instance = this;
        // War data is initialised before ClearPanelData and before the first OnEnable builds the
        // view.
        Singleton<GuildModel>.Instance.InitResWarData();
        ClearPanelData();
        UIEventListener.Get(mBtnBack).onClick += BtnClick;
        UIEventListener.Get(mBtnSure).onClick += BtnClick;
        foreach (GameObject item in heroTypeBtnList)
        {
            UIEventListener.Get(item.gameObject).onClick += BtnClick;
        }

    }

    void OnDisable()
    {
        ClearPanelData();
    }
    void OnEnable()
    {
        // OnDisable has already cleared the previous icons, so each enable rebuilds the grid
        // without duplicates.
        InitView();
    }


    /// <summary>
    /// Placement is deferred to Update, so it runs on the first frame after Awake and OnEnable.
    /// </summary>
    void Update()
    {
        // 面板显示之后，将已上阵的英雄在英雄池里面创建对应的model，以便后续操作。
        // 防重复调用（仅仅首次进Panel调用一次）
        if (!isAlreadyInit)
        {
            for (int i = 0; i < Singleton<GuildModel>.Instance.GetPKData().Length; i++)
            {
                if (Singleton<GuildModel>.Instance.GetPKData()[i] != null && Singleton<GuildModel>.Instance.GetPKData()[i].dbID > 0)
                {
                    // 如果英雄池里不存在
                    if (Singleton<GuildResWarDragHeroPool>.Instance.HasHeroModel(
                        Singleton<GuildModel>.Instance.GetPKData()[i].dbID) == null)
                    {
                        // 在池里创建不显示
                        Singleton<GuildResWarDragHeroPool>.Instance.SpawnDragHeroModel(
                            Singleton<GuildModel>.Instance.GetPKData()[i]);
                        Singleton<GuildResWarDragHeroPool>.Instance.PushDragHeroModel(
                            Singleton<GuildModel>.Instance.GetPKData()[i].dbID);
                    }
                    // 拿到英雄池里的英雄
                    GuildResWarDragHeroGrid _heroModel = 
                        Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(
                        Singleton<GuildModel>.Instance.GetPKData()[i].dbID);
                    // 设置位置类
                    GuildResWarHeroPos heroPos = mPosArr[i].GetComponent<GuildResWarHeroPos>();
                    // 设置pos的英雄的父类为自己
                    _heroModel.transform.parent = heroPos.transform;
                    // 循环播放待机动画
                    _heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
                    _heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.Idle.ToString();
                    // 设置相对坐标
                    _heroModel.transform.localPosition = Vector3.zero;
                    // 设置英雄自身位置的dbid
                    heroPos.DBID = Singleton<GuildModel>.Instance.GetPKData()[i].dbID;
                    // 赋值
                    _heroModel.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                }
            }
            // 防重复调用（仅仅首次进Panel调用一次）
            isAlreadyInit = true;
        }
    }
    private void BtnClick(GameObject goObj)
    {
        switch (goObj.name)
        {
            case "back_btn":
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
                break;
            case "startFightBtn":
                // Saving first means GetPKData() below returns the saved selection that gets sent.
                Singleton<GuildModel>.Instance.SavePkData();
                GGameMsgProcess.GetInstance().SendJoinReadyBattleMessage(
                    Singleton<GuildModel>.Instance.readyBattleInfo.war_id,
                    Singleton<GuildModel>.Instance.GetPKData().ToList());
                GameTools.ClosePanelID(PANEL_ID.Guild_Res_War_Choose_Hero_Panel);
                break;
            case "all":
                // Each type button acts only when the type changes: it sets the type, refilters,
                // resets the scroll and, except for "all", sets the job icon.
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.All)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.All;
                    showHeroListType();
                    mScrollView.ResetPosition();
                }
                break;
            case "gedou":
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.NowRange)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.NowRange;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "gedou1";
                }
                break;
            case "tuji":
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.LongRange)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.LongRange;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "tuji1";
                }
                break;
            case "zhuangjia":
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.Tank)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.Tank;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "zhuangjia1";
                }
                break;
            case "duancheng":
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.Doctor)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.Doctor;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "zhiyuan1";
                }
                break;
            case "sheji":
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.Assassin)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.Assassin;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "sheji1";
                }
                break;
            case "juji":
                if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) != BingZhongType.Magician)
                {
                    Singleton<GuildModel>.Instance.type = BingZhongType.Magician;
                    showHeroListType();
                    mScrollView.ResetPosition();
                    jobIcon.spriteName = "juji1";
                }
                break;
        }
    }
    public void InitView()
    {
        crystalLab.text = Singleton<GuildModel>.Instance.readyBattleInfo.crystal.ToString();       // 晶钻
        this.UpdateShowHeroIcon();
    }

    private void UpdateShowHeroIcon()
    {
        // mList collects idle heroes (battleState 0) and mList2 those with any other battleState.
        List<GameTools.ModelData> mList = new List<GameTools.ModelData>();
        List<GameTools.ModelData> mList2 = new List<GameTools.ModelData>();
        foreach (var _item in Singleton<DataPool>.Instance.herosDic)
        {
            GameTools.ModelData model = new GameTools.ModelData();
            model.id = _item.Value.soulId;
            model.power = Formula.GetSoulBattlePower(_item.Value.id);
            CacheSoul cacheSoul = GameTools.GetCacheHasHero(_item.Value.soulId);
            model.level = cacheSoul.level;
            model.quality = cacheSoul.quality;
            if (cacheSoul.battleState != 0)
                mList2.Add(model);
            else
                mList.Add(model);
        }
        // Only idle heroes are sorted; busy heroes are appended in dictionary order, e.g. sorted
        // idle A, B and then busy C give A, B, C.
        mList.Sort(GameTools.SoulOrder);        // 英雄战力从高到低排序
        mList.InsertRange(mList.Count, mList2);

        for (int i = 0; i < mList.Count; i++)
        {
            // id holds the soulId set above, and SpawnHeroIcon receives it as its soulId.
            long _dbId = mList[i].id;       // 英雄的data
            GuildResWar_HeroGrid grid = SpawnHeroIcon(mGrid, _dbId);
            heroGirds.Add(grid);
        }
        showHeroListType();
        // The grid is repositioned both right away and once more through the coroutine.
        GameMain.Instance.StartCoroutine(GridReSort());
        mList.Clear();
        mGrid.Reposition();
    }

    /// <summary>
    /// 按类型显示英雄
    /// </summary>
    public void showHeroListType()
    {
        for (int i = 0; i < heroTypeSelectPicList.Length; i++)
        {
            if (i == (int)Singleton<GuildModel>.Instance.type)
            {
                heroTypeSelectPicList[i].SetActive(true);
            }
            else
            {
                heroTypeSelectPicList[i].SetActive(false);
            }
        }
        foreach (GuildResWar_HeroGrid item in heroGirds)
        {
            // An icon is shown when the filter is All or matches its type, and only if its dbID is
            // not already in tempPkDatas.
            if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) == BingZhongType.All ||
                item.type == Singleton<GuildModel>.Instance.type)
            {
                bool res = false;
                foreach (PkData data in Singleton<GuildModel>.Instance.tempPkDatas)
                {
                    if (data.dbID == item.dbId)
                    {
                        res = true;
                        item.gameObject.SetActive(false);
                        break;
                    }
                }
                if (!res)
                    item.gameObject.SetActive(true);
            }
            else
            {
                item.gameObject.SetActive(false);
            }
        }
        // Job name and description are updated only when the game state is not BossStart.
        if (Singleton<GameStateManager>.Instance.fsm.curStateName != GameStateManager.LevelState.BossStart.ToString())
        {
            if (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) == BingZhongType.All)
            {
                jobNameLab.text = GameTools.GetErrCodeText(2124);
                jobDesLab.text = GameTools.GetErrCodeText(2125);
                jobIconBg.gameObject.SetActive(false);
            }
            else
            {
                // The job config is looked up with the numeric value of the current type.
                Cfg_Job_Info config_Job_Info = StaticDataPool.configJobInfopool.GetStateDataVoById((int)Singleton<GuildModel>.Instance.type);

                jobIconBg.gameObject.SetActive(true);
                jobIcon.spriteName = GetJobIconName(HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type));
                jobNameLab.text = config_Job_Info.job;
                jobDesLab.text = config_Job_Info.des;
            }
        }
        GameMain.Instance.StartCoroutine(GridReSort());
    }

    /// <summary>
    /// 清除面板相关的数据
    /// </summary>
    private void ClearPanelData()
    {
        // 清空英雄池的引用,等待被GC回收
        Singleton<GuildResWarDragHeroPool>.Instance.ClearModel();
        // 清除掉HeroGrid的游戏物体，等待被GC回收
        for (int i = 0; i < heroGirds.Count; i++)
            Singleton<GuildModel>.Instance.ClearAllChildren(heroGirds[i].gameObject);
        // 清除父类grid的引用,等待被GC回收
        Singleton<GuildModel>.Instance.ClearAllChildren(mGrid.gameObject);
        // 清空存贮对象,等待被GC回收
        heroGirds.Clear();
    }

    /// <summary>
    /// 更新英雄活跃状态
    /// </summary>
    /// <param name="dbId"></param>
    /// <param name="setActive"></param>
    public void UpdateSelectHeroList(long dbId, bool setActive)
    {
        var _dbId = dbId;
        string str = null;
        if (setActive)
            str = string.Format("增加英雄 id为 {0}", _dbId);
        else
            str = string.Format("释放英雄 id为 {0}", _dbId);
        Debug.Log(str);
        // FirstOrDefault yields null when no icon has that dbId, and the Unity bool check skips
        // that case.
        var grid = heroGirds.FirstOrDefault(x => x.dbId == _dbId);
        // Icons outside the current filter are left hidden even when setActive is true.
        if (grid && (HotFixTool.RenewEnum<BingZhongType>(Singleton<GuildModel>.Instance.type) == BingZhongType.All ||
            grid.type == Singleton<GuildModel>.Instance.type))
        {
            grid.gameObject.SetActive(setActive);
            GameMain.Instance.StartCoroutine(GridReSort());
        }
    }

    /// <summary>
    /// 实例化头像
    /// </summary>
    /// <param name="skillsGrid"></param>
    /// <param name="soulId"></param>
    /// <returns></returns>
    public GuildResWar_HeroGrid SpawnHeroIcon(UIGrid skillsGrid, long soulId)
    {
        var filePath = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        CacheSoul cacheSoul = GameTools.GetCacheHasHero(soulId);
        ConfigHeroVo config = GameTools.GetCfgHero(soulId);

        GameObject iconObj = GameTools.AddChild(skillsGrid.gameObject, filePath);
        // The object name combines cache id, soulId and config name.
        iconObj.name = cacheSoul.id + " : " + cacheSoul.soulId + " :  " + config.name;
        iconObj.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        iconObj.GetComponent<UIDragScrollView>().enabled = true;
        HeroFramePanel zhaomuPanel = iconObj.GetComponent<HeroFramePanel>();
        zhaomuPanel.SetViewType(HeroFramePanel.ViewType.Type5);
        zhaomuPanel.SetViewDate(cacheSoul);
        GuildResWar_HeroGrid _grid = iconObj.AddComponent<GuildResWar_HeroGrid>();
        // dbId and pkData.dbID come from cacheSoul.id, while heroID is the soulId cast to int.
        _grid.dbId = cacheSoul.id;
        _grid.type = (BingZhongType)(config.type);
        _grid.pkData = new com.lorlatra.battlemodule.PkData();
        _grid.pkData.dbID = cacheSoul.id;
        _grid.pkData.heroID = (int)soulId;
        _grid.pkData.heroName = config.name;
        return _grid;
    }

    private string GetJobIconName(BingZhongType type)
    {
        switch (type)
        {
            case BingZhongType.NowRange: return "gedou1";
            case BingZhongType.LongRange: return "tuji1";
            case BingZhongType.Tank: return "zhuangjia1";
            case BingZhongType.Doctor: return "zhiyuan1";
            case BingZhongType.Assassin: return "sheji1";
            case BingZhongType.Magician: return "juji1";
            // Any other type keeps the sprite name already set.
            default: return jobIcon.spriteName;
        }
    }

    /// <summary>
    /// Repositions now, waits for the end of the frame, then runs callBack if one is given; the
    /// calls here pass none.
    /// </summary>
    System.Collections.IEnumerator GridReSort(Action callBack = null)
    {
        mGrid.Reposition();
        yield return new WaitForEndOfFrame();
        if (callBack != null)
            callBack();
    }
}
