/*
 * Shows the timed arena event's rank brackets, reward multipliers and countdown, and offers a
 * shortcut to the arena. Start hides all bracket labels. InitView then fills and shows one label
 * pair per server unit, so it must run after Start or its labels are hidden again.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 限时竞技
/// </summary>
public class LimitCompetitionPanel : MonoBehaviour {
    /** 前往竞技场按钮 */
    public GameObject btnGoToArena = null;
    [Header("从小到大排序")]
    public UILabel[] labRankNum = null;
    [Header("从小到大排序")]
    public UILabel[] labMultipleNum = null;
    /** 倒数 */
    public TimeWarch timeWarch = null;

    /** start 中隐藏数据框 */
    void Start() {
        for(int i = 0; i < labRankNum.Length; i++) {
            labRankNum[i].gameObject.SetActive(false);
        }
        for(int i = 0; i < labMultipleNum.Length; i++) {
            labMultipleNum[i].gameObject.SetActive(false);
        }
        // Assignment replaces any earlier handler instead of adding to it.
        UIEventListener.Get(btnGoToArena).onClick = this.BtnClickCallBack;
    }

    /** 前往竞技按钮 */
    void BtnClickCallBack(GameObject go) {
        CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(12);
        // Constant config 12 holds the minimum level. Below that level, the entry's desc is shown
        // as a tip.
        if(Singleton<DataPool>.Instance.roleInfo.level < vo.value)
            Singleton<SceneMgr>.Instance.CreateTip(vo.desc);
        else
            GameTools.OpenPanelID(PANEL_ID.MainScene_ArenaPanel);
    }

    /** 初始化界面
     * res  服务器返回的限时竞技数据
     */
    public void InitView(GetActArenaResponse res) {
        // Each unit needs a label at the same index in both arrays, so both arrays must be at
        // least res.unit.Count long. The rate is shown as a truncated percentage, so 1.5 becomes
        // 150.
        for(int i = 0; i < res.unit.Count; i++) {
            labRankNum[i].text = GameTools.GetErrCodeText(3219, new string[] { res.unit[i].start.ToString(), res.unit[i].end.ToString() });
            labMultipleNum[i].text = GameTools.GetErrCodeText(3220, new string[] { ((int)(res.unit[i].rate * 100)).ToString() });

            labRankNum[i].gameObject.SetActive(true);
            labMultipleNum[i].gameObject.SetActive(true);
        }

        // Remaining seconds are the event end minus the current server time.
        timeWarch.SetIntervalTime((int)(res.end - GameTools.GetServerTimeToCliend()), null, "", GameTools.GetErrCodeText(3221), true);
    }
}
