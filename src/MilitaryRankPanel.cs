/*
 * Rebuilds a reward list each time ShowPanel runs. It shows the panel and destroys the grid's old
 * rows. It then instantiates one prefab for each row of the config table that panleState selects,
 * hands that row to the prefab's script, and repositions the grid. MilitaryRankItemPanel fills the
 * three labels of one rank-reward row.
 */
using UnityEngine;

/// <summary>
/// 势力战奖励一览：WIN 是连胜奖励(cfg_forces_war_win_reward)，GRADE 是积分奖励(cfg_forces_war_score_reward)，
/// 每行一个列表项。
/// </summary>
public class MilitaryRankPanel : MonoBehaviour
{
    public enum EnumPanelState { WIN, GRADE }

    public EnumPanelState panleState;
    public UIGrid grid;

    public void ShowPanel()
    {
        gameObject.SetActive(true);
        foreach (Transform child in grid.GetChildList())
            Destroy(child.gameObject);
        if (panleState == EnumPanelState.WIN)
        {
            // The WIN row prefab is under commonPrePath, while the GRADE prefab below is under
            // prePath.
            string path = FixTool.GetArrStringToString(UI.DragItem.commonPrePath, "/", UI.DragItem.MilitaryArrWinItemPanle);
            foreach (CfgWarWinVo vo in StaticDataPool.staticCfgWarWinVoPool._datapool)
                GameTools.AddChildInitialize(grid.gameObject, path).GetComponent<MilitaryArrWinItemPanle>().SetViewPanelData(vo);
        }
        else
        {
            string path = FixTool.GetArrStringToString(UI.DragItem.prePath, "/", UI.DragItem.MilitaryIntegralItemPanel);
            foreach (CfgWarIntegralVo vo in StaticDataPool.staticCfgWarIntegalVoPool._datapool)
                GameTools.AddChildInitialize(grid.gameObject, path).GetComponent<MilitaryIntegralItemPanel>().SetShowData(vo);
        }
        // Runs once after all rows are added, so the grid lays out the new rows in one pass.
        grid.Reposition();
    }
}

/// <summary>
/// 军团排名奖励里的一行：奖励档位，和自己的排名、积分。
/// </summary>
public class MilitaryRankItemPanel : MonoBehaviour
{
    public UILabel labLevel;
    public UILabel labRank;
    public UILabel labScore;

    public void SetShowData(CfgWarRankVo vo, int rank, int score)
    {
        labLevel.text = vo.level.ToString();
        labRank.text = rank.ToString();
        labScore.text = score.ToString();
    }
}
