/*
 * Fills one row of the guild leaderboard from a GuildRankVo. The row is either the player's own
 * guild or a ranked entry with a numeric badge, followed by emblem, level frame, the stat for the
 * rank type, and the guild and leader names. InitModel must receive an object[] of { bool
 * isShowSelf, GuildRankVo }.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildRankVo
{
    public RankType type;
    public int rankNum;//自己是com.lorlatra.xxjn.proto.unionrank.pb.union_rank_data.
    public com.torlebex.xxjn.proto.UnionRankData unit;
}

public class GuildRankBar : DragItemPanel
{
    public bool isShowSelf;

    public UILabel selfRank;
    public GameObject watchBtn;
    
    public selectManager selectMgr;//非配置表数据非self。用这个管理恭喜选中的npc
    public UI2DSprite guildKuang;
    public UI2DSprite guildIcon;
    public UILabel desc1; //描述一
    public GameObject levelLab;
    public GameObject crystalLab;
    //----自动计算数据
    public GuildRankVo model;

    //type 为1 的情况下
    public UILabel guildName;
    public UILabel leaderName;
    // Use this for initialization
    void Start()
    {
    }

    public override void InitModel(object curargs)
    {
        object[] objs = (object[])curargs;
        isShowSelf = (bool)objs[0];
        model = (GuildRankVo)objs[1];
        InitView();
    }

    public void InitView()
    {
        if (isShowSelf)
        {
            // A union_id of 0 means the player has no guild. The row then shows placeholder text,
            // hides emblem and frame, activates the child "RoleheadK/wenhao", and returns before
            // any config lookup on model.unit.
            if (Singleton<DataPool>.Instance.roleInfo.union_id == 0)
            {
                selfRank.text = "";
                guildName.text = GameTools.GetErrCodeText(2185);
                leaderName.text = "";
                switch (model.type)
                {
                    case RankType.Guild_level:
                        crystalLab.SetActive(false);
                        levelLab.SetActive(true);
                        break;
                    case RankType.Guild_Crystal:
                        crystalLab.SetActive(true);
                        levelLab.SetActive(false);
                        break;
                }
                desc1.text = "";

                guildIcon.gameObject.SetActive(false);
                guildKuang.gameObject.SetActive(false);
                transform.Find("RoleheadK/wenhao").gameObject.SetActive(true);
                return;
            }

            // A rank of -1 is replaced with error text 2184; any other value is printed as is.
            selfRank.text = model.rankNum == -1 ? GameTools.GetErrCodeText(2184) : model.rankNum.ToString();
        }
        else
        {
            //根据不同星级,设置不同星型
            int HB = model.rankNum / 10;
            int LB = model.rankNum - (HB * 10);
            // Ranks up to 3 use a sprite named like "1st". Ranks 4 to 9 use one digit sprite. From
            // 10 up, the tens go on curStar and the units on its "ge" child, so 47 shows "4" and
            // "7".
            if (model.rankNum <= 3)
            {
                selectMgr.SetStar(0);
                selectMgr.curStar.GetComponent<UISprite>().spriteName = model.rankNum.ToString() + "st";
            }
            else if (model.rankNum / 10 == 0)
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

        //头像拉取
        CfgUnionEmblemVo infos = StaticDataPool.configUnionEmblemPool.GetStaticDataVo(model.unit.icon);
        GameTools.ShowGuildEmblemIcon(guildIcon, infos.icon.ToString());
        //级别框拉取
        CfgUnionLevelFrameVo infos1 = StaticDataPool.configUnionLevelFramePool.GetStaticDataVoByLevel(model.unit.level);
        GameTools.ShowGuildEmblemIcon(guildKuang, infos1.icon);
        // Only the two guild types set the stat labels; any other type leaves them as they were.
        switch (model.type)
        {
            case RankType.Guild_level:
                crystalLab.SetActive(false);
                levelLab.SetActive(true);
                //根据具体类型显示信息
                desc1.text = model.unit.level.ToString();
                break;
            case RankType.Guild_Crystal:
                crystalLab.SetActive(true);
                levelLab.SetActive(false);
                desc1.text = model.unit.num.ToString();
                break;
        }

        guildName.text = model.unit.union_name;
        leaderName.text = model.unit.leader_name;
    }
}
