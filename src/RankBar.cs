/*
 * Fills one row of the player leaderboard from a rankVo. The self row shows the rank as text and
 * other rows as a badge, followed by avatar, head frame, level, a per-type description with its
 * caption, and the name. InitModel expects an object[] of { bool isShowSelf, rankVo }, the shape
 * BaseRankPanel.OnRank builds. The watch button opens RankTipPanel with this row's data for four
 * rank types.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class rankVo
{
    public RankType type;
    public com.torlebex.xxjn.proto.TopnUnit unit;
}

public class RankBar : DragItemPanel
{
    public bool isShowSelf;

    public UILabel selfRank;
    public UI2DSprite titleIcon;
    public GameObject watchBtn;

    public selectManager selectMgr;//非配置表数据非self。用这个管理恭喜选中的npc
    public UI2DSprite avator;
    public UI2DSprite headFrame;
	public UILabel level;
    
    public UILabel desc1; //描述一
    public GameObject[] descTypeName;
    //----自动计算数据
    public rankVo model;

    //仅适用于战斗力排行
    public UILabel roleName;
    // Use this for initialization
    void Start()
    {
        // Registered once in Start. The handler reads model at click time, so it sees whatever
        // InitModel last set.
        UIEventListener.Get(watchBtn).onClick += BoolDelegate;
    }

    public void BoolDelegate(GameObject go)
    {
        // Other rank types ignore the click.
        if (model.type == RankType.Arena_Daily || model.type == RankType.Arena_RealTime || model.type == RankType.Role_SoulStars || model.type == RankType.Role_BattleTower)
        {
            Debug.Log(go.name + " 显示自己具体信息");
            RankTipPanel Panel = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.RankTipPanel] as RankTipPanel;
            Panel.type = model.type;
            Panel.model = model.unit;
            Panel.Show();
        }

    }

    public override void InitModel(object curargs)
    {
        object[] objs = (object[])curargs;
        isShowSelf = (bool)objs[0];
        model = (rankVo)objs[1];
        InitView();
    }

    public void InitView()
    {
        if (isShowSelf)
        {
            // A rank of -1 is shown as "500+".
            selfRank.text = model.unit.rankNo == -1 ? "500+" : model.unit.rankNo.ToString();
        }
        else
        {
            //根据不同星级,设置不同星型
            int HB = model.unit.rankNo / 10;
            int LB = model.unit.rankNo - (HB * 10);
            if (model.unit.rankNo <= 3)
            {
                selectMgr.SetStar(0);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = model.unit.rankNo + "st";
            }
            else if (model.unit.rankNo / 10 == 0)
            {
                selectMgr.SetStar(1);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = LB.ToString();
            }
            else
            {
                selectMgr.SetStar(2);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = HB.ToString();
                selectMgr.curStar.transform.Find("ge").GetComponent<UISprite>().spriteName = LB.ToString();
            }
        }
        //级别框拉取
        GameTools.ShowSoulQIcon(avator,model.unit.avatarId);
        GameTools.ShowHeadFrame(headFrame, model.unit.headframe);
        level.text = model.unit.level.ToString();


        // Every caption is hidden first, so at most one shows, and none for an unlisted type.
        for (int i = 0; i < descTypeName.Length; i++)
        {
            descTypeName[i].gameObject.SetActive(false);
        }
        switch (model.type)
        {
            case RankType.Arena_Daily:
                descTypeName[1].gameObject.SetActive(true);
                // For arena types, num is a title id. Its name is looked up in the title config
                // and left empty when no entry or no name is found.
                CfgArenaTitleVo titleVoDaily = StaticDataPool.arenaTitleConfigPool.configs.Find(t => (t.id == model.unit.num));
                desc1.text = (titleVoDaily == null || titleVoDaily.name==null)? "": titleVoDaily.name; 
                titleIcon.gameObject.SetActive(true);
                GameTools.ShowTitleIcon(titleIcon, model.unit.num);
                break;
            // For battle tower and soul stars, num is printed directly, with caption 0 or 2.
            case RankType.Role_BattleTower:
                desc1.text = model.unit.num.ToString();
                descTypeName[0].gameObject.SetActive(true);
                break;
            case RankType.Arena_RealTime:
                descTypeName[1].gameObject.SetActive(true);
                CfgArenaTitleVo titleVoRealTime = StaticDataPool.arenaTitleConfigPool.configs.Find(t => (t.id == model.unit.num));
                desc1.text = (titleVoRealTime == null || titleVoRealTime.name == null) ? "" : titleVoRealTime.name; 
                titleIcon.gameObject.SetActive(true);
                GameTools.ShowTitleIcon(titleIcon, model.unit.num);
                break;
            case RankType.Role_SoulStars:
                desc1.text = model.unit.num.ToString();
                descTypeName[2].gameObject.SetActive(true);
                break;
        }
        roleName.text = model.unit.name;
    }
}
