/*
 * Registers the guild resource-war fight and result panels on the scene after base initialisation,
 * and defines GuildFight_MatrixUnit, one grid cell holding its side, row, column, ground object,
 * placed model and lock flag.
 */
using System;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class GuildReadyFightScene :BaseScene {
		public override void Init (SceneId sceneId, params object[] sceneArgs)
		{
		
			base.Init (sceneId, sceneArgs);
			// Both panels are non-resident, start with no root, and keep this scene as sceneObj.
			GuildFightPanel guildResWarFightPanel = new GuildFightPanel(){panelId = PANEL_ID.GuildResWarFightPanel ,mResPath = UI.GuildResWarFightPanel  ,mResident=false,mRoot=null,sceneId = this.sceneId, sceneObj = this};
			panels.Add( PANEL_ID.GuildResWarFightPanel , guildResWarFightPanel );
			GuildFightResultPanel guildResWarResultPanel = new GuildFightResultPanel(){panelId = PANEL_ID.GuildResWarResultPanel ,mResPath = UI.GuildResWarResultPanel ,mResident=false,mRoot=null,sceneId = this.sceneId, sceneObj = this};
			panels.Add( PANEL_ID.GuildResWarResultPanel , guildResWarResultPanel );
		}

	}
	[Serializable]
	public class GuildFight_MatrixUnit{
		public bool isLeft;

		public int row ; 

		public int coloum ;
		public GameObject ground;
		public GuildFightHeroModel heroModel ;
		public bool isLock = false;
	}
}
