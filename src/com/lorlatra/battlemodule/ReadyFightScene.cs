/*
 * Registers the four panels of the pre-fight preparation scene after the base scene setup. Each is
 * non-resident with no root object yet, and each gets this scene's id and instance, so its view is
 * built later from its resource path.
 */
using System.Timers;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// Ready战斗之前的准备界面
    /// </summary>
    public class ReadyFightScene : BaseScene
    {
        public bool canStart = false;

        public override void Init(SceneId sceneId, params object[] sceneArgs)
        {
            base.Init(sceneId, sceneArgs);
            // The girl-change panel is a plain PanelUnit with no subclass behaviour, unlike the
            // other three.
            PanelUnit changeGirlPanel = new PanelUnit();
            changeGirlPanel.panelId = PANEL_ID.ChangeGirlPanel;
            changeGirlPanel.mResPath = UI.ChangeGirlPanel;
            changeGirlPanel.mResident = false;
            changeGirlPanel.mRoot = null;
            changeGirlPanel.sceneId = this.sceneId;
            changeGirlPanel.sceneObj = this;
            // Each panel is stored under its own PANEL_ID key, so running Init twice on one scene
            // would try to add the same keys again.
            panels.Add(PANEL_ID.ChangeGirlPanel, changeGirlPanel);

            PanelUnit selectHeroPanel = new SelectHeroPanel();
            selectHeroPanel.panelId = PANEL_ID.SelectHeroPanel;
            selectHeroPanel.mResPath = UI.SelectHeroPanel;
            selectHeroPanel.mResident = false;
            selectHeroPanel.mRoot = null;
            selectHeroPanel.sceneId = this.sceneId;
            selectHeroPanel.sceneObj = this;
            panels.Add(PANEL_ID.SelectHeroPanel, selectHeroPanel);

            PanelUnit selectMotherShipPanel = new SelectMotherShipPanel();
            selectMotherShipPanel.panelId = PANEL_ID.SelectMotherShipPanel;
            selectMotherShipPanel.mResPath = UI.SelectMotherShipPanel;
            selectMotherShipPanel.mResident = false;
            selectMotherShipPanel.mRoot = null;
            selectMotherShipPanel.sceneId = this.sceneId;
            selectMotherShipPanel.sceneObj = this;
            panels.Add(PANEL_ID.SelectMotherShipPanel, selectMotherShipPanel);

            PanelUnit changeMotherShipPanel = new Towerp_zhuzhanPanel();
            changeMotherShipPanel.panelId = PANEL_ID.Towerp_zhuzhanPanel;
            changeMotherShipPanel.mResPath = UI.Towerp_zhuzhanPanel;
            changeMotherShipPanel.mResident = false;
            changeMotherShipPanel.mRoot = null;
            changeMotherShipPanel.sceneId = this.sceneId;
            changeMotherShipPanel.sceneObj = this;
            panels.Add(PANEL_ID.Towerp_zhuzhanPanel, changeMotherShipPanel);
        }

       
    }
}
