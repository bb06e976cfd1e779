/*
 * Shows the defence heroes of a guild in the resource war and lets the player start an attack.
 * OnEnable requests defence souls for the selected guild, or for readyBattleInfo's guild when none
 * is selected. initView then renders whatever is in defSouls, either as an empty state or as rows
 * of spawned drag items. Both back buttons close the panel through GuildManager, and both attack
 * buttons send a ready-battle request.
 */
using Game.Msg;

using proto.common;

using System.Collections.Generic;

using U3D_Render.Common;

using UnityEngine;

using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class GuildResWarDefPanel : MonoBehaviour
{
    const int maxNumARow = 4;

    static readonly Vector2 minPanelVec = new Vector2(500, 530);
    static readonly Vector2 maxPanelVec = new Vector2(680, 640);
    public GameObject startBtn;
    public GameObject backBtn;
    public GameObject noDefSoul;

    public GameObject backBtn1;
    public GameObject startBtn1;
    public List<DefenceSoul> defSouls = null;
    public UIGrid heroGrid;
    public GameObject hashero;
    public GameObject bg;

    void Awake()
    {
        UIEventListener.Get(startBtn).onClick += BtnClick;
        UIEventListener.Get(backBtn).onClick += BtnClick;

        UIEventListener.Get(startBtn1).onClick += BtnClick;
        UIEventListener.Get(backBtn1).onClick += BtnClick;
    }
    void OnEnable()
    {
        if (Singleton<GuildModel>.Instance.curSelectmodel == null)
        {
            // A request goes out only for a positive guild id.
            if (Singleton<GuildModel>.Instance.readyBattleInfo != null&&Singleton<GuildModel>.Instance.readyBattleInfo.guild_id>0)
                Core.GGameMsgProcess.GetInstance().SendGetDefenceSoulMessage(Singleton<GuildModel>.Instance.readyBattleInfo.guild_id);
        }
        else
        {
            if (Singleton<GuildModel>.Instance.curSelectmodel.id > 0)
                Core.GGameMsgProcess.GetInstance().SendGetDefenceSoulMessage(Singleton<GuildModel>.Instance.curSelectmodel.id);
        }
    }
    public void initView()
    {
        // initView hides startBtn when there is no positive selected guild id and does not switch
        // it back on otherwise.
        if (Singleton<GuildModel>.Instance.curSelectmodel == null || Singleton<GuildModel>.Instance.curSelectmodel.id <= 0)
            startBtn.SetActive(false);
        // Null and empty lists take the same path: the empty marker (when assigned) and bg are
        // shown and the hero area is hidden.
        if (defSouls == null || defSouls.Count <= 0)
        {
            if (noDefSoul != null)
            {
                noDefSoul.SetActive(true);
            }
            hashero.SetActive(false);
            bg.SetActive(true);
        }
        else
        {
            hashero.SetActive(true);
            bg.SetActive(false);
            if (noDefSoul != null)
            {
                noDefSoul.SetActive(false);
            }
            string strPrefab = UI.DragItem.prePath + "/" + UI.DragItem.GuildResWarDefItem;
            // defSouls is split with maxNumARow as the column count; each resulting array is
            // turned into a List and added to arrayList as one row item for SpawnDragItems.
            DefenceSoul[][] defeceSoulArr = FixUtil.SpliteToArrays_CertainCols(defSouls.ToArray(), maxNumARow);
            var arrayList = new System.Collections.ArrayList();
            List<DefenceSoul>[] defSoulList = null;
            if (defeceSoulArr != null)
            {
                defSoulList = new List<DefenceSoul>[defeceSoulArr.Length];
                for (int j = 0; j < defSoulList.Length; j++)
                {
                    defSoulList[j] = new List<DefenceSoul>();
                    for (int k = 0; k < defeceSoulArr[j].Length; k++)
                    {
                        defSoulList[j].Add(defeceSoulArr[j][k]);
                    }
                }
                foreach (var item in defSoulList)
                {
                    arrayList.Add(item);
                }
            }
            // The coroutine is hosted by GameMain instead of this component, so it keeps running
            // if this panel's object is deactivated.
            GameMain.Instance.StartCoroutine(GameTools.SpawnDragItems(heroGrid, arrayList, strPrefab, 1f));
        }
    }

    public void BtnClick(GameObject obj)
    {
        switch (obj.name)
        {
            case "backBtn":
                Singleton<GuildManager>.Instance.closeResWarDefPanel();
                break;
            case "backBtn1":
                Singleton<GuildManager>.Instance.closeResWarDefPanel();
                break;
            case "sponsorAttBtn":
                if (Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mainResWarInfo.can_attack > 0)
                {
                    // With attack allowed but no positive selected guild id, nothing is sent and
                    // no tip is shown.
                    if (Singleton<GuildModel>.Instance.curSelectmodel.id > 0)
                    {
                        // isCaptain is set before the ready-battle request goes out.
                        Singleton<GuildModel>.Instance.isCaptain = true;
                        Core.GGameMsgProcess.GetInstance().SendReadyBattleMessage(Singleton<GuildModel>.Instance.curSelectmodel.id);
                    }
                }
                else
                    GameTools.CreateTip(2169);
                break;
            case "sponsorAttBtn1":
                if (Singleton<DataPool>.Instance.mGuildManager.mGuildModel.mainResWarInfo.can_attack > 0)
                {
                    if (Singleton<GuildModel>.Instance.curSelectmodel != null && Singleton<GuildModel>.Instance.curSelectmodel.id > 0)
                    {
                        Singleton<GuildModel>.Instance.isCaptain = true;
                        Core.GGameMsgProcess.GetInstance().SendReadyBattleMessage(Singleton<GuildModel>.Instance.curSelectmodel.id);
                    }
                }
                else
                    GameTools.CreateTip(2169);
                break;
        }
    }
}
