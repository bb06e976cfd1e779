/*
 * Registers the battle scene's four UI panels after the base scene setup. Each panel is a fresh
 * PanelUnit, or a subclass of it, with its id, resource path, non-resident flag, no root, and a
 * back-reference to this scene. Each panel is added to the scene's panel collection under its own
 * panel id. Init builds these entries only and opens no panel.
 */
using UnityEngine;


namespace com.lorlatra.battlemodule
{
    public class FightScene:BaseScene
    {
        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            // Runs before the panel setup, because every panel below copies this.sceneId.
            base.Init(sceneId, sceneArgs);
            //fight
            PanelUnit controlPanel = new FightControlPanel();
            controlPanel.panelId = PANEL_ID.FightControlPanel;
            controlPanel.mResPath = UI.FightControlPanel;
            controlPanel.mResident = false;
            controlPanel.mRoot = null;
            controlPanel.sceneId = this.sceneId;
            controlPanel.sceneObj = this;
            // The key is the panelId set just above, so the id and the stored entry always match.
            this.panels.Add(controlPanel.panelId, controlPanel);

            PanelUnit readyBattleOverPanel = new PanelUnit();
            readyBattleOverPanel.panelId = PANEL_ID.ReadyToCarrierBattleInfoPanel;
            readyBattleOverPanel.mResPath = UI.ReadyToCarrierBattleInfoPanel;
            readyBattleOverPanel.mResident = false;
            readyBattleOverPanel.mRoot = null;
            readyBattleOverPanel.sceneId = this.sceneId;
            readyBattleOverPanel.sceneObj = this;
            this.panels.Add(readyBattleOverPanel.panelId, readyBattleOverPanel);

            PanelUnit motherShipPanel = new MotherShipPanel();
            motherShipPanel.panelId = PANEL_ID.MotherShipPanel;
            motherShipPanel.mResPath = UI.MotherShipPanel;
            motherShipPanel.mResident = false;
            motherShipPanel.mRoot = null;
            motherShipPanel.sceneId = this.sceneId;
            motherShipPanel.sceneObj = this;
            this.panels.Add(motherShipPanel.panelId, motherShipPanel);

            PanelUnit battleResultsPanel = new PanelUnit();
            battleResultsPanel.panelId = PANEL_ID.CarrierBattleResultsPanel;
            battleResultsPanel.mResPath = UI.CarrierBattleResultsPanel;
            battleResultsPanel.mResident = false;
            battleResultsPanel.mRoot = null;
            battleResultsPanel.sceneId = this.sceneId;
            battleResultsPanel.sceneObj = this;
            this.panels.Add(battleResultsPanel.panelId, battleResultsPanel);
        }
    }
}
