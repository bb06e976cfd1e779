/*
 * Lets the player swap one soul on the battle formation for another. When enabled, it fills
 * gridSoul with a tile for each DbId in curMartixSoulDbIdNums, and if curSoulDbId is nonzero it
 * also shows that incoming soul under the soul object. Clicking a tile through SelectSoulAddBtn
 * moves the selection marker and sets selectSoulDbId. OK needs both ids, plays the ground effect
 * on the chosen cell and then runs either the friend or the normal replacement.
 */
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class ChangeGirlPanel : MonoBehaviour
{
    public GameObject btnOk;
    public GameObject btnNo;
    public UIGrid gridSoul;
    public GameObject soul;
    public GameObject selectSprite;
    /// <summary>
    /// SelectSoulAddBtn writes this when a tile is clicked, and zero means nothing is selected.
    /// </summary>
    public long selectSoulDbId;
    /// <summary>
    /// AddSoul copies this from curSoulDbId as the incoming soul, and zero means there is none.
    /// </summary>
    public long prepareSoulDbId;


    public ReadyFightModel readyFightModel
    {
        get { return DataPool.shareFightData.readyFightModel; }
    }

    public PersistentModel persistentModel
    {
        get { return DataPool.shareFightData.persistentData; }
    }


    void Awake()
    {
        UIEventListener.Get(btnOk).onClick += BtnOnClick;
        UIEventListener.Get(btnNo).onClick += BtnOnClick;
        // Parks the selection marker far to the side so it stays out of view until a tile click
        // reparents it.
        selectSprite.transform.localPosition = new Vector3(10000f, 0f, 0f);
        selectSoulDbId = 0;
        prepareSoulDbId = 0;
    }

    private void OnEnable()
    {
        AddSoulsToGrid();
        AddSoul();
    }

    private void BtnOnClick(GameObject go)
    {

        // Buttons are told apart by GameObject name, so renaming "btnOK" or "btnCancel" in the
        // prefab changes which branch runs, and any other name skips both cases and simply closes.
        switch (go.name)
        {
            case "btnOK":
                // If either id is missing, tip 3119 is shown and the method returns before the
                // close below, so the panel stays open for another choice.
                if (selectSoulDbId == 0 || prepareSoulDbId == 0)
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(3119));
                    return;
                }
                else
                {
                    BtnOKCallBack();
                }
                break;
            case "btnCancel":
                break;
        }
        // Clearing curSoulDbId means AddSoul shows no incoming soul the next time the panel opens,
        // unless something sets it again.
        DataPool.shareFightData.persistentData.modelData.curSoulDbId = 0;
        GameTools.ClosePanelID(PANEL_ID.ChangeGirlPanel);
    }

    private void BtnOKCallBack()
    {
        // The effect plays on the cell where the selected soul stands now, before the replacement
        // changes the matrix.
        ShowTeXiaoGuang(selectSoulDbId);
        if (DataPool.shareFightData.persistentData.IsFriendSoul(selectSoulDbId))
        {
            ReplaceFriendSoul(selectSoulDbId);
        }
        else
        {
            ReplaceSoul(selectSoulDbId);
        }
    }


    void ShowTeXiaoGuang(long dbId)
    {
        PersistentModel persistent = DataPool.shareFightData.persistentData;
        // The cell comes back as [row, col], and an empty list means the soul is not on the
        // matrix, so nothing plays.
        List<int> arr = persistent.GetCurSoulDbIdMartixPosition(dbId);
        if (arr.Count > 0)
        {

            int row = arr[0];
            int col = arr[1];
            Transform md = LevelReady_MatrixMgr.Instance.leftMatrix[row][col].ground.transform;
            GameObject returnTeXiao2 = md.Find("dipanguang").gameObject;

            if (returnTeXiao2)
            {
                CFx_DestroyByTimer des = returnTeXiao2.GetComponent<CFx_DestroyByTimer>();
                des.curTimer = 0;
                // Deactivating and then reactivating the effect retriggers its enable callbacks,
                // which together with the zeroed timer restarts it.
                returnTeXiao2.SetActive(false); returnTeXiao2.SetActive(true);
            }
        }
    }

    private void AddSoul()
    {
        long dbId = DataPool.shareFightData.persistentData.modelData.curSoulDbId;
        if (dbId == 0)
            return;
        prepareSoulDbId = dbId;

        string itemStr = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        GameObject go = GameTools.AddChild(soul.gameObject, itemStr);
        ReadyFightModel.HeroInfo info = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];
        go.transform.localScale = new Vector2(1, 1);
        go.transform.localPosition = Vector3.zero;
        // Names the tile "dbId : heroId :  name", so DbId 42 with hero 7 gives "42 : 7 :  "
        // followed by the name.
        go.name = dbId + " : " + info.heroId + " :  " + info.name;
        go.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        go.GetComponent<UIDragScrollView>().enabled = true;

        HeroFramePanel scrip = go.GetComponent<HeroFramePanel>();
        // battleType 4 gives the frame view Type2, and every other battle type uses Type3.
        bool isCooperative = readyFightModel.battleType == 4;
        if (isCooperative)
            scrip.SetViewType(HeroFramePanel.ViewType.Type2);
        else
            scrip.SetViewType(HeroFramePanel.ViewType.Type3);
        scrip.SetViewDate(info.soul);
    }


    void AddSoulsToGrid()
    {
        var persistentData = DataPool.shareFightData.persistentData;
        // Builds one tile per DbId in list order, and friend souls take their data from the
        // friend's soul list instead of _curSelectHeroInfosList.
        List<long> curMartixSoulDbIdNums = persistentData.curMartixSoulDbIdNums;
        for (int i = 0; i < curMartixSoulDbIdNums.Count; i++)
        {
            if (persistentData.IsFriendSoul(curMartixSoulDbIdNums[i]))
            {
                AddOneSoulFriendToGrid(gridSoul, curMartixSoulDbIdNums[i]);
            }
            else
            {
                AddOneSoulToGrid(gridSoul, curMartixSoulDbIdNums[i]);
            }
        }
        gridSoul.repositionNow = true;
        gridSoul.Reposition();
    }

    void AddOneSoulFriendToGrid(UIGrid grid, long dbId)
    {
        SimpleSoulUnit soul = GetFriendSoul(dbId);

        // A DbId with no match in the current friend's soul list gets no tile.
        if (soul == null)
        {
            return;
        }

        string itemStr = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;
        GameObject go = GameTools.AddChild(grid.gameObject, itemStr);
        ConfigHeroVo configHero1 = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.soulId);
        // Friend tiles take their id and name from the hero config for the soul's soulId, and they
        // always use view Type3 whatever the battle type.
        go.transform.name = FixTool.GetArrStringToString(dbId.ToString(), " : ", configHero1.id.ToString(), " :  ", configHero1.name);
        go.transform.localScale = new Vector2(1, 1);
        go.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        go.GetComponent<UIDragScrollView>().enabled = true;

        HeroFramePanel scrip = go.GetComponent<HeroFramePanel>();
        scrip.SetViewType(HeroFramePanel.ViewType.Type3);
        scrip.SetViewDate(soul);
        SelectSoulAddBtn selectSoulScrip = go.AddComponent<SelectSoulAddBtn>();
        selectSoulScrip.InitData(selectSprite, this, dbId);
    }


    SimpleSoulUnit GetFriendSoul(long dbId)
    {
        // Picks the friend whose rid equals curZhuZheng_friendbId, then scans that friend's
        // soulUnit list for the first soulDbId match, returning null if none matches.
        CheerFriendInfoUnit friendInfo = Singleton<FightModel>.Instance.zhuzheng_friends.Find(
            t => t.rid == Singleton<FightModel>.Instance.curZhuZheng_friendbId);

        SimpleSoulUnit soul = null;
        foreach (var item in friendInfo.soulUnit)
        {
            if (dbId == item.soulDbId)
            {
                soul = item;
                break;
            }
        }

        return soul;
    }

    void AddOneSoulToGrid(UIGrid grid, long dbId)
    {
        string itemStr = UI.DragItem.battlePrePath + "/" + UI.DragItem.ReadyFightScene_HeroGrid;

        ReadyFightModel.HeroInfo info = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];
        GameObject go = GameTools.AddChild(grid.gameObject, itemStr);
        go.transform.localScale = new Vector2(1, 1);

        go.name = FixTool.GetArrStringToString(dbId.ToString(), " : ", info.heroId.ToString(), " :  ", info.name);
        go.GetComponent<UIDragScrollView>().gameObject.SetActive(true);
        go.GetComponent<UIDragScrollView>().enabled = true;

        HeroFramePanel scrip = go.GetComponent<HeroFramePanel>();
        bool isCooperative = readyFightModel.battleType == 4;
        if (isCooperative)
            scrip.SetViewType(HeroFramePanel.ViewType.Type2);
        else
            scrip.SetViewType(HeroFramePanel.ViewType.Type3);
        scrip.SetViewDate(info.soul);
        SelectSoulAddBtn selectSoulScrip = go.AddComponent<SelectSoulAddBtn>();
        selectSoulScrip.InitData(selectSprite, this, dbId);
    }

    ReadyFightScene_DragHeroGrid GetDragHero(long dbId)
    {
        // Makes sure the drag pool holds a model for this DbId, spawning one through AddDragHero
        // when it is missing, and then pops it out of the pool.
        ReadyFightScene_DragHeroGrid dragHeroMode = dragHeroPool.Instance.HasHeroModel(dbId);
        if (dragHeroMode == null)
        {
            AddDragHero(dbId);
        }
        return dragHeroPool.Instance.PopDragHeroModel(dbId);
    }

    ReadyFightScene_DragHeroGrid AddDragHero(long dbId)
    {
        ReadyFightScene_DragHeroGrid dragHeroMode = dragHeroPool.Instance.HasHeroModel(dbId);
        if (dragHeroMode == null)
        {
            // The friend flag comes from IsFriendSoul, and the new model is pushed so that a later
            // PopDragHeroModel can return it.
            dragHeroMode = dragHeroPool.Instance.SpawnDragHeroModel(false, DataPool.shareFightData.persistentData.IsFriendSoul(dbId), dbId);
            dragHeroPool.Instance.PushDragHeroModel(dragHeroMode);
        }
        return dragHeroMode;
    }

    void ReplaceSoul(long dbId)
    {
        ReadyFightScene_DragHeroGrid dragHeroMode = GetDragHero(dbId);
        dragHeroMode.ReplaceHeroFormUI();
    }

    void ReplaceFriendSoul(long dbId)
    {
        PersistentModel persistent = DataPool.shareFightData.persistentData;
        List<int> arr = persistent.GetCurSoulDbIdMartixPosition(dbId);
        if (arr.Count > 0)
        {
            int row = arr[0];
            int col = arr[1];

            // Empties the friend's cell, then writes prepareSoulDbId with its heroId into that
            // same row and column, and finally removes the incoming soul from readyFightModel.
            persistent.ResetMarixUnit(row, col);

            int heroInfoId1 = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[prepareSoulDbId].heroId;
            persistent.SetMatrixUnit(row, col, prepareSoulDbId, heroInfoId1);

            readyFightModel.RemoveOneHero(prepareSoulDbId);
        }
    }
}
