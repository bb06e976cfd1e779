using System;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;
using UnityEngine;

/// <summary>
/// Holds the current BaseScene (its panel table) and creates the common pop-ups (tips, confirms,
/// rewards...) under it. Each scene lives on a root object named after its SceneId.
/// </summary>
public class SceneMgr : Singleton<SceneMgr>
{
    public BaseScene current;

    /// <summary>
    /// Releases the current scene and builds the new one: Init registers its panels, InitScene
    /// initialises them. sceneArgs go to Init.
    /// </summary>
    public void SwitchingScene(SceneId sceneId, params object[] sceneArgs)
    {
        // A Unity scene load has destroyed the scene's object already; its panels are released all the same.
        if ((object)current != null)
        {
            current.ReleaseScene();
            if (current) UnityEngine.Object.Destroy(current.gameObject);
        }
        GameObject go = new GameObject(sceneId.ToString());
        switch (sceneId)
        {
            case SceneId.ReadyLinkPtScene: current = go.AddComponent<ReadyLinkPtScene>(); break;
            case SceneId.MainScene: current = go.AddComponent<MainScene>(); break;
            case SceneId.ReadyFightScene: current = go.AddComponent<ReadyFightScene>(); break;
            case SceneId.FightScene: current = go.AddComponent<FightScene>(); break;
            case SceneId.BossReadyFightScene: current = go.AddComponent<BossReadyFightScene>(); break;
            case SceneId.EndScene: current = go.AddComponent<EndScene>(); break;
            case SceneId.GuildReadyFightScene: current = go.AddComponent<GuildReadyFightScene>(); break;
            default: current = go.AddComponent<BaseScene>(); break;
        }
        current.Init(sceneId, sceneArgs);
        current.InitScene();
    }

    /// <summary>
    /// Hides every panel of the current scene before a Unity scene is loaded.
    /// </summary>
    public void HideCurrentScene()
    {
        if (current == null) return;
        foreach (PanelUnit panel in current.panels.Values)
            panel.Hide();
    }

    /// <summary>
    /// The scene's panels tick in BaseScene.Update, which the engine runs; nothing else is timed here.
    /// </summary>
    public void Update(float deltaTime)
    {
    }

    GameObject AddChild(string path)
    {
        return GameTools.AddChild(current ? current.gameObject : null, path);
    }

    /// <summary>
    /// The bool of some callers changes nothing here.
    /// </summary>
    public void CreateTip(string desc, float time = 0, bool flag = false)
    {
        string path = current is ReadyLinkPtScene ? UI.systemPanelPath + "/" + UI.TipsPanelLogin : UI.TipsPanel;
        AddChild(path).GetComponent<TipsPanel>().Create(desc, time);
    }

    public void CreateConfirmPanel(string desc)
    {
        CreateConfirmPanel(desc, null, null, null, null, 0);
    }

    public void CreateConfirmPanel(string desc, Action<object> OK, object paramOK = null)
    {
        CreateConfirmPanel(desc, OK, paramOK, null, null, 0);
    }

    public GameObject CreateConfirmPanel(string desc, Action<object> OK, object paramOK, Action<object> Cancel, object paramCancel, int type = 0)
    {
        GameObject go = AddChild(UI.ConfirmPanelV2);
        go.GetComponent<ConfirmPanel>().Create(desc, OK, paramOK, Cancel, paramCancel, type);
        return go;
    }

    public ConfirmPanel CreateConfirmPanelV2(string path)
    {
        return AddChild(path).GetComponent<ConfirmPanel>();
    }

    public void CreateCommonInputPanel(string title, int cost, Action<string> OK, Action Cancel = null, int type = 0, string defaultInfo = "")
    {
        AddChild(UI.ComInputPanel).GetComponent<CommenInputPanel>().Create(title, cost, OK, Cancel, type, defaultInfo);
    }

    /// <summary>
    /// The items-got panel (huodewupinjiemian) lists the reward in its grid; a tap on it closes it
    /// and then calls onClose.
    /// </summary>
    public void CreateCommandPanel(CommonReward reward, Action onClose = null)
    {
        GameObject go = AddChild(UI.systemCommonPanelPath + "/" + UI.RewardPanel);
        GameTools.ShowCommonReward(go.transform.Find("grid").GetComponent<UIGrid>(), reward);
        UIEventListener.Get(go).onClick += delegate (GameObject obj)
        {
            UnityEngine.Object.Destroy(go);
            if (onClose != null) onClose();
        };
    }

    public void CreateItemTipPanel(string name, string type, string desc, string fujia, int id, int quality, TipsType tipsType, string usingLevel = "", string job = "", string num = "")
    {
        AddChild(UI.DragItem.commonPrePath + "/itemTipPanel").GetComponent<itemTipPanel>().Create(name, type, desc, fujia, id, quality, tipsType, usingLevel, job, num);
    }

    public void CreateNextSkillDescTipsPanel(cfg_skill_value nextSkillVo)
    {
        AddChild(UI.TipsSkill).GetComponent<NextSkillDescTipsPanel>().InitView(nextSkillVo);
    }

    public void CreateTipsSecretary(TipsSecretary.TipsSecretaryType tipType, Action callBack, params string[] str)
    {
        AddChild(UI.TipsSecretary).GetComponent<TipsSecretary>().InitView(tipType, callBack, str);
    }

    public void CreateSkipDialog(string title, string content, Action<object> skip, Action<object> unSkip)
    {
        AddChild(UI.BatteleDialogSkipPanel).GetComponent<BossDialogSkip>().Create(title, content, skip, unSkip);
    }

    public void CreateUseEneryPanel()
    {
        AddChild(UI.UseEnergyPanel);
    }

    public void CreateAchievementTip(int achievementType)
    {
        AddChild(UI.AchievementTipsPanel).GetComponent<AchievementTipsPanel>().Create(achievementType);
    }

    public void ShowGetSoul(int soulId, Action destorySignal)
    {
        int quality = StaticDataPool.configHeroPool.GetConfigHeroVo(soulId).quality;
        AddChild(UI.systemCommonPanelPath + "/" + UI.GetSoulPanel).GetComponent<GetSoulPanel>().Show(soulId, destorySignal, quality);
    }

    /// <summary>
    /// The banner of world and guild messages at the top of the screen.
    /// </summary>
    public void AddTopMessage()
    {
        AddChild(UI.systemPanelPath + "/ChatPanel/TopChatShowPanel");
    }
}
