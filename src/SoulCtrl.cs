/*
 * Handles hero-soul skill upgrades and the remould flow. AskGaiZao checks quality and fragments,
 * then shows a confirmation with the gold cost. The confirmation calls request_reform, which
 * checks gold again, fills the result panel with current stats and sends the remould packet. All
 * hero data comes from HeroDetailModel in the facade's model map.
 */
using System.Collections.Generic;
using Core;

/// <summary>
/// 英灵项目控制器
/// </summary>
public class SoulCtrl : Singleton<SoulCtrl>
{
    public bool bViewLockSkill = false;
    public string bUnLockSkillName = "";

    public CurTab curTab;

    public List<int> oldEquipDetails = new List<int>(); //替换前装备的词条的数值

    public int selectSoulIndexByQuickBeStrongPanel = 0; // 在装备强化界面，切换英灵时取不到当前选中的英灵

    /// <summary>
    /// Gets the hero model.
    /// </summary>
    /// <value>The hero model.</value>
    public HeroDetailModel heroModel
    {
        get
        {
            return AppFacade.Instance.m_modelMap["HeroDetailModel"] as HeroDetailModel;
        }
    }

    public void AskSkillLevelUp(int ask_skill_index)
    {
        // The requested index is stored on heroModel and then sent from there.
        heroModel.ask_skill_index = ask_skill_index;
        GGameMsgProcess.GetInstance().SendSkillLevelUp(heroModel.soul.id, heroModel.ask_skill_index);
    }

    public void AskGaiZao()
    {
        if (heroModel.soul.quality == SystemDataContant.soulMaxQuality)
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8035));
            return;
        }

        // remould_num and remould_gold are comma-separated lists indexed by quality − 1: quality 2
        // with "10,20,30" picks 20.
        int fragNum = int.Parse(heroModel.heroVo.remould_num.Split(',')[heroModel.soul.quality - 1]);

        int haveFragNum = DataPool.Instance.GetHeroFragMentNum(heroModel.soul.soulId);
        if (haveFragNum < fragNum)
        {
            SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8036));
            return;
        }

        int gold = int.Parse(heroModel.heroVo.remould_gold.Split(',')[heroModel.soul.quality - 1]);
        SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(8037, heroModel.heroVo.name, gold.ToString()), request_reform);
    }

    void request_reform(object obj)
    {
        // Gold is checked again at confirmation time; a shortfall opens a buy-gold confirmation
        // instead of sending.
        if (DataPool.Instance.roleInfo.gold < int.Parse(heroModel.heroVo.remould_gold.Split(',')[heroModel.soul.quality - 1]))
            SceneMgr.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), GameTools.BuyGold);
        else
        {
            ReformConfirmResult updatePanel = SceneMgr.Instance.current.panels[PANEL_ID.ReformConfirmResult] as ReformConfirmResult;
            updatePanel.soul = heroModel.soul;
            // Hp, attack, defence and resistance are copied into the result panel before the
            // packet is sent, so the panel holds the values from before the remould.
            updatePanel.inithP = (int)DataPool.Instance.getHeroAttribute(heroModel.soul.id, true)[HeroAttributeType.Hp.GetHashCode()];

            UnityEngine.Debug.Log(" updatePanel.inithP " + updatePanel.inithP);

            updatePanel.inithP2 = (int)DataPool.Instance.getHeroAttribute(heroModel.soul.id, true)[HeroAttributeType.Attack.GetHashCode()];
            updatePanel.inithP3 = (int)DataPool.Instance.getHeroAttribute(heroModel.soul.id, true)[HeroAttributeType.Def.GetHashCode()];
            updatePanel.inithP4 = (int)DataPool.Instance.getHeroAttribute(heroModel.soul.id, true)[HeroAttributeType.Res.GetHashCode()];
            RemouldSoulPacket reformSoul = new RemouldSoulPacket();
            reformSoul.data.id = heroModel.soul.id;

            UnityEngine.Debug.Log("reformSoul.data.id " + reformSoul.data.id);
            GameMain.Instance.Send(reformSoul);
        }
    }


}
