/*
 * Draws one chapter entry: a background picture chosen by chapter id, a lock when the chapter
 * cannot be clicked, a star progress fill and a ruby hint. Clicks on the background go to
 * selectSignal. The ruby hint has two sources: with the expedition panel open it reflects
 * expedition timers for this chapter, otherwise it marks chapter star boxes that are ready to
 * open. ShowDoubleActRubyState can only switch the hint on, so calling it after showRubyState
 * keeps the hint on, while a later showRubyState can turn it off again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 每一个章节项
/// </summary>
public class ChapterItem : DragItemPanel {
    public EctypeChapterInfo chapterInfo;//章节信息
    UI2DSprite m_chapterBg;//图标背景
    UISprite m_whiteBg;//白色背景
    UISprite m_lockBg;//上锁背景
    UISprite m_sliderSp;//百分比
    public UILabel chapterNum;
    public Action<ChapterItem> selectSignal;//选中信号
    void Awake() {
        m_whiteBg = GetComponent<UISprite>();
        m_chapterBg = TransformHelper.FindChild<UI2DSprite>(transform, "chapterBg");//白色背景里面的背景
        m_sliderSp = TransformHelper.FindChild<UISprite>(transform, "slider");//百分比进度条
        m_lockBg = TransformHelper.FindChild<UISprite>(transform, "lock");//上锁
        UIEventListener.Get(m_chapterBg.gameObject).onClick += ClickItem;
    }
    public override void InitModel(object arg) {
        chapterInfo = (EctypeChapterInfo)arg;
        InitView();
    }
    public void ClickItem(GameObject obj) {
        selectSignal?.Invoke(this);
    }
    public void InitView() {
        string path = "UI/FightPanels/door/bg_fight_door_ep" + chapterInfo.chapterId;
        m_chapterBg.sprite2D = FixTool.LoadSprite(path);
        m_lockBg.gameObject.SetActive(!chapterInfo.canClick);
        // The fill is stars earned over total stars, e.g. 12 of 30 gives 0.4.
        m_sliderSp.fillAmount =(float)chapterInfo.allStartNum / chapterInfo.curAllVoStarNum;
        showRubyState();
    }
    /// <summary>
    /// 是否显示可开宝箱的提示
    /// </summary>
    public void showRubyState() {
        transform.Find("expetionLab").gameObject.SetActive(false);
        var panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.ExpeditionPanel] as ExpeditionPanel;
        if (panel.mRoot != null && panel.mRoot.activeSelf) {
                transform.Find("ruby").gameObject.SetActive(false);
                var list = Singleton<DataPool>.Instance.expeditionModel.getExpeditionList(chapterInfo.chapterId);
                foreach (var item in list) {
                    var cache = Singleton<DataPool>.Instance.expeditionModel.getExpedition(item.vo.id);
                    if (cache != null) {
                    // Time left is the duration minus the time since the start. For example, a
                    // duration of 3600 with the expedition started 4000 ago gives -400 and lights
                    // the ruby. With several expeditions, the ruby and the expedition label can
                    // both end up shown.
                    int leftTime = item.vo.time- (Singleton<DataPool>.Instance.GetServerTime() - cache.startTime);
                        if (leftTime <= 0) {
                            transform.Find("ruby").gameObject.SetActive(true);
                        }
                        else {
                            transform.Find("expetionLab").gameObject.SetActive(true);
                        }
                    }
                }
        }
        else {
            bool showSign = false;
            // Chapter ids are 1-based here, so chapter 1 is chapters[0]. Only the first
            // chapterMaxBoxNum boxes are checked, and the ruby shows if any of them is openable.
            var c = DataPool.ectypeModel.chapters[chapterInfo.chapterId-1];
            for (int i = 0; i < SystemDataContant.chapterMaxBoxNum; i++) {
                if(InitChapterBoxState(c.chapterBoxInfo.infos[i]) == BoxRewardPanel.BoxState.boxOpenIng) {
                    showSign = true;
                }
            }        
            transform.Find("ruby").gameObject.SetActive(showSign);
        }
    }
    public void ShowDoubleActRubyState() {
        bool showSign= Singleton<DataPool>.Instance.mActiveManager.HasDoubleActivity(chapterInfo.chapterId);
        if(showSign)
            transform.Find("ruby").gameObject.SetActive(true);
    }

    /// <summary>
    /// 显示宝箱状态
    /// </summary>
    BoxRewardPanel.BoxState InitChapterBoxState(ChapterBoxUnitInfo chapterBoxUnitInfo) {
        EctypeChapterInfo chapter = chapterBoxUnitInfo.chapterInfo;
        List<int> boxs = Singleton<DataPool>.Instance.GetAllFuBenBoxProgress();
        // A box needing 15 stars stays closed while the chapter has 12. Once the chapter has
        // enough stars, the box is finished if its reward id is among the claimed box progress
        // ids, and openable otherwise.
        if (chapter.allStartNum < chapterBoxUnitInfo.rewardVo.star_num) return BoxRewardPanel.BoxState.boxOpenNo;
        else if (boxs.Contains(chapterBoxUnitInfo.rewardVo.id)) return BoxRewardPanel.BoxState.boxOpenFinish;
        else return BoxRewardPanel.BoxState.boxOpenIng;
    }
    public void HightLight(bool isHightLight) {

    }
}
