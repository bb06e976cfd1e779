/*
 * Controls the tower screens. It toggles the reset and change-difficulty dialogs inside the tower
 * panel and sends the reset and modify-difficulty requests. On the server's answers it updates
 * TowerModel, closes the dialog and refreshes the panel. Init and Release add and remove the two
 * response handlers as a pair.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.proto;

public class TowerCtrl : Singleton<TowerCtrl>
{
    public void Init(){
        GameMain.Instance.evt.AddListener(FsProject.WebCmd.MODIFY_DIFFICULTY, Response_ModifyDifficulty_Handler);
        GameMain.Instance.evt.AddListener(FsProject.WebCmd.RESET_TOWER, Response_ResetTower_Handler);
    }

    public void Release(){
        GameMain.Instance.evt.RemoveListener(FsProject.WebCmd.MODIFY_DIFFICULTY, Response_ModifyDifficulty_Handler);
        GameMain.Instance.evt.RemoveListener(FsProject.WebCmd.RESET_TOWER, Response_ResetTower_Handler);
    }

    // ******** 重置难度时，询问对话框界面显示与隐藏  **********
    public void ShowTowerChangeDifficultyPanel()
    {
        TowerInitPanel initShowPanel = SceneMgr.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
        // The dialogs are child objects of the tower panel toggled with SetActive, not separate
        // panels.
        initShowPanel.reset_diff_panel.gameObject.SetActive(true);
    }

    public void CloseTowerChangeDifficultyPanel()
    {
        TowerInitPanel initShowPanel = SceneMgr.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
        initShowPanel.reset_diff_panel.gameObject.SetActive(false);
    }


    // ******** 重置挑战时，确认界面显示与隐藏 **********
    public void ShowTowerResetPanel()
    {
        TowerInitPanel initShowPanel = SceneMgr.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
        initShowPanel.reset_panel.gameObject.SetActive(true);
    }

    public void CloseTowerResetPanel()
    {
        TowerInitPanel initShowPanel = SceneMgr.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
        initShowPanel.reset_panel.gameObject.SetActive(false);
    }


    // 重置难度请求
    public void AskResetDifficulty()
    {
        // The request carries no fields; the reply's difficulty value is what TowerModel takes on.
        ModifyDifficultyPacket pack = new ModifyDifficultyPacket();
        GameMain.Instance.Send(pack);
    }

    // 挑战重置请求
    public void AskReset(TowerModel.Cur_Difficulty curDiff)
    {
        ResetTowerPacket pack = new ResetTowerPacket();
        // Simple difficulty is sent as 0 and any other value as 1.
        pack.data.difficulty = curDiff == TowerModel.Cur_Difficulty.simple ? 0 : 1;
        GameMain.Instance.Send(pack);
    }

    public void Response_ResetTower_Handler(object arg) {
        CloseTowerResetPanel();
        TowerInitPanel initShowPanel = SceneMgr.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
        initShowPanel.RreshMainViewRequest();
        // After the panel refreshes, stored tower battle data is reset for this player id, role id
        // and the tower-battle identity.
        var uid = PersistentModel.GetIdentity(PersistentModel.Kind.TOWER_BATTLE);
        var humanId = DataPool.Instance.loginVo.player.playerId;
        var roleID = DataPool.Instance.roleId;
        PersistentModel.Reset(humanId, roleID, uid, PersistentModel.mName);
    }

    public void Response_ModifyDifficulty_Handler(object arg) {
        ModifyDifficultyResponse rsp = UnitySingleton<NetworkManager>.Instance.Parse<ModifyDifficultyResponse>(arg);
        // Difficulty 0 maps to simple and anything else to difficult; canCodifyDifficulty gives
        // true only when it equals 1.
        Singleton<TowerModel>.Instance.cur_Difficulty = rsp.difficulty == 0 ? TowerModel.Cur_Difficulty.simple : TowerModel.Cur_Difficulty.difficult;
        Singleton<TowerModel>.Instance.canResetDiff = rsp.canCodifyDifficulty == 1 ? true : false;
        // TowerModel is updated first because FreshRetDiffBtn and the tip text read it, and the
        // tip shows diff_Name after the change.
        CloseTowerChangeDifficultyPanel();
        TowerInitPanel initShowPanel = SceneMgr.Instance.current.panels[PANEL_ID.TowerInitShowPanel] as TowerInitPanel;
        initShowPanel.FreshRetDiffBtn();
        SceneMgr.Instance.CreateTip(GameTools.GetErrCodeText(8038, Singleton<TowerModel>.Instance.diff_Name));
    }
}
