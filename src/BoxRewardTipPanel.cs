/*
 * Previews the rewards of one box and is filled by either InitChapterView or InitEventView. Each
 * init sets the condition label, fills the grid and shows the star icon for that box kind. Only
 * then does it reveal the background, which OnEnable hides again every time the panel is shown.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class BoxRewardTipPanel : MonoBehaviour
{
    public GameObject bg;
    public UILabel labOpenCondition;

    public int openCoditionNum = 0;
    public GameObject btnClose;

    public UIGrid grid;
    public Cfg_Event_Box eventBoxVo;
    public ChapterBoxUnitInfo chapterBoxUnitInfo;
    public GameObject goChapterStar;
    public GameObject goEventStar;

    /// <summary>
    /// Both star icons start hidden, and each init shows only its own.
    /// </summary>
    void Awake()
    {
        goChapterStar.SetActive(false);
        goEventStar.SetActive(false);
        UIEventListener.Get(btnClose).onClick = delegate (GameObject go)
        {
            GameTools.ClosePanelID(PANEL_ID.BoxRewardTipsPanel);
        };
    }

    private void OnEnable()
    {
        bg.SetActive(false);
    }

    public void InitChapterView(ChapterBoxUnitInfo chapterBox)
    {
        chapterBoxUnitInfo = chapterBox;
        openCoditionNum = chapterBox.rewardVo.star_num;
        InitLabel();
        InitChapterGrid();
        goChapterStar.SetActive(true);
        bg.SetActive(true);
    }

    public void InitEventView(Cfg_Event_Box eventBoxVo)
    {
        this.eventBoxVo = eventBoxVo;
        openCoditionNum = eventBoxVo.open_condition;
        InitLabel();
        InitEventGrid();
        goEventStar.SetActive(true);
        bg.SetActive(true);
    }

    void InitLabel()
    {
        labOpenCondition.text = openCoditionNum.ToString();
    }

    void InitChapterGrid()
    {
        // Chapter rewards are parsed from the config's star_reward field by GameTools.ParseReward.
        CommonReward commonReward = GameTools.ParseReward(chapterBoxUnitInfo.rewardVo.star_reward);
        GameTools.ShowCommonReward(grid, commonReward);
    }

    /// <summary>
    /// Builds the reward list from four fixed config slots. A slot is skipped unless both its item
    /// id and its count are nonzero, so the list can end up empty.
    /// </summary>
    void InitEventGrid()
    {
        CommonReward commonReward = new CommonReward();
        if (eventBoxVo.item_id_1 != 0 && eventBoxVo.item_num_1 != 0)
        {
            // A config item type of 1 becomes drop type 0 and every other value becomes 3; for
            // example, item_type_1 = 2 yields type 3.
            commonReward.item.Add(new ItemDrop()
            {
                itemId = eventBoxVo.item_id_1,
                num = eventBoxVo.item_num_1,
                type = eventBoxVo.item_type_1 == 1 ? 0 : 3
            });
        }

        if (eventBoxVo.item_id_2 != 0 && eventBoxVo.item_num_2 != 0)
        {
            commonReward.item.Add(new ItemDrop()
            {
                itemId = eventBoxVo.item_id_2,
                num = eventBoxVo.item_num_2,
                type = eventBoxVo.item_type_2 == 1 ? 0 : 3
            });
        }

        if (eventBoxVo.item_id_3 != 0 && eventBoxVo.item_num_3 != 0)
        {
            commonReward.item.Add(new ItemDrop()
            {
                itemId = eventBoxVo.item_id_3,
                num = eventBoxVo.item_num_3,
                type = eventBoxVo.item_type_3 == 1 ? 0 : 3
            });
        }

        if (eventBoxVo.item_id_4 != 0 && eventBoxVo.item_num_4 != 0)
        {
            commonReward.item.Add(new ItemDrop()
            {
                itemId = eventBoxVo.item_id_4,
                num = eventBoxVo.item_num_4,
                type = eventBoxVo.item_type_4 == 1 ? 0 : 3
            });
        }
        // This is called even when no slot qualified, in which case the item list is empty.
        GameTools.ShowCommonReward(grid, commonReward);
    }

}
