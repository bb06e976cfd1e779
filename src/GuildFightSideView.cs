/*
 * Fills one side of the guild fight header. isLeft selects the player's side, which uses the atk
 * counters; the other side uses the opponent's name and the def counters. While enabled, it
 * follows GuildModel's crystal and kill change events, which refresh the same labels that initView
 * sets. On the left side only, initView also fills the hero grids from the PK data.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;
using com.lorlatra.battlemodule;

public class GuildFightSideView : MonoBehaviour
{
    /// <summary>
    /// Selects whose data is shown: true for the player's own guild (atk counters and hero grids),
    /// false for the opponent (def counters).
    /// </summary>
    public bool isLeft;

    public Dictionary<int, WarPos> WarPosData;


    public GameObject[] heroGrids;
    public UILabel guildName;

    public UILabel CrystalNum;
    public UILabel killNum;
    public UILabel getCrystalNum;


    public UI2DSprite CrystalSprite;


    /// <summary>
    /// Pairs with OnDisable, so each enable adds one subscription and each disable removes it.
    /// </summary>
    private void OnEnable()
    {
        Singleton<GuildModel>.Instance.onCrystalNumChange += OnCrystalNumChange;
        Singleton<GuildModel>.Instance.onTotalKillChange += OnKillNumChange;
    }

    private void OnDisable()
    {
        Singleton<GuildModel>.Instance.onCrystalNumChange -= OnCrystalNumChange;
        Singleton<GuildModel>.Instance.onTotalKillChange -= OnKillNumChange;
    }

    public void initView()
    {
        if (isLeft)
        {
            guildName.text = Singleton<DataPool>.Instance.roleInfo.union_name;
            killNum.text = Singleton<GuildModel>.Instance.leftTotalKill.ToString();
            // Crystals taken are the defender's total minus what it has left: 10 total with 7
            // left shows 3.
            getCrystalNum.text = (Singleton<GuildModel>.Instance.defTotleCrystalNum - Singleton<GuildModel>.Instance.defCrystalNum).ToString();
            // Shows current and total crystals, such as "6/8".
            CrystalNum.text = FixTool.GetArrStringToString(Singleton<GuildModel>.Instance.atkCrystalNum.ToString(), "/", Singleton<GuildModel>.Instance.atkTotleCrystalNum.ToString());
            // Fill is the fraction of crystals left: 6 of 8 gives 0.75. A zero total makes the
            // division non-finite.
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.atkCrystalNum / (float)Singleton<GuildModel>.Instance.atkTotleCrystalNum;

            // PK slot i fills grid i, and slots that are null or have a dbID of 0 or less are
            // skipped. heroGrids must be at least as long as the PK data.
            for (int i = 0; i < Singleton<GuildModel>.Instance.GetPKData().Length; i++)
            {
                if (Singleton<GuildModel>.Instance.GetPKData()[i] != null && Singleton<GuildModel>.Instance.GetPKData()[i].dbID > 0)
                {
                    // The hero's info is looked up by dbID in the ready-fight selection.
                    ReadyFightModel.HeroInfo curHero = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[Singleton<GuildModel>.Instance.GetPKData()[i].dbID];

                    heroGrids[i].GetComponent<HeroFramePanel>().SetViewType(HeroFramePanel.ViewType.Type3);
                    heroGrids[i].GetComponent<HeroFramePanel>().SetViewDate(curHero.soul);
                    heroGrids[i].GetComponent<GuildFight_HeroGrid>().dbId = Singleton<GuildModel>.Instance.GetPKData()[i].dbID; 
                    heroGrids[i].GetComponent<GuildFight_HeroGrid>().heroInfo = curHero;
                    heroGrids[i].GetComponent<GuildFight_HeroGrid>().inBattle.SetActive(false);
                    heroGrids[i].transform.Find("heroName").GetComponent<UISprite>().spriteName = "white_type" + curHero.type;
                    heroGrids[i].transform.Find("heroName").GetComponent<UISprite>().gameObject.SetActive(true);
                }
            }
        }
        else
        {
            guildName.text = Singleton<GuildModel>.Instance.readyBattleInfo.name;
            killNum.text = Singleton<GuildModel>.Instance.rightTotalKill.ToString();
            getCrystalNum.text = (Singleton<GuildModel>.Instance.atkTotleCrystalNum - Singleton<GuildModel>.Instance.atkCrystalNum).ToString();
            // The opponent's side shows only its current crystal count, with no total.
            CrystalNum.text = FixTool.GetArrStringToString(Singleton<GuildModel>.Instance.defCrystalNum.ToString());
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.defCrystalNum / (float)Singleton<GuildModel>.Instance.defTotleCrystalNum;
        }
    }


    /// <summary>
    /// Hides the name, level, icon and star of every hero grid.
    /// </summary>
    public void reSetDefInPosSoul()
    {
        foreach (GameObject curHeroGrid in heroGrids)
        {
            HeroFramePanel curHeroPanel = curHeroGrid.GetComponent<HeroFramePanel>();

            curHeroPanel.goHeroName.SetActive(false);
            curHeroPanel.goHeroLevel.SetActive(false);
            curHeroPanel.goHeroIcon.SetActive(false);
            curHeroPanel.goHeroStar.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Recomputes the same three values as initView for this side.
    /// </summary>
    public void OnCrystalNumChange()
    {
        if (isLeft)
        {
            CrystalNum.text = FixTool.GetArrStringToString(Singleton<GuildModel>.Instance.atkCrystalNum.ToString(), "/", Singleton<GuildModel>.Instance.atkTotleCrystalNum.ToString());
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.atkCrystalNum / (float)Singleton<GuildModel>.Instance.atkTotleCrystalNum;
            // Each side's gained count is what the other side has lost, as in initView.
            getCrystalNum.text = (Singleton<GuildModel>.Instance.defTotleCrystalNum - Singleton<GuildModel>.Instance.defCrystalNum).ToString();
        }
        else
        {
            CrystalNum.text = FixTool.GetArrStringToString(Singleton<GuildModel>.Instance.defCrystalNum.ToString());
            CrystalSprite.fillAmount = (float)Singleton<GuildModel>.Instance.defCrystalNum / (float)Singleton<GuildModel>.Instance.defTotleCrystalNum;
            getCrystalNum.text = (Singleton<GuildModel>.Instance.atkTotleCrystalNum - Singleton<GuildModel>.Instance.atkCrystalNum).ToString();
        }

    }

    /// <summary>
    /// Each side reads only its own kill total.
    /// </summary>
    public void OnKillNumChange()
    {
        if (isLeft)
            killNum.text = Singleton<GuildModel>.Instance.leftTotalKill.ToString();
        else
            killNum.text = Singleton<GuildModel>.Instance.rightTotalKill.ToString();
    }

}
