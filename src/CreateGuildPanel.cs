/*
 * Builds the guild-creation form: it shows the level, gold and diamond costs from config, pages
 * five emblem choices out of the emblem config, and cycles a frame preview through the level-frame
 * config. OnEnable wires the clicks and fills the emblem slots from sprites 0–4. It then resets
 * the paging state and draws the first page. Clicking a slot copies that emblem into the preview
 * sprite and records emblemId. The create button runs a chain of local checks before any request
 * is sent. ResetUnionEmblem moves to the next page of emblems.
 */
using System.Collections.Generic;
using Core;
using UnityEngine;

public class CreateGuildPanel : PanelUnit {
    /// <summary>
    /// Config id of the emblem the player picked. It stays 0 until a slot is clicked, and the
    /// create button refuses to send while it is 0.
    /// </summary>
    public int emblemId = 0;
    /// <summary>
    /// Page counter for the emblem list. ShowUnionLevelFrame multiplies it by emblemChoseCount to
    /// find the first config shown.
    /// </summary>
    public int emblemClickNums = 0;
    /// <summary>
    /// Level key into configUnionLevelFramePool for the preview frame. It stays between 1 and the
    /// pool's count through the Left/Right buttons.
    /// </summary>
    public int frameLevel = 0;
	public List<UI2DSprite> spr2DEmblemList = new List<UI2DSprite>();
    /// <summary>
    /// Page size for emblem paging, set from the slot list's count (5) on enable.
    /// </summary>
    public int emblemChoseCount = 0;

    /// <summary>
    /// Sprites 0–4 are the selectable emblem slots, 5 is the player's chosen-emblem preview and 6
    /// is the frame preview.
    /// </summary>
    public UI2DSprite spr2DEmblemMyself { get { return basePanel.sprite[5]; } }
    public UI2DSprite spr2DFrameMyself { get { return basePanel.sprite[6]; } }

    /// <summary>
    /// Handlers are added here on every enable and removed again in OnDisable, so each click
    /// makes one BtnClick or BtnClickEmblem call.
    /// </summary>
    public override void OnEnable()
    {
        foreach (GameObject go in basePanel.btns) { UIEventListener.Get(go).onClick += BtnClick; }

        // Cleared first so that repeated enables do not grow the list past the five slots the
        // paging arithmetic indexes.
        spr2DEmblemList.Clear();
        for (int i = 0; i < 5; i++) {
            spr2DEmblemList.Add(basePanel.sprite[i]);
            UIEventListener.Get(basePanel.sprite[i].gameObject).onClick += BtnClickEmblem;
        }
        // Starting at page 0 makes the first page show config positions 0–4.
        emblemClickNums = 0;
        emblemChoseCount = spr2DEmblemList.Count;

        frameLevel = 1;
        ShowFrameMyself();

        InitView();
        // Clears every slot highlight, since no slot is marked as chosen on a fresh open.
        HidePressSprite();
    }
    public override void OnDisable() {
        foreach (GameObject go in basePanel.btns) { UIEventListener.Get(go).onClick -= BtnClick; }
        for (int i = 0; i < 5; i++) { UIEventListener.Get(basePanel.sprite[i].gameObject).onClick -= BtnClickEmblem; }
        // Drops the sprite images so the slots do not keep their textures while the panel is
        // hidden.
        for (int i = 0; i < spr2DEmblemList.Count; i++) { spr2DEmblemList[i].sprite2D = null; }
        spr2DEmblemList.Clear();
        spr2DEmblemMyself.sprite2D = null;
        spr2DFrameMyself.sprite2D = null;
    }

