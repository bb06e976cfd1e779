/*
 * Shows where one soul's fragments come from, for the soul set in soulId. On Start it wires the
 * buttons, then looks up the hero config and, through its frag_id, the fragment item config. It
 * then draws the portrait and fills two horizontally centred grids, one with skill ids and one
 * with origin ids. Each grid is spawned by a coroutine on GameMain, and every spawned child is
 * named after its zero-based position. That naming is what lets the arrow checks parse the centred
 * child's name back into an index.
 */
using System.Collections;
using System.Linq;
using UnityEngine;

/// <summary>
/// 获取魂灵
/// </summary>
public class GetSoulOriginPanel : MonoBehaviour
{
    //魂灵ID
    public int soulId;
    //关闭按钮
    public GameObject btnClose;
    //魂灵立绘
    public GameObject soulLiHui;
    //技能GridTable
    public UIGrid gridSkill;
    //左滑按钮
    public GameObject btnSkillLeft;
    //右滑按钮
    public GameObject btnSkillRight;
    //碎片GridTable
    public UIGrid gridOrigin;
    //左滑按钮
    public GameObject btnOriginLeft;
    //右滑按钮
    public GameObject btnOriginRight;
    //魂灵信息
    private ConfigHeroVo heroVo = null;
    //碎片信息
    private ConfigItemVo itemVo = null;

    /// <summary>
    /// The click handlers are attached first, and InitData must run before InitView because the
    /// view code reads heroVo and itemVo.
    /// </summary>
    private void Start()
    {
        AddBtnEvent();
        InitData();
        InitView();
    }

    /// <summary>
    /// start初始化数据
    /// </summary>
    void InitData()
    {
        // If no hero config is found, the fragment config is never looked up and itemVo stays
        // null, so InitGridOrigin builds nothing.
        heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soulId);
        if (heroVo != null)
            itemVo = StaticDataPool.configItemPool.GetConfigItemVo((int)heroVo.frag_id);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    void InitView()
    {
        //立绘
        UILiHuiManager.Instance.SpawnJiNiangLiHui(soulLiHui, soulId, UI_LiHui_Source.ExamplePanel);
        // Once the portrait is spawned, every direct child of its "LiHui" node that has a
        // MeshRenderer gets sortingOrder 1; a missing node or renderer is skipped.
        Transform liHuiTransform = soulLiHui.transform.Find("LiHui");
        if (liHuiTransform)
        {
            for (int i = 0; i < liHuiTransform.childCount; i++)
            {
                var item = liHuiTransform.GetChild(i);
                if (item == null) continue;

                var meshRenderer = item.GetComponent<MeshRenderer>();
                if (meshRenderer == null) continue;

                meshRenderer.sortingOrder = 1;
            }
        }

        //升星信息
        InitLabel();
        //技能信息
        InitGridSkill();
        //碎片信息
        InitGridOrigin();
    }

    void InitLabel()
    {
        if (heroVo == null || itemVo == null)
        {
            return;
        }
    }

