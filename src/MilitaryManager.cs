/*
 * Singleton store for the forces-war screens. MainData holds the home-page state, CurShipDat the
 * chosen ship, and EnemybattleRole and forcesWarAttackData the current attack. Other code fills
 * these fields and then calls the UpDate/Open methods, which find the home panel in the current
 * scene's panel table (hidden ones count) and ask it to redraw; when that panel is not open they
 * do nothing. The MainData countdowns are recomputed from server time on every read.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

/// <summary>
/// 势力战(军事)数据：首页数据(两军战舰、分数、军令、公告、排行)、当前要打的战舰和进攻数据。
/// 数据由 GGameMsgProcess 的回包填进来，再通知打开着的界面刷新。
/// </summary>
public class MilitaryManager : Singleton<MilitaryManager>
{
    /// <summary>
    /// NO_SHIP is 0, so it is the team_id of any freshly created ShipDat.
    /// </summary>
    public enum EnumMilitaryGroup { NO_SHIP = 0, RED = 1, BLUE = 2 }

    /// <summary>一次用几个军令进攻。</summary>
    public enum ATTACKTYPE { ONE = 1, THREE = 3 }

    public class ShipDat
    {
        public long id;
        public int ship_id;
        public int count;
        public int last_hit_time;
        public EnumMilitaryGroup team_id;
        public bool bOpposite;
    }

    public class MilitaryMessage
    {
        public int id;
        public int time;
        public string content;
    }

    public class RankRole
    {
        public long role_id;
        public int score;
    }

    public class ForcesWarAttack
    {
        public int attack_type;
        public long target_role_id;
        public string matrix;
        public long rsId;
    }

    public class MainData
    {
        public int start_time;
        public int end_time;
        public int military_num;
        public int last_military_time;
        public int combo_win;
        public int score;
        public int score_rank;
        public int next_rank_score;
        public int double_second;
        public int group_rank;
        public int group_num;
        public EnumMilitaryGroup team;
        public int team_1_score;
        public int team_2_score;
        public List<ShipDat> team_1_ships = new List<ShipDat>();
        public List<ShipDat> team_2_ships = new List<ShipDat>();
        public Queue<MilitaryMessage> militaryMessage = new Queue<MilitaryMessage>();
        public List<RankRole> rank_lst = new List<RankRole>();

        /// <summary>PlayerPrefs 里记最后播过的公告时间的 key(后面接角色 id)。</summary>
        public string strPlayerPrefsKeylastTimeMilitaryPlayMsg = "lastTimeMilitaryPlayMsg";

        /// <summary>军令每小时恢复一个，最多 3 个；离下一个军令恢复还有几秒(满了为 0)。</summary>
        public int nMilitaryCountDownTime
        {
            // Example: military_num 1, last_military_time 1000 and server time 2800 give 1000 +
            // 3600 − 2800 = 1800 s. The getter does not clamp, so past the hour it reads below
            // zero until military_num is refreshed.
            get { return military_num >= 3 ? 0 : last_military_time + 3600 - Singleton<DataPool>.Instance.GetServerTime(); }
        }

        /// <summary>离本期结束发奖还有几秒。</summary>
        public int nAwardTimeCountDownTime
        {
            // Also unclamped: it turns negative once server time passes end_time.
            get { return end_time - Singleton<DataPool>.Instance.GetServerTime(); }
        }
    }

    /// <summary>
    /// Static, so it keeps the last attack size across screens; ResetShipDat does not touch it.
    /// </summary>
    public static ATTACKTYPE Attacktype = ATTACKTYPE.ONE;

    public MainData mainData = new MainData();
    public ShipDat CurShipDat = new ShipDat();
    public BattleRole EnemybattleRole;
    public ForcesWarAttack forcesWarAttackData = new ForcesWarAttack();

    public void SetShipDat(ShipDat ship)
    {
        // Stores the caller's instance itself, so later edits to that object show up in
        // CurShipDat.
        CurShipDat = ship;
    }

    public void ResetShipDat()
    {
        // A fresh object (id 0, team_id NO_SHIP) rather than null, so readers never need a null
        // check.
        CurShipDat = new ShipDat();
    }

    // 打开着的势力战首页(隐藏着也算)
    MilitaryMainPanel MainPanel()
    {
        PanelUnit unit;
        // Returns null when the panel was never opened in this scene or its root is gone.
        if (!Singleton<SceneMgr>.Instance.current.panels.TryGetValue(PANEL_ID.MilitaryMainPanel, out unit) || unit.mRoot == null)
            return null;
        // The true argument includes inactive objects; when several are found, the first one is
        // used.
        MilitaryMainPanel[] panels = unit.mRoot.GetComponentsInChildren<MilitaryMainPanel>(true);
        return panels.Length > 0 ? panels[0] : null;
    }

    public void UpDateMilitaryMainPanel()
    {
        MilitaryMainPanel panel = MainPanel();
        if (panel != null)
            panel.UpdateMainDate();
    }

    public void OpenRankingListDate()
    {
        MilitaryMainPanel panel = MainPanel();
        if (panel != null)
            panel.ShowRankingListDate();
    }

    /// <summary>选中战舰后服务器给出可挑战的对手，打开选对手界面。</summary>
    public void OpenSelectPKHeroPanel(List<BattleRole> target_role)
    {
        // OpenPanelID can return null, which is checked. The [0] then assumes the panel contains
        // the script; if it does not, the index throws.
        PanelUnit unit = GameTools.OpenPanelID(PANEL_ID.MilitarySelectPkHeroPanel);
        if (unit != null)
            unit.mRoot.GetComponentsInChildren<MilitarySelectPkHeroPanel>(true)[0].setShipData(target_role);
    }
}