    public void InitView() {
        // 创建工会等级限制
        CfgConstVo const25 = StaticDataPool.configConstPool.GetCfgConstVo(25);
        // 创建工会金币限制
        CfgConstVo const26 = StaticDataPool.configConstPool.GetCfgConstVo(26);
        // 创建工会钻石限制
        CfgConstVo const27 = StaticDataPool.configConstPool.GetCfgConstVo(27);
        // 重置徽章钻石限制
        CfgConstVo const82 = StaticDataPool.configConstPool.GetCfgConstVo(82);

        // Labels 0–3 show the level, gold and diamond costs for creation and the diamond cost of
        // an emblem reset, taken from const ids 25, 26, 27 and 82.
        basePanel.label[0].text = const25.value.ToString();
        basePanel.label[1].text = const26.value.ToString();
        basePanel.label[2].text = const27.value.ToString();
        basePanel.label[3].text = const82.value.ToString();

        string picStr = FixTool.GetArrStringToString(ResourcePath.Icon.chapterBgPicprePath, @"/", "map7");
        ShowUnionLevelFrame();
    }

    /// <summary>
    /// Fills the five slots with a window of emblemChoseCount consecutive configs, starting at page
    /// × size modulo the config count and wrapping to the first config when it runs off the end.
    /// Ids are taken as position + 1.
    /// </summary>
    private void ShowUnionLevelFrame() {
        // 获取未遍历的徽章个数
        int cfgCnt = StaticDataPool.configUnionEmblemPool.GetList().Count;
        // 计算左侧坐标起始点
        int startNum = (emblemClickNums*emblemChoseCount)%cfgCnt;
        // 计算右侧坐标起始点 (未遍历个数大于选取个数则先右侧遍历)
        int opNum = cfgCnt - startNum;
        // If at least a full page remains after startNum, the first loop covers the whole page.
        // Otherwise it runs to the end of the list and the second loop wraps around.
        int fromRight = opNum >= emblemChoseCount ? startNum + emblemChoseCount : cfgCnt;
        // 计算是否需要循环遍历
        int fromLeft = emblemChoseCount - opNum;

        // Example with 12 configs on page 2: startNum = 10 % 12 = 10 and opNum = 2, so ids 11 and
        // 12 go to slots 10%5 = 0 and 11%5 = 1. Slot index is i modulo page size, so a page
        // starting mid-list (say startNum 3) fills slots 3, 4, 0, 1, 2.
        for (int i = startNum; i < fromRight; i++) ShowEmblemSprite(i+1, spr2DEmblemList[i%emblemChoseCount], i%emblemChoseCount);
        // Wrapped part: startNum + opNum equals the config count. Continuing the example, fromLeft
        // = 3, so ids 1, 2 and 3 land in slots (12+0)%5 through (12+2)%5, which are 2, 3 and 4.
        // When fromLeft is zero or negative, this loop does nothing.
        for (int i = 0; i < fromLeft; i++) ShowEmblemSprite(i+1, spr2DEmblemList[(startNum+opNum+i)%emblemChoseCount], (startNum+opNum+i)%emblemChoseCount);
    }

    /// <summary>
    /// Draws the emblem icon and stores the id and slot index on the sprite's GuildGetEmblemId
    /// component. A click later reads them back from there. The preview sprite gets index -1.
    /// </summary>
    private void ShowEmblemSprite(int id, UI2DSprite emblemSprite2D, int index = -1) {
        CfgUnionEmblemVo cfg = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(id);
        GameTools.ShowGuildEmblemIcon(emblemSprite2D, cfg.icon.ToString());

        GuildGetEmblemId getid = emblemSprite2D.GetComponent<GuildGetEmblemId>();
        getid.emblemId = id;
        getid.emblemIndex = index;
    }

    /// <summary>
    /// Reads the id and slot stored by ShowEmblemSprite. It copies that emblem into the preview and
    /// highlights only the clicked slot's view.
    /// </summary>
    private void BtnClickEmblem(GameObject go) {
        GuildGetEmblemId getid = go.GetComponent<GuildGetEmblemId>();
        emblemId = getid.emblemId;
        ShowEmblemSprite(emblemId, spr2DEmblemMyself);
        HidePressSprite();
        basePanel.view[getid.emblemIndex].gameObject.SetActive(true);
    }

    private void HidePressSprite() {
        for (int i = 0; i < basePanel.view.Length; i++) basePanel.view[i].gameObject.SetActive(false);
    }

    /// <summary>
    /// Moves to the next page of emblems and clears the highlight. emblemId is kept, so the earlier
    /// pick still counts for creation.
    /// </summary>
    public void ResetUnionEmblem() {
        emblemClickNums++;
        ShowUnionLevelFrame();
        HidePressSprite();
    }

