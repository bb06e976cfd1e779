/*
 * Shows a staged paid gift activity. Awake caches widgets, binds the close and buy buttons and
 * asks the server for activity data. ReponseInit handles the reply: it rebuilds the left tab list
 * and keeps or picks the selected entry. FlushRightInfos fills the right side with the stage,
 * artwork, price button, text and reward cells. cur_Vo is the shared selection read by the tab
 * clicks, the countdown, the payment request and the reward preview. Tab and reward cells are
 * reused by index, extra cells are destroyed, and grids are repositioned one frame later.
 */
using com.torlebex.xxjn.proto;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UpgradeGiftActivityPanel2 : MonoBehaviour
{
    /// <summary>
    /// The latest server reply; InitTypeItem builds the tabs from its list.
    /// </summary>
    SC_UpgradeGiftActivity activityVo;
    /// <summary>
    /// Null until the first non-empty reply. The tab click handlers compare against it to ignore
    /// re-selecting the current entry.
    /// </summary>
    OneUpgradeGifg cur_Vo;
    UIGrid left_ItemTypeParent;
    GameObject left_itemTypePrefab;
    UILabel right_Label_Stage;
    GameObject right_itemPrefab;
    UIGrid right_itemsParent;
    UILabel actEndTimeLabel;
    /// <summary>
    /// End time of the selected entry, set in FlushRightInfos and counted down in UpdateEndTime.
    /// </summary>
    DateTime endTime;

    void Awake()
    {

        left_ItemTypeParent = TransformHelper.FindChild<UIGrid>(transform, "tag/Grid");
        left_itemTypePrefab = TransformHelper.FindChild(transform, "tag/TypeItem");
        right_itemPrefab = TransformHelper.FindChild(transform, "Panel/Texture/commodity");
        right_itemsParent = TransformHelper.FindChild<UIGrid>(transform, "Panel/Texture/Drag/Scroll View/Items");
        right_Label_Stage = TransformHelper.FindChild<UILabel>(transform, "Panel/Texture/Label_Stage");
        actEndTimeLabel = TransformHelper.FindChild<UILabel>(transform, "Panel/Texture/2D Sprite/ActEndTime/Label");

        Core.GGameMsgProcess.GetInstance().SendGetUpgradeGiftInfo();

        UIEventListener.Get(TransformHelper.FindChild(transform, "fanghuiB/fanghuiB")).onClick = CloseOnClick;
        UIEventListener.Get(TransformHelper.FindChild(transform, "Panel/Texture/2D Sprite/btn")).onClick = RechargeOnClick;

    }

    /// <summary>
    /// The countdown only starts once an entry is selected, then the label is rebuilt every frame.
    /// </summary>
    void Update()
    {
        if (cur_Vo != null && endTime != null)
        {
            UpdateEndTime();
        }
    }

    /// <summary>
    /// A remaining span of 1 day 2 h 3 m 4 s shows "01:02:03:04"; under one day the day field is
    /// dropped, giving "02:03:04".
    /// </summary>
    void UpdateEndTime()
    {
        DateTime serverTm = GameTools.GetDateTimeFromServerTime();

        TimeSpan ts = endTime - serverTm;

        string remain_time;
        if (ts.Days > 0)
            remain_time = string.Format("{0:d2}:{1:d2}:{2:d2}:{3:d2}", ts.Days, ts.Hours, ts.Minutes, ts.Seconds);
        else
            remain_time = string.Format("{0:d2}:{1:d2}:{2:d2}", ts.Hours, ts.Minutes, ts.Seconds);

        actEndTimeLabel.text = LanguageMgr.Get("TimeLeft") + remain_time;
    }

    void CloseOnClick(GameObject go)
    {
        GameTools.ClosePanelIDManage(PANEL_ID.UpgradeGiftActivityPanel);
    }

    /// <summary>
    /// Builds the payment request from the selected entry: the amount is its cost cast to int and
    /// the recharge id is its entry_id. FlushRightInfos disables this button's collider once every
    /// stage is bought.
    /// </summary>
    void RechargeOnClick(GameObject go)
    {
        PayInfo yinfo = new PayInfo();
        yinfo.type = PAY_TYPE.STAGE_ACTIVITY;
        yinfo.amount = (int)cur_Vo.cost * 1;
        yinfo.roleId = Singleton<DataPool>.Instance.acountInfo.rolerId;
        yinfo.roleName = Singleton<DataPool>.Instance.roleInfo.nickname;
        yinfo.grade = Singleton<DataPool>.Instance.roleInfo.level;
        yinfo.rechargeId = (long)cur_Vo.entry_id;
        yinfo.productName = cur_Vo.name;
        yinfo.productDesc = cur_Vo.name;

        SDKManager.Pay(yinfo);

    }


    /// <summary>
    /// An empty list is ignored and the previous state is kept. On a refresh, the selection is
    /// carried over by activity type; if that type is gone, the first entry is used. The matching
    /// tab's toggle is then switched on.
    /// </summary>
    public void ReponseInit(SC_UpgradeGiftActivity data)
    {
        if (data.list.Count == 0)
            return;
        activityVo = data;

        InitTypeItem();

        int cur_Index = 0;
        if (cur_Vo == null)//第一次进界面
        {
            cur_Vo = data.list[0];
        }
        else
        {
            // Matching by type rather than by reference lets the selection survive a reply whose
            // entries are different objects.
            cur_Index = data.list.FindIndex(delegate (OneUpgradeGifg p) { return p.type == this.cur_Vo.type; });

            if (cur_Index == -1)
            {
                Debug.LogError("找不到活动:" + cur_Vo.type);
                if (data.list.Count > 0)
                {
                    cur_Index = 0;
                }
                else
                {
                    Debug.LogError("没有活动");
                    return;
                }

            }


            cur_Vo = data.list[cur_Index];//保存当前页转向的对象
        }


        FlushRightInfos(cur_Vo);
        left_ItemTypeParent.GetChild(cur_Index).GetComponent<UIToggle>().value = true;
    }

    /// <summary>
    /// Tab cells at or beyond the new list length are destroyed, the remaining cells are reused by
    /// index, and missing ones are cloned from the prefab. For example, 5 existing cells and 3
    /// entries: cells 4 and 3 are destroyed and 0 to 2 are refilled.
    /// </summary>
    void InitTypeItem()
    {//初始化各分页标签

        for (int index = left_ItemTypeParent.transform.childCount - 1; index >= 0; index--)
        {
            if (activityVo.list.Count <= index)
            {
                GameObject.Destroy(left_ItemTypeParent.transform.GetChild(index).gameObject);
            }
        }

        for (int index = 0; index < activityVo.list.Count; index++)
        {
            OneUpgradeGifg vo = activityVo.list[index];
            Transform  left_itemType;
            if (left_ItemTypeParent.transform.childCount <= index)
            {
                left_itemType = NGUITools.AddChild(left_ItemTypeParent.gameObject, left_itemTypePrefab).transform;
                left_itemType.gameObject.SetActive(true);
            }
            else
            {
                left_itemType = left_ItemTypeParent.transform.GetChild(index);
            }

            UI2DSprite typeSprite = TransformHelper.FindChild<UI2DSprite>(left_itemType, "Sprite_Type");
            // A missing icon asset leaves the tab sprite empty instead of failing.
            var spr=HotResources.Load<SpriteRenderer>("Icon/UpgradeGift/icon/" + vo.icon);
            typeSprite.sprite2D = spr ?spr.sprite:null;
            typeSprite.MakePixelPerfect();
            TransformHelper.FindChild<UILabel>(left_itemType, "title").text = vo.name;

            // vo is a per-iteration local, so each tab's handler refreshes the right side with its
            // own entry.
            UIEventListener.Get(left_itemType.gameObject).onClick = delegate (GameObject go)
            {
                if (cur_Vo == vo)//重复点击拦截
                    return;
                FlushRightInfos(vo);
            };

        }
        // Repositioning waits a frame so destroyed tabs are gone and new ones exist before the
        // grid lays out.
        StartCoroutine(flushGrid(left_ItemTypeParent));
    }

    /// <summary>
    /// A zero amount adds no cell. Gold and diamond cells are appended after the item cells on each
    /// refresh; the next FlushRightInfos trims every cell past the item count, so they do not pile
    /// up.
    /// </summary>
    private void addGoldOrDiamondGrid(MoneyType type, int num)
    {
        if (num == 0) return;
        Transform grid = NGUITools.AddChild(right_itemsParent.gameObject, right_itemPrefab).transform;
        grid.gameObject.SetActive(true);

        UILabel txt = grid.transform.GetComponentInChildren<UILabel>();
        UIGrid itemGrid = grid.transform.GetComponentInChildren<UIGrid>();


        CommonReward reward = new CommonReward();

        if (type == MoneyType.gold)
        {
            reward.gold = num;
            txt.text = GameTools.GetErrCodeText(1019);
        }

        if (type == MoneyType.diamond)
        {
            reward.diamond = num;
            txt.text = GameTools.GetErrCodeText(1018);
        }

        GameTools.ShowCommonReward(itemGrid, reward);

    }

    /// <summary>
    /// Fills the right side in this order: end time, stage label, artwork, buy button and texts,
    /// then reward cells.
    /// </summary>
    private void FlushRightInfos(OneUpgradeGifg vo)
    {
        this.endTime = GameTools.GetDateTimeFromNeedServerTime(vo.end_tm);

        // The shown stage is the next one, capped at the total: stage 2 of 5 shows "step: 3/5",
        // and stage 5 of 5 stays "5/5".
        int showStage = vo.stage + 1 > vo.totalStage ? vo.totalStage : vo.stage + 1;

        this.right_Label_Stage.text = "step: "+showStage + "/" + vo.totalStage;
        UITexture tex = TransformHelper.FindChild<UITexture>(transform, "Texture/ModelTexture");
        UI2DSprite sprite = TransformHelper.FindChild<UI2DSprite>(transform, "Texture/ModelSprite");
        sprite.gameObject.SetActive(false);
        // Artwork is tried in order: banner texture, then character model prefab, then item icon
        // sprite. Any model left from the previous entry is destroyed first.
        if (tex.transform.childCount > 0)
            Destroy(tex.transform.GetChild(0).gameObject);
        tex.mainTexture = null;
        var spr=HotResources.Load<Texture>("Icon/UpgradeGift/banner/" + vo.modelID);

        if (spr)
        {
            tex.mainTexture = spr;
            tex.MakePixelPerfect();
        }
        else//换模型
        {
            GameObject model = HotResources.Load<GameObject>("Model/LiHui/Normal/" + vo.modelID);
            if (model != null)
            {
                GameObject g = GameObject.Instantiate(model, tex.transform) as GameObject;
                g.transform.localPosition = new Vector3(325, -447, 0f);
                // This one model id gets a lower vertical offset than the others.
                if (vo.modelID == 6202) //特殊
                {
                    g.transform.localPosition = new Vector3(325, -643, 0f);
                }
                UIPanel UIPanel = TransformHelper.FindChild<UIPanel>(transform, "Panel");
                UIWidget widget = TransformHelper.FindChild<UIWidget>(transform, "Texture/2D Sprite");
                g.GetComponent<RenderQueueModifier>().Set(UIPanel, widget, true);

            }
            else//接小图
            {
                SpriteRenderer spr2 = HotResources.Load<SpriteRenderer>("Icon/item/" + vo.modelID);
                if (spr2 != null)
                {
                    sprite.gameObject.SetActive(true);
                    sprite.sprite2D = spr2.sprite;
                }

            }


        }



        // While stage < totalStage, the button shows cost plus currency symbol and its collider is
        // enabled. Otherwise it shows the sold-out text and the collider is off, so
        // RechargeOnClick only fires for a buyable stage.
        TransformHelper.FindChild<UILabel>(transform, "Panel/Texture/2D Sprite/btn/btn_name_C").text = vo.stage < vo.totalStage ? vo.cost + LanguageMgr.Get("currencySymbol") : "已购完";

        TransformHelper.FindChild(transform, "Panel/Texture/2D Sprite/btn/btn_name_E").SetActive (vo.stage < vo.totalStage);
        TransformHelper.FindChild<BoxCollider>(transform, "Panel/Texture/2D Sprite/btn").enabled = vo.stage < vo.totalStage;
        TransformHelper.FindChild<UILabel>(transform, "Panel/Texture/2D Sprite/labTitle").text = vo.name;
        TransformHelper.FindChild<UILabel>(transform, "Panel/Texture/2D Sprite/GameObject/desc").text = vo.des;

        // Trims cells at or beyond the new item count; this also drops the gold and diamond cells
        // appended last time.
        for (int index = right_itemsParent.transform.childCount - 1; index >= 0; index--)
            if (vo.itemList.Count <= index)
                GameObject.Destroy(right_itemsParent.transform.GetChild(index).gameObject);

        // cur_Vo is set here, before the cells are built, so the tab guard and the buy button
        // refer to this entry.
        cur_Vo = vo;
        //右侧奖励物品绑定
        for (int index = 0; index < vo.itemList.Count; index++)
        {
            int itemId = (int)vo.itemList[index].itemId;
            // An item id of 0 is a placeholder with no cell. The index is still used, so a reused
            // cell at that index is hidden.
            if (itemId == 0)//为0时不显示，作为占位符
            {
                if (right_itemsParent.transform.childCount > index)
                    right_itemsParent.transform.GetChild(index).gameObject.SetActive(false);
                continue;
            }
            int itemNum = (int)vo.itemList[index].num;

            Transform bg;

            if (right_itemsParent.transform.childCount <= index)
            {
                // Cells are kept by item index even when an earlier slot is a placeholder, so each
                // item always lands in the same cell position.
                bg = NGUITools.AddChild(right_itemsParent.gameObject, right_itemPrefab).transform;
                bg.gameObject.SetActive(true);
            }
            else
            {
                bg = right_itemsParent.transform.GetChild(index);
                bg.gameObject.SetActive(true);
            }

            ConfigItemVo itemVo = StaticDataPool.configItemPool.GetConfigItemVo(itemId);


            UILabel txt = bg.GetComponentInChildren<UILabel>();
            txt.text = itemVo.name;
            UIGrid grid = bg.GetComponentInChildren<UIGrid>();


            CommonReward reward = new CommonReward();
            // Negative counts from the data are shown as 0.
            reward.item.Add(new ItemDrop() { type = 0, itemId = itemId, num = itemNum < 0 ? 0 : itemNum });


            GameTools.ShowCommonReward(grid, reward);

        }

        addGoldOrDiamondGrid(MoneyType.diamond, vo.diamond);
        addGoldOrDiamondGrid(MoneyType.gold, vo.gold);


        this.StartCoroutine(flushGrid(right_itemsParent));




    }

    /// <summary>
    /// Waits one frame before laying out, so the cells added or destroyed this frame are settled.
    /// </summary>
    IEnumerator flushGrid(UIGrid grid)
    {
        yield return null;
        grid.Reposition();
        grid.repositionNow = true;
        NGUITools.SetDirty(grid.gameObject);
    }






    /// <summary>
    /// 显示预览
    /// </summary>
    public void ShowRewardView()
    {
        // Copies each of the selected entry's items with its own type, with negative counts
        // clamped to 0. Non-zero gold and diamond are added, and the result is opened as one
        // reward panel.
        CommonReward reward = new CommonReward();
   
        for (int index = 0; index < cur_Vo.itemList.Count; index++)
        {
            reward.item.Add(new ItemDrop()
            {
                type =cur_Vo.itemList[index].type,
                itemId = cur_Vo.itemList[index].itemId,
                num =cur_Vo.itemList[index].num < 0 ? 0 : cur_Vo.itemList[index].num
            });
        }


        if (cur_Vo.gold != 0) reward.gold = cur_Vo.gold;
        if (cur_Vo.diamond != 0) reward.diamond = cur_Vo.diamond;
        Singleton<SceneMgr>.Instance.CreateCommandPanel(reward, null);

    }


}
