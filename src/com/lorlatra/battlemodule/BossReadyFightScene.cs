/*
 * Scene that registers the boss-fight UI panels under their panel ids. Other code can then open or
 * close them by id, as BossRevivePanel does with BossFightPanelV2 and the dialogs do with their
 * own ids. Init calls base.Init before any registration. Each entry gets a resource path from UI,
 * is marked non-resident and starts with a null root. BossRevivePanel later reads mRoot from the
 * unit that OpenPanelID returns.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule {
    public class BossReadyFightScene : BaseScene {
        #region implemented abstract members of BaseScene

        public override void Init(SceneId sceneId, params object[] sceneArgs ) {
            base.Init (sceneId,sceneArgs);


            // The first two entries bind to this scene object and its sceneId.
            PanelUnit p1 = new  PanelUnit(){ panelId = PANEL_ID.BossSelectHeroPanelV2,mResPath = UI.BossSelectHeroPanelV2,mResident = false, mRoot = null, sceneId = this.sceneId, sceneObj = this};
            panels.Add ( PANEL_ID.BossSelectHeroPanelV2,p1 );

            PanelUnit p2 = new  PanelUnit(){ panelId = PANEL_ID.BossRulePanel,mResPath = UI.BossRulePanel,mResident = false, mRoot = null, sceneId = this.sceneId, sceneObj = this};
            panels.Add ( PANEL_ID.BossRulePanel,p2 );

            // This entry and every later one take their sceneId and scene object from
            // SceneMgr.Instance.current. That value is read once, when Init runs, not from this
            // instance.
            PanelUnit p3 = new  PanelUnit(){ panelId = PANEL_ID.BossFightPanelV2,mResPath = UI.BossFightPanelV2,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossFightPanelV2,p3 );

            PanelUnit p4 = new  PanelUnit(){ panelId = PANEL_ID.BossBuyMoralePanel,mResPath = UI.BossBuyMoralePanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossBuyMoralePanel,p4 );

            PanelUnit p6 = new  PanelUnit(){ panelId = PANEL_ID.BossLotteryPanel,mResPath = UI.BossLotteryPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossLotteryPanel,p6 );

            PanelUnit p7 = new  PanelUnit(){ panelId = PANEL_ID.BossRankPanel,mResPath = UI.BossRankPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossRankPanel,p7 );

            PanelUnit p8 = new  PanelUnit(){ panelId = PANEL_ID.BossLotteryDescPanel,mResPath = UI.BossLotteryDescPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossLotteryDescPanel,p8 );

            PanelUnit p11 = new  PanelUnit(){ panelId = PANEL_ID.BossOverPanel,mResPath = UI.BossOverPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossOverPanel,p11 );

            PanelUnit p12 = new  PanelUnit(){ panelId = PANEL_ID.BossWeakenPanel,mResPath = UI.BossWeakenPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossWeakenPanel,p12 );
            PanelUnit p13 = new  PanelUnit(){ panelId = PANEL_ID.BossTimePanel,mResPath = UI.BossTimePanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossTimePanel,p13 );

            PanelUnit p14 = new  PanelUnit(){ panelId = PANEL_ID.BossAwardPanel,mResPath = UI.BossAwardPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.BossAwardPanel,p14 );

            // ChangeGirlPanel is registered in this same table, so it can be opened by id while in
            // this scene.
            PanelUnit p15 = new  PanelUnit(){ panelId = PANEL_ID.ChangeGirlPanel,mResPath = UI.ChangeGirlPanel,mResident = false, mRoot = null, sceneId = SceneMgr.Instance.current.sceneId, sceneObj = SceneMgr.Instance.current};
            panels.Add ( PANEL_ID.ChangeGirlPanel,p15 );


        }

        #endregion
    }
}