    void InitGridSkill()
    {

        // Each skill id becomes a one-element object array, the row shape handed to
        // SpawnDragItems.
        ArrayList dragItemDataList = new ArrayList();
        for (int i = 0; i < heroVo.skill_ids.Length; i++)
        {
            dragItemDataList.Add(new object[] { heroVo.skill_ids[i] });
        }
        var spawnedItemPath = UI.JiNengSoulOriginItem;
        int indexItem = 0;
        // The first callback names each spawned item from a counter held by the closure, giving
        // "0", "1" and so on; the second recentres the grid and sets the arrows, which read those
        // names back as indexes.
        GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(gridSkill, dragItemDataList, spawnedItemPath, 1, (item) =>
        {
            JiNengSoulOriginItem rt = item as JiNengSoulOriginItem;
            rt.transform.name = indexItem.ToString();
            indexItem++;
        }, () =>
        {
            gridSkill.GetComponent<UICenterOnChild>().Recenter();
            ShowOrHideBtnSkillLeftOrRight();
        }));
    }

    void InitGridOrigin()
    {
        if (itemVo == null)
            return;
        
        // flag is true when the fragment lists any origin: SetStar then gets 0 and the grid is
        // filled; otherwise SetStar gets 1 and the grid is not touched.
        bool flag = !string.IsNullOrEmpty(itemVo.origin);
        gameObject.GetComponent<selectManager>().SetStar(flag == true ? 0 : 1);
        if (flag)
        {
            ArrayList dragItemDataList = new ArrayList();
            // origin holds comma-separated integers, e.g. "101,205" yields rows 101 and 205;
            // int.Parse throws on any piece that is not an integer, such as the empty piece after
            // a trailing comma.
            var dropArr = itemVo.origin.Split(',').ToArray();
            foreach (string dropItem in dropArr)
            {
                dragItemDataList.Add(new object[] { int.Parse(dropItem) });
            }

            int indexItem = 0;
            var spawnedItemPath = UI.DragItem.prePath + "/" + UI.DragItem.originItem;
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(gridOrigin, dragItemDataList, spawnedItemPath, 1, (item) =>
            {
                // Each origin item also receives the fragment's own item id besides its origin id.
                OriginItem rt = item as OriginItem;
                rt.SetItemID(itemVo.id);
                rt.transform.name = indexItem.ToString();
                indexItem++;
            }, () =>
            {
                gridOrigin.GetComponent<UICenterOnChild>().Recenter();
                ShowOrHideBtnOriginLeftOrRight();
            }));
        }

    }

    private void AddBtnEvent()
    {
        UIEventListener.Get(btnClose).onClick += BtnOnClick;
        UIEventListener.Get(btnSkillLeft).onClick += BtnOnClick;
        UIEventListener.Get(btnSkillRight).onClick += BtnOnClick;
        UIEventListener.Get(btnOriginLeft).onClick += BtnOnClick;
        UIEventListener.Get(btnOriginRight).onClick += BtnOnClick;
    }

    /// <summary>
    /// Dispatches on the clicked object's name, so each button must be named exactly as in its
    /// case; any other name does nothing.
    /// </summary>
    void BtnOnClick(GameObject go)
    {
        UICenterOnChild centerOnSkillComponent = gridSkill.GetComponent<UICenterOnChild>();
        UICenterOnChild centerOnOriginComponent = gridOrigin.GetComponent<UICenterOnChild>();
        switch (go.name)
        {
            case "guanbiB":
                GameTools.ClosePanelID(PANEL_ID.GetSoulOriginPanel);
                break;
            case "btn_left_origin":
                // Left arrows call SwitchOffset with -1 and right arrows with 1, and the matching
                // pair of arrows is re-evaluated straight after.
                centerOnOriginComponent.SwitchOffset(-1, 0);
                ShowOrHideBtnOriginLeftOrRight();
                break;
            case "btn_right_origin":
                centerOnOriginComponent.SwitchOffset(1, 0);
                ShowOrHideBtnOriginLeftOrRight();
                break;
            case "btn_left_skill":
                centerOnSkillComponent.SwitchOffset(-1, 0);
                ShowOrHideBtnSkillLeftOrRight();
                break;
            case "btn_right_skill":
                centerOnSkillComponent.SwitchOffset(1, 0);
                ShowOrHideBtnSkillLeftOrRight();
                break;

        }
    }

    void ShowOrHideBtnSkillLeftOrRight()
    {
        UICenterOnChild centerOnChild = gridSkill.GetComponent<UICenterOnChild>();
        // With 3 skills the names run 0 to 2: at index 0 only the right arrow shows, at 1 both
        // show, and at 2 only the left one shows.
        int itemIndex = int.Parse(centerOnChild.mCenteredObject.name);
        btnSkillLeft.gameObject.SetActive(itemIndex > 0 && itemIndex < centerOnChild.transform.childCount);
        bool showRightBtn = (itemIndex >= 0) && (itemIndex < centerOnChild.transform.childCount - 1);
        btnSkillRight.gameObject.SetActive(showRightBtn);
    }


    void ShowOrHideBtnOriginLeftOrRight()
    {
        UICenterOnChild centerOnChild = gridOrigin.GetComponent<UICenterOnChild>();
        // Same rule as the skill grid, so a single origin entry at index 0 hides both arrows.
        int itemIndex = int.Parse(centerOnChild.mCenteredObject.name);
        btnOriginLeft.gameObject.SetActive(itemIndex > 0 && itemIndex < centerOnChild.transform.childCount);
        bool showRightBtn = (itemIndex < centerOnChild.transform.childCount - 1) && (itemIndex >= 0);
        btnOriginRight.gameObject.SetActive(showRightBtn);
    }

}