    private void ShowFrameMyself() {
        CfgUnionLevelFrameVo cfg = StaticDataPool.configUnionLevelFramePool.GetStaticDataVo(frameLevel);
        GameTools.ShowGuildEmblemIcon(spr2DFrameMyself, cfg.icon);
        // Label 4 shows text 3179 with the frame's level filled in.
        basePanel.label[4].text = GameTools.GetErrCodeText(3179, new string[] {cfg.level.ToString()});
    }

	public void BtnClick(GameObject obj) {
        switch (obj.name) {
            case "chuangjian":
                // Because emblemId is not reset on enable, a pick from an earlier opening of the
                // panel also passes this check.
                if (emblemId == 0) {
                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(3180));
                    break;
                }
                // 创建工会等级限制
                CfgConstVo const25 = StaticDataPool.configConstPool.GetCfgConstVo(25);
                // 创建工会金币限制
                CfgConstVo const26 = StaticDataPool.configConstPool.GetCfgConstVo(26);
                // 创建工会钻石限制
                CfgConstVo const27 = StaticDataPool.configConstPool.GetCfgConstVo(27);

                // Checks run in this order: level, gold, diamonds, non-empty name, then the
                // mask-word filter. The first one that fails shows its tip, and the create request
                // is sent only when all pass.
                if (Singleton<DataPool>.Instance.roleInfo.level >= const25.value) 
                { // 等级限制
                    if (Singleton<DataPool>.Instance.roleInfo.gold >= const26.value)
                    { // 金币限制
                        if (Singleton<DataPool>.Instance.roleInfo.diamond >= const27.value)
                        { // 钻石限制
                            if (basePanel.inputs[0].value != "")
                            {
                                // The request goes out only when the name passes the mask-word
                                // check; otherwise tip 2046 is shown.
                                if (!StaticDataPool.configMaskWordPool.GetInMaskWordBeing(basePanel.inputs[0].value))
                                {
                                    GGameMsgProcess.GetInstance().SendCreateGuildMessage(basePanel.inputs[0].value, emblemId);
                                }
                                else
                                {
                                    SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2046));
                                }
                                
                            }
                            else 
                            { // 未输入工会名称
                                SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(2047));
                            }
                        }
                        else
                        {
                            SceneMgr.Instance.CreateTip("钻石不足");
                        }
                    }
                    else
                    {
                        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(15));
                    }
                }
                else
                {
                    SceneMgr.Instance.CreateTip(
                        GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2048), 
                            new string[] {
                                const25.value.ToString()
                            }
                        )
                    );
                }
                break;
            case "quxiao":
                GameTools.ClosePanelID(PANEL_ID.Guild_Create_Panel);
                break;
            case "btn_reset_emblem": // 重置徽章
                CfgConstVo const82 = StaticDataPool.configConstPool.GetCfgConstVo(82);
                // Only the diamond balance is checked here before the request is sent. Re-paging
                // the emblems is left to ResetUnionEmblem.
                if (Singleton<DataPool>.Instance.roleInfo.diamond >= const82.value) {
                    GGameMsgProcess.GetInstance().SendResetUnionEmblem();
                }
                else {
                    // When diamonds are short, a confirm panel offers GameTools.buyDiamond instead
                    // of sending.
                    SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), GameTools.buyDiamond, null, null, null, 0);
                }
                break;
            case "Right_btn": // 创建徽章icon切换视图
                // Wraps forward: with 3 frame levels, level 3 goes to 1 and level 2 goes to 3.
                frameLevel = frameLevel >= StaticDataPool.configUnionLevelFramePool._datapool.Count ? 1 : frameLevel+1;
                ShowFrameMyself();
                break;
            case "Left_btn": // 创建徽章icon切换视图
                // Wraps backward: level 1 goes to the pool's count and level 3 goes to 2.
                frameLevel = frameLevel <= 1 ? StaticDataPool.configUnionLevelFramePool._datapool.Count : frameLevel-1;
                ShowFrameMyself();
                break;
        }
    }
}
