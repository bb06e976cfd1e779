/*
 * Fills one row of a boss damage list with the soul's frame and damage. A second label stays "0"
 * unless the soul id is in bossTestPanelData.specialSoulId, in which case both labels show half
 * the damage.
 */
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

public class BossSoulHarmItem : MonoBehaviour
{
    public HeroFramePanel heroPanel;
    public UILabel labHram;
    public UILabel labHramStar;

    public void InitView(CacheSoul soul, CacheSoulHarm harm)
    {
        labHramStar.text = "0";
        heroPanel.SetViewType(HeroFramePanel.ViewType.Default);
        heroPanel.SetViewDate(soul);
        labHram.text = harm.nHarm.ToString();
        for (int i = 0; i < Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId.Count; i++)
        {
            if (Singleton<DataPool>.Instance.armyMgr.bossTestPanelData.specialSoulId[i] == soul.soulId)
            {
                labHram.text = (harm.nHarm / 2).ToString();
                labHramStar.text = labHram.text;
            }
        }
    }
}
