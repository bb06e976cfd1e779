/*
 * Lays out the guild resource-war grid and places soul models on it. Awake pre-spawns and pools a
 * model for every attack and defence soul with a positive pid; OnEnable then builds left and right
 * matrices whose cells each get their own ground object parented here. CreatSoulModel puts a soul
 * from a server position message into a cell, reusing the pooled model, and for the own side
 * starts the matching sidebar slot's cooldown. Left ground colliders start off and are switched as
 * a group by the KengWei methods; right ones stay off.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
	public class GuildResWar_MatrixMgr:UnityNormalSingleton<GuildResWar_MatrixMgr> {
		
		public ReadyFightModel readyFightModel {
			get{ 
				return DataPool.shareFightData.readyFightModel;
			} 
		}

		public GuildFight_MatrixUnit [][] leftMatrix ;
		public GuildFight_MatrixUnit [][] rightMatrix;
		public void ClearWarring()
		{

		}
		public Vector3 offset = Vector3.forward * (-3f);
		void Awake(){

			List<WarSoul> serverAttakeList = Singleton<GuildModel>.Instance.attakeWarSouls.Values.ToList();
			for(int i=0;i< serverAttakeList.Count; i++){
				if(serverAttakeList[i].pid >0){
					GuildFightHeroModel heroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(false,serverAttakeList[i].pid);
					UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel( heroModel );
				}
			}
			List<WarSoul> serverDef = Singleton<GuildModel>.Instance.defWarSouls.Values.ToList();
			for(int i=0;i< serverDef.Count; i++){
				if(serverDef[i].pid > 0){
					GuildFightHeroModel heroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(true,serverDef[i].pid);
					UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel( heroModel );
				}
			}

		}
		void OnEnable() {
			InitView ();

		}
		
		void OnDisable() {

		}
		public void  InitView(){

			// Rebuilt on every enable, spawning a new ground object per cell each time.
			leftMatrix = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM][];
			for(int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
			{
				leftMatrix[i] = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM ];
				for(int j=0;j<GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM ;j++){
					leftMatrix[i][j]= new GuildFight_MatrixUnit();
					leftMatrix[i][j].isLeft = true;
					leftMatrix[i][j].row = i;
					leftMatrix[i][j].coloum = j;
					// Ground position depends only on row and side, so all cells of one row on a
					// side share a position.
					leftMatrix[i][j].ground = spawnGroundFx(i,true);
					leftMatrix[i][j].heroModel = null;
				}
			}
			rightMatrix = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM][];		
			for(int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
			{
				rightMatrix[i] = new GuildFight_MatrixUnit[GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM];
				for(int j=0;j<GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM;j++){
					rightMatrix[i][j]= new GuildFight_MatrixUnit();
					rightMatrix[i][j].isLeft = true;
					rightMatrix[i][j].row = i;
					// Right cells are numbered after the left and empty columns; for instance,
					// with 2 side columns and 1 empty column, right column 0 gets coloum 3.
					rightMatrix[i][j].coloum = j+ GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM + GlobalFightConfig.GuildResWarMapConfig.GRID_EMPTY_COLUMN_NUM;
					rightMatrix[i][j].ground = spawnGroundFx(i,false);
					rightMatrix[i][j].heroModel = null;

					rightMatrix[i][j].ground.GetComponent<Collider>().enabled = false;
				}
			}
		}

		/// <summary>
		/// Works on the left matrix only: the pool parks and reparents the model, then the cell is
		/// emptied.
		/// </summary>
		public void OnPersistentModel_RemoveOneHero(int gridRow,int gridColumn){
			GuildFight_MatrixUnit gridMatrix = leftMatrix[gridRow][gridColumn];
			Debug.Log(" 本地持久化阵型删除一个好友英雄 " + gridRow + " : "+gridColumn);
			UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel( gridMatrix.heroModel );
			gridMatrix.heroModel = null;
		
		}
		/// <summary>
		/// Skips messages whose soul_pid is 0 or less. The row is pos.idx and the column is always
		/// 0; the model comes from the pool, or is spawned and pooled first.
		/// </summary>
		public void CreatSoulModel(bool isEnemy,PushWarPos res){
			var pos = res.pos;
			if(pos.soul_pid <=0)return;
			var pos_row = pos.idx ;
			var pos_column = 0;
			 
			GuildFightHeroModel heroModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.HasHeroModel(pos.soul_pid  );
			if(heroModel == null ){
				GuildFightHeroModel heroModel1 = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(isEnemy,pos.soul_pid );
				UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(  heroModel1 );
				heroModel = heroModel1;
			}
			var   gridMatrix =isEnemy?  rightMatrix[pos_row][pos_column] : leftMatrix[pos_row][pos_column];
			gridMatrix.heroModel = heroModel; 
			gridMatrix.heroModel.animationMgr.playAnimation(AnimationClipNameEnum.Stand);
			if(!isEnemy){
				// y is row × GRID_HEIGHT + col_offset, the formula spawnGroundFx uses, so the
				// model stands on its row's ground; left uses x START_ROW, right WAR_MAX_RANG.
				gridMatrix.heroModel.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.START_ROW,
				                                                    pos_row * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT+GlobalFightConfig.GuildResWarMapConfig.col_offset,0);
			}else{

				gridMatrix.heroModel.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG,
				                                                    pos_row * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT+GlobalFightConfig.GuildResWarMapConfig.col_offset,0);
			}
			
			gridMatrix.heroModel.transform.parent = gridMatrix.ground.transform;
			gridMatrix.heroModel.startPos = gridMatrix.heroModel.transform.position;
			gridMatrix.heroModel.pos_idx = pos_row;

			gridMatrix.heroModel.isFacingRight = !isEnemy;
			// Lower row indices draw on top: with 5 rows, row 0 gets order 5 and row 4 gets order
			// 1.
			gridMatrix.heroModel.heroAnimGameObject.GetComponent<MeshRenderer>().sortingOrder = GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM - pos_row;
			gridMatrix.heroModel.InitHPView();
			gridMatrix.heroModel.SetAlpha(true);
			// While the fight panel is visible, the own-side slot with the same dbId starts its
			// cooldown from put_soul_time and is marked placed; isInPos keeps its collider off
			// when that cooldown ends.
			if(!isEnemy){
				GuildFightPanel panel = (Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.GuildResWarFightPanel] as GuildFightPanel);
				if(panel.isVisable){
					GuildFightSideView sideView =panel.leftView.GetComponent<GuildFightSideView>();

					for(int i=0;i<sideView.heroGrids.Length;i++)
						if(sideView.heroGrids[i].GetComponent<GuildFight_HeroGrid>().dbId == pos.soul_pid){
							Singleton<GuildManager>.Instance.setSoulCD(pos.soul_pid,res.put_soul_time,true);
							sideView.heroGrids[i].GetComponent<GuildFight_HeroGrid>().isInPos = true;
							sideView.heroGrids[i].GetComponent<GuildFight_HeroGrid>().inBattle.SetActive(true);
							sideView.heroGrids[i].GetComponent<GuildFight_HeroGrid>().GetComponent<BoxCollider>().enabled = false ;
							break;
						}
				}
			}
		}
		/// <summary>
		/// Only left-side ground colliders are switched.
		/// </summary>
		public void Enable_KengWeiDetect(){
			for(int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
			{
				for(int j=0;j<GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM;j++){
					leftMatrix[i][j].ground.GetComponent<Collider>().enabled = true;
				}
			}
		}
		public void UnEnable_KengWeiDetect(){
			for(int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
			{
				for(int j=0;j<GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM;j++){
					leftMatrix[i][j].ground.GetComponent<Collider>().enabled = false;
				}
			}
		}

		/// <summary>
		/// Creates one ground marker with its collider off. The crystal child is shown on
		/// right-side markers only while the game state machine is in the GuildResWar state.
		/// </summary>
		public  GameObject 	spawnGroundFx(int grid_row,bool isLeft){
	
			GameObject 	     heroGroundPrefabSource = HeroResUnitPool.Instance.Load_ReadyFight_HeroGroundStand();
			GameObject 		 heroGroundPrefab = GameObject.Instantiate(heroGroundPrefabSource);
			heroGroundPrefab.GetComponent<Collider>().enabled = false;
			if(isLeft){
				heroGroundPrefab.transform.position = new Vector3(GlobalFightConfig.GuildResWarMapConfig.START_ROW, 
				                                                  grid_row * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT+GlobalFightConfig.GuildResWarMapConfig.col_offset,0 );
			}else{
				if(Singleton<GameStateManager>.Instance.fsm.curStateName
				   ==GameStateManager.LevelState.GuildResWar.ToString()){
					heroGroundPrefab.transform.Find("crystal").gameObject.SetActive(true);
				}

				heroGroundPrefab.transform.position = new Vector3
					(
						GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG, 
						grid_row * GlobalFightConfig.GuildResWarMapConfig.GRID_HEIGHT
						+GlobalFightConfig.GuildResWarMapConfig.col_offset,0 );
			}
			heroGroundPrefab.transform.name = "readyFight_heroGroundStand:"+grid_row;
			heroGroundPrefab.transform.parent = this.transform;
			return heroGroundPrefab;
		}
		
		/// <summary>
		/// Scans left cells only and returns the first model with the id, or null.
		/// </summary>
		public GuildFightHeroModel getDragHeroModel_through_dbId(long dbId){
			
			for(int i = 0; i < GlobalFightConfig.GuildResWarMapConfig.GRID_ROW_NUM; i++)
			{
				for(int j=0;j<GlobalFightConfig.GuildResWarMapConfig.GRID_SIDE_COLUMN_NUM;j++)
					if(leftMatrix[i][j].heroModel!=null 

					   && leftMatrix[i][j].heroModel.dbId == dbId  ){
						return leftMatrix[i][j].heroModel;
					}
			}
			return null;
		}

	}
}
