/*
 * Draws a mini-map in which every in-battle hero has a job icon on the lane line that matches its
 * pos_idx. Start creates one icon per hero from the soulJob template, and Update moves each icon
 * every frame so it follows the hero's world x. Icons are kept in curSoulInWar, keyed by pos_idx
 * and then dbId, and every other method looks them up there. The anti-background methods highlight
 * enemy icons whose type is the one getAntiType returns for a given hero.
 */
using System.Collections.Generic;
using UnityEngine;
using com.lorlatra.battlemodule;

public class GuildFightLittleMap : MonoBehaviour
{

    /// <summary>
    /// Width of a lane in local units, which equals rightPosX minus leftPosX.
    /// </summary>
    public const float maxRange = 380;
    public const float leftPosX = -190;
    public const float rightPosX = 190;

    public GameObject[] lines;

    public UISprite soulJob;

    /// <summary>
    /// Icon sprites by lane (pos_idx), then by hero dbId. Update and the remove and highlight
    /// methods assume that every in-battle hero has an entry here.
    /// </summary>
    public Dictionary<int, Dictionary<long, UISprite>> curSoulInWar = new Dictionary<int, Dictionary<long, UISprite>>();

    private void Start()
    {
        foreach (List<GuildFightHeroModel> tempHeros in Singleton<GuildModel>.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel heroModel in tempHeros)
            {
                AddJobLabelToLine(heroModel);
            }
        }
    }

    private void Update()
    {
        foreach (List<GuildFightHeroModel> tempHeros in Singleton<GuildModel>.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel heroModel in tempHeros)
            {
                UpdataJobLabelToLine(heroModel);
            }
        }
    }

    public void AddJobLabelToLine(GuildFightHeroModel heroModel)
    {
        // Lane dictionaries are created lazily, on the first hero added to each lane.
        if (!curSoulInWar.ContainsKey(heroModel.pos_idx))
            curSoulInWar[heroModel.pos_idx] = new Dictionary<long, UISprite>();

        // The template is cloned and the clone activated explicitly; the template itself is left
        // as it is.
        UISprite obj = GameObject.Instantiate(soulJob) as UISprite;
        if (obj != null)
        {
            obj.gameObject.SetActive(true);
            Transform objTra = obj.transform;
            // pos_idx indexes lines directly, so it must be within the array's length.
            objTra.parent = lines[heroModel.pos_idx].transform;
            objTra.localScale = soulJob.transform.localScale;
            // Maps world x onto the lane: x / WAR_MAX_RANG * 380 - 190. A hero at world x 0 sits
            // at -190, and one at half WAR_MAX_RANG sits at 0.
            objTra.localPosition = new Vector3((heroModel.transform.position.x / GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG * maxRange) + leftPosX, 0, 0);

            // Enemies show the jobBgR background and allies show jobBgL. antiBg starts hidden
            // until UpdataJobAntiBg turns it on.
            if (heroModel.isEnemy)
            {
                obj.transform.Find("jobBgR").gameObject.SetActive(true);
                obj.transform.Find("antiBg").gameObject.SetActive(false);
                obj.transform.Find("jobBgL").gameObject.SetActive(false);
            }
            else
            {
                obj.transform.Find("jobBgR").gameObject.SetActive(false);
                obj.transform.Find("antiBg").gameObject.SetActive(false);
                obj.transform.Find("jobBgL").gameObject.SetActive(true);
            }
        }
        // Sprite name is the fixed prefix followed by the hero's type number.
        obj.spriteName = "gary_type" + heroModel.heroVo.type;

        Debug.Log("AddJobLabelToLine line :  " + heroModel.pos_idx + "dbid : " + heroModel.dbId);
        // A repeat call for the same lane and dbId replaces the stored entry.
        curSoulInWar[heroModel.pos_idx][heroModel.dbId] = obj;
    }

    /// <summary>
    /// Destroys the hero's icon and drops its entry; the entry must exist, or the dictionary lookup
    /// throws.
    /// </summary>
    public void RemoveJobLabelToLine(GuildFightHeroModel heroModel)
    {
        Debug.Log("RemoveJobLabelToLine line :  " + heroModel.pos_idx + "dbid : " + heroModel.dbId);
        GameObject.Destroy(curSoulInWar[heroModel.pos_idx][heroModel.dbId].gameObject);
        curSoulInWar[heroModel.pos_idx].Remove(heroModel.dbId);
    }

    /// <summary>
    /// Uses the same x mapping as AddJobLabelToLine. A hero with no entry in curSoulInWar makes the
    /// lookup throw.
    /// </summary>
    public void UpdataJobLabelToLine(GuildFightHeroModel heroModel)
    {
        curSoulInWar[heroModel.pos_idx][heroModel.dbId].transform.localPosition = new Vector3((heroModel.transform.position.x / GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG * maxRange) + leftPosX, 0, 0);
    }



    /// <summary>
    /// Shows antiBg on every enemy icon whose type equals the type that getAntiType returns for the
    /// given hero.
    /// </summary>
    public void UpdataJobAntiBg(GuildFightHeroModel heroModel)
    {
        BingZhongType Anti = getAntiType(heroModel.heroVo);
        foreach (List<GuildFightHeroModel> tempHeros in Singleton<GuildModel>.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel tempHero in tempHeros)
            {
                if (tempHero.heroVo.type == (int)HotFixTool.RenewEnum<BingZhongType>(Anti) && tempHero.isEnemy)
                    curSoulInWar[tempHero.pos_idx][tempHero.dbId].transform.Find("antiBg").gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Reverses UpdataJobAntiBg for the same hero by hiding antiBg on the same set of enemy icons.
    /// </summary>
    public void ResetJobAntiBg(GuildFightHeroModel heroModel)
    {
        BingZhongType Anti = getAntiType(heroModel.heroVo);
        foreach (List<GuildFightHeroModel> tempHeros in Singleton<GuildModel>.Instance.inBattleHeroModels.Values)
        {
            foreach (GuildFightHeroModel tempHero in tempHeros)
            {
                if (tempHero.heroVo.type == (int)HotFixTool.RenewEnum<BingZhongType>(Anti) && tempHero.isEnemy)
                    curSoulInWar[tempHero.pos_idx][tempHero.dbId].transform.Find("antiBg").gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Two three-way cycles: LaocaiDunshi to JianshiChike to FashiKongzhi and back, and
    /// LingbuSheshou to FashouShuatui to ShenxingCike and back. Any other type maps to None_Type.
    /// </summary>
    public BingZhongType getAntiType(ConfigHeroVo heroVo)
    {
        switch ((BingZhongType)heroVo.type)
        {
            case BingZhongType.LaocaiDunshi:
                return BingZhongType.JianshiChike;
            case BingZhongType.JianshiChike:
                return BingZhongType.FashiKongzhi;
            case BingZhongType.FashiKongzhi:
                return BingZhongType.LaocaiDunshi;
            case BingZhongType.LingbuSheshou:
                return BingZhongType.FashouShuatui;
            case BingZhongType.ShenxingCike:
                return BingZhongType.LingbuSheshou;
            case BingZhongType.FashouShuatui:
                return BingZhongType.ShenxingCike;
            default:
                return BingZhongType.None_Type;
        }
    }

}
