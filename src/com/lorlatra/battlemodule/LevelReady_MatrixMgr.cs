/*
 * Builds and keeps the pre-battle formation board: a grid of ground markers for the player's side,
 * with a hero model on each slot the saved formation fills, and, when the battle allows it, an
 * enemy grid filled from readyFightModel.enemyMatrix. Awake spawns a drag model for each saved
 * hero and pushes it straight into dragHeroPool, ahead of InitView popping models by dbId.
 * OnEnable subscribes to persistentData's set and reset signals, which then drive
 * OnPersistentModel_AddOneHero and OnPersistentModel_RemoveOneHero; OnDisable unsubscribes and
 * moves DragHero instances out of the scene. Enable_KengWeiDetect and UnEnable_KengWeiDetect swap
 * which colliders take hits, grounds or heroes.
 */
using System.Collections.Generic;
using SimpleFramework;

using UnityEngine;
using DG.Tweening;



namespace com.lorlatra.battlemodule
{ 
	public class LevelReady_MatrixMgr : UnityNormalSingleton<LevelReady_MatrixMgr>
	{
		/// <summary>
		/// Grounds sit at the node position plus offset and heroes at plus offset * 2, so with the
		/// default (0,0,-3) a ground is 3 units and its hero 6 units along negative z from the
		/// node.
		/// </summary>
		public Vector3 offset = Vector3.forward * -3;

		/// <summary>
		/// Indexed [row][column], GRID_ROW_NUM by GRID_SIDE_COLUMN_NUM; InitView replaces it with
		/// freshly built units on each call.
		/// </summary>
		public MatrixUnit [][] leftMatrix;
		/// <summary>
		/// Same shape as leftMatrix, but each unit's coloum holds the absolute board column while
		/// the array index stays side-local; it is only rebuilt when InitView's enemy-side
		/// conditions pass.
		/// </summary>
		public MatrixUnit [][] rightMatrix;

		public ReadyFightModel readyFightModel { get { return DataPool.shareFightData.readyFightModel; } }
		public PersistentModel persistentData { get { return DataPool.shareFightData.persistentData; } }

		public void ClearWarring()
		{
			
		}

		/// <summary>
		/// A saved slot counts as filled when its dbId is not long.MinValue; each filled slot gets
		/// a model spawned with its dbId and pushed into the pool.
		/// </summary>
		void Awake()
		{

			//初始化DragHero
			PersistentModel persistentModel = DataPool.shareFightData.persistentData;
			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					//non empty
					if( persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId != long.MinValue){
						ReadyFightScene_DragHeroGrid heroModel = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, false,new object[]{persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId});
						UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(heroModel);
					}
				}
			}

		}

		void OnEnable()
		{

			// Handlers are attached before InitView runs, and OnDisable detaches the same two.
			persistentData.setMatrixUnitSignal +=  OnPersistentModel_AddOneHero;
			persistentData.reSetMatrixUnitSignal += OnPersistentModel_RemoveOneHero;
			InitView();
		}

		/// <summary>
		/// Every DragHero-type instance the resource manager tracks is reparented to that manager
		/// and moved to y = 10000, which takes it off the ground objects this component owns.
		/// </summary>
		void OnDisable()
		{
			foreach(KeyValuePair<string,ResourcesInstantiateManager.InstantiateData> kp in UnitySingleton<ResourcesInstantiateManager>.Instance.mDictionaryResourcesInstantiate)
			{   
				if(kp.Value.modelType == AppConst.ResourceInstantiateModleType.DragHero)
				{
					kp.Value.obj.transform.parent = UnitySingleton<ResourcesInstantiateManager>.Instance.transform;
					kp.Value.obj.transform.position = Vector3.up*10000;
				}
			}
			persistentData.setMatrixUnitSignal -=  OnPersistentModel_AddOneHero;
			persistentData.reSetMatrixUnitSignal -= OnPersistentModel_RemoveOneHero;
		}

		/// <summary>
		/// Runs in four passes: build the left grid, place saved heroes, optionally build and fill
		/// the enemy grid, then sync tower-mode death state; spawnGroundFx instantiates a new
		/// ground per slot on every call.
		/// </summary>
		public void InitView(){
			
			leftMatrix = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_ROW_NUM] [];
			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				leftMatrix[row] = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM] ;
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					leftMatrix[row][column] = new MatrixUnit();
					leftMatrix[row][column].isLeft = true;
					leftMatrix[row][column].row = row;
					leftMatrix[row][column].coloum = column;
					leftMatrix[row][column].ground = spawnGroundFx(row,column);
					leftMatrix[row][column].heroModel = null;//英雄

					// In event battles, slots whose server position is locked get their collider
					// off and a red tint; the KengWeiDetect methods skip locked units, so those
					// colliders stay off.
					if(isReadyEventBattle()){
						int pos = GlobalFightConfig.MapConfig.LocalPos_To_ServerPos(row, column);
						if( FixUtil.isLock( readyFightModel.pos_lock_array, pos ) ){
							leftMatrix[row][column].isLock = true;
							(leftMatrix[row][column].ground).GetComponent<Collider>().enabled = false;
							(leftMatrix[row][column].ground).GetComponent<SpriteRenderer>().color = Color.red;

						}
					}


				}
			}
				
			var persistentModel = DataPool.shareFightData.persistentData; 

			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					//non empty
					if( persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId != long.MinValue){
						OnPersistentModel_AddOneHero(row, column, persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId);
					}
				}
			}


			// Enemy grid only when the battle is not driven locally and no JJC matrix is being
			// saved; an Ectype battle also needs its ectype id in ectypeDic.
			if (!readyFightModel.isDriverByLocal && !readyFightModel.isToSaveJJCMatrix) {
				bool is_RightMatrix_able = true;//判断能否显示
				if (readyFightModel.battleType == CopyType.Ectype
					&& !DataPool.Instance.ectypeDic.ContainsKey (readyFightModel.ectype_ectypeId)) {
					is_RightMatrix_able = false;
				}

				if (is_RightMatrix_able) {
					rightMatrix = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_ROW_NUM] [];
					for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
						rightMatrix[row] = new MatrixUnit[GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM] ;
						for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
							rightMatrix[row][column] 			= new MatrixUnit();
							rightMatrix[row][column].isLeft 	= true;
							rightMatrix[row][column].row 		= row;
							// If GRID_SIDE_COLUMN_NUM were 3 and GRID_EMPTY_COLUMN_NUM 2, local
							// column 0 would become board column 5, past the player side and the
							// empty gap.
							rightMatrix[row][column].coloum 	= column + GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM + GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM;
							rightMatrix[row][column].ground 	= spawnGroundFx (row, column+GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM + GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM);
							rightMatrix[row][column].heroModel 	= null;
							// Enemy grounds never take hits, and enemy hero colliders are also
							// turned off below.
							rightMatrix[row][column].ground.GetComponent<Collider>().enabled = false;
						}
					}

					//set matrix data
					for (var matrix_index = 0; matrix_index < readyFightModel.enemyMatrix.Count; matrix_index++) {
						ReadyFightModel.MatrixUnit _m = readyFightModel.enemyMatrix [matrix_index];
						int pos = _m.pos;
						int soulId = _m.soulId;

						int gridRow = 0, gridColumn = 0;
						// Yields an absolute board column for the right side; the next index
						// subtracts side and empty column counts to return to the array index,
						// reversing the offset used when building.
						GlobalFightConfig.MapConfig.ServerPos_To_LocalPos (pos, SideType.rightSide, ref gridRow, ref gridColumn);

						ReadyFightScene_DragHeroGrid heroModel = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel (true, false, new object[]{ soulId });

						MatrixUnit grid = rightMatrix [gridRow] [gridColumn - GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM - GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM];
						grid.heroModel = heroModel;
						grid.heroModel.GetComponent<Collider>().enabled = false;
						grid.heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation> ().loop = true;
						grid.heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation> ().AnimationName = AnimationClipNameEnum.idle.ToString ();
						grid.heroModel.transform.position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(gridRow,gridColumn);
						grid.heroModel.transform.position += offset * 2;
						grid.heroModel.transform.parent = grid.ground.transform;
						// Negating the x scale mirrors the enemy model horizontally relative to
						// the player side.
						grid.heroModel.transform.localScale = new Vector3(-1 * grid.heroModel.transform.localScale.x, grid.heroModel.transform.localScale.y, grid.heroModel.transform.localScale.z);
						SetMatrixJobText(rightMatrix, gridRow, gridColumn-GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM - GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM , true , soulId );
					}
				}
			}
			// Runs after every saved hero is placed: in tower mode a hero that joined and died is
			// added to readyFightModel and its slot reset, and every other filled slot is removed
			// from readyFightModel.
			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					//non empty
					if( persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId != long.MinValue){

						long m_dbId = persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId;

						//如果是限时试炼武魂，并且已死亡
						if(readyFightModel.isTowerMode && Singleton<TowerModel>.Instance.isJoinTower(m_dbId) 
							&& Singleton<TowerModel>.Instance.isJoinTower_ThenDead(m_dbId)){
							
							//增加死亡状态
							readyFightModel.AddOneHero(persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId);
							//清空重置这格
							persistentData.ResetMarixUnit( row ,column );
						}else{
							readyFightModel.RemoveOneHero(persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId);
						}
					}


				}
			}
		}

		/// <summary>
		/// Reads isFriend from the saved entry at signal time, so that entry must still describe
		/// the leaving hero; friend models are destroyed, own models return to the pool, and the
		/// cell's heroModel must be non-null.
		/// </summary>
		public void OnPersistentModel_RemoveOneHero(int gridRow,int gridColumn){
			MatrixUnit matrixUnit = leftMatrix[gridRow][gridColumn];
			if( persistentData.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(gridRow, gridColumn)].isFriend ){
				Debug.Log (" 本地持久化阵型删除一个好友英雄 " + gridRow + " : " + gridColumn );
				NGUITools.Destroy(matrixUnit.heroModel.gameObject);
			}else{
				Debug.Log (" 本地持久化阵型删除一个好友英雄 " + gridRow + " : " + gridColumn );
				UnityNormalSingleton<dragHeroPool>.Instance.PushDragHeroModel(matrixUnit.heroModel );	
			}

			matrixUnit.heroModel = null;

			SetMatrixJobText(leftMatrix, gridRow, gridColumn, false, 0);
		}

		/// <summary>
		/// Friend heroes get a new friend model and take the job-text id from FightModel's friend
		/// soul lookup; own heroes are popped from the pool by dbId and use heroInfo.heroId.
		/// </summary>
		public void OnPersistentModel_AddOneHero(int gridRow,int gridColumn,long dbId){
			ReadyFightScene_DragHeroGrid heroModel = null;
			if( persistentData.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(gridRow, gridColumn)].isFriend ){
				heroModel = UnityNormalSingleton<dragHeroPool>.Instance.SpawnDragHeroModel(false, true,new object[]{dbId} );
				int soulId = Singleton<FightModel>.Instance.GetFriendSoulId(dbId).soulId;
				SetMatrixJobText(leftMatrix, gridRow, gridColumn, true, soulId);
			}else{
				heroModel = UnityNormalSingleton<dragHeroPool>.Instance.PopDragHeroModel(dbId);
				SetMatrixJobText(leftMatrix, gridRow, gridColumn, true, heroModel.heroInfo.heroId);
			}

			MatrixUnit matrixUnit = leftMatrix[gridRow][gridColumn];
			matrixUnit.heroModel = heroModel;
			matrixUnit.heroModel.GetComponent<Collider>().enabled = true;
			matrixUnit.heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
			matrixUnit.heroModel.heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.idle.ToString();
			// Sorting order is GRID_ROW_NUM minus row: with 3 rows, row 0 draws at 3 and row 2 at
			// 1, so lower row indices draw above higher ones.
			matrixUnit.heroModel.heroAnimGameObject.GetComponent<MeshRenderer>().sortingOrder = GlobalFightConfig.MapConfig.GRID_ROW_NUM-gridRow;
			matrixUnit.heroModel.transform.position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(gridRow,gridColumn);
			matrixUnit.heroModel.transform.position += offset * 2;
			matrixUnit.heroModel.transform.parent = matrixUnit.ground.transform;


			// Friend models are flagged isFriend; own models are marked as coming from the matrix
			// instead.
			if( persistentData.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(gridRow, gridColumn)].isFriend ){
				matrixUnit.heroModel.isFriend = true;
			}else{
				matrixUnit.heroModel.modelSource = ReadyFightScene_DragHeroGrid.ModelSource.fromMatrix;	
			}
		}


		/// <summary>
		/// Looks up the child named "jobText" under the slot's ground; showJob false only hides it,
		/// otherwise the text is the error-code tip at EctypeMainUI_ClassType_1 plus the hero
		/// config's type.
		/// </summary>
		public void SetMatrixJobText( MatrixUnit[][] matrix ,int row,int col, bool showJob , int heroId){
			Transform node = matrix[row] [col].ground.transform;
			GameObject jobText = node.Find("jobText").gameObject;
			if(!jobText)
				return;
			
			jobText.SetActive(showJob);
			if ( !showJob)
				return;
			
			TextMesh text = jobText.GetComponent<TextMesh>(); 
			if(!text)
				return;
			ConfigHeroVo heroConfigVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);
			text.text = GameTools.GetErrCodeText(ErrorCodeTip.EctypeMainUI_ClassType_1 + heroConfigVo.type,new string[]{});

		}

		//限时试炼死亡武魂 不用显示职业字体
		public void HideMatrixJobText( long soulDbId){
			// Scans the saved formation and hides the text on every left slot whose dbId matches.
			var persistentModel = DataPool.shareFightData.persistentData; 

			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					//non empty
					if( persistentModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(row, column)].dbId == soulDbId ){
						SetMatrixJobText(leftMatrix, row, column, false , 0);
					}
				}
			}
		}

		/// <summary>
		/// Turns ground colliders on and hero colliders off so slots take the hits;
		/// UnEnable_KengWeiDetect is the exact reverse, and both skip locked units in event
		/// battles.
		/// </summary>
		public  void  Enable_KengWeiDetect(){
			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					if(isReadyEventBattle() && leftMatrix[row][column].isLock)
						continue;

					leftMatrix[row][column].ground.GetComponent<Collider>().enabled = true;
					if(leftMatrix[row][column].heroModel != null)
						leftMatrix[row][column].heroModel.GetComponent<Collider>().enabled = false;
				}
			}
		}

		public  void  UnEnable_KengWeiDetect(){
			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					if(isReadyEventBattle() && leftMatrix[row][column].isLock)
						continue;

					leftMatrix[row][column].ground.GetComponent<Collider>().enabled = false;
					if(leftMatrix[row][column].heroModel != null)
						leftMatrix[row][column].heroModel.GetComponent<Collider>().enabled = true;
				}
			}
		}
		/// <summary>
		/// Each call instantiates a new ground with its collider off, named by row and column and
		/// parented under this component.
		/// </summary>
		public  GameObject  spawnGroundFx(int grid_row,int grid_column){
			GameObject tempPrefab = HeroResUnitPool.Instance.Load_ReadyFight_HeroGroundStand();
			GameObject tempModel  = (GameObject)GameObject.Instantiate(tempPrefab);
			tempModel.GetComponent<Collider>().enabled = false;
			Vector3 v = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(grid_row,grid_column);
			tempModel.transform.position = v + offset;
			tempModel.transform.name = "readyFight_heroGroundStand:" + grid_row + ":" + grid_column;
			tempModel.transform.parent = this.transform;
			return tempModel;
		}

		/// <summary>
		/// Linear scan of the left grid only; returns null when no placed model has that dbId.
		/// </summary>
		public ReadyFightScene_DragHeroGrid getDragHeroModel_through_dbId(long dbId){
			for (var row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++) {
				for (var column = 0; column < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; column++) {
					if( leftMatrix[row][column].heroModel != null 
						&& leftMatrix[row][column].heroModel.dbId == dbId)
						return leftMatrix[row][column].heroModel;
				}
			}
			return null;
		}

		/// <summary>
		/// Shares its first two conditions with InitView's enemy-side gate and adds battleType ==
		/// CopyType.Event.
		/// </summary>
		public	bool	isReadyEventBattle(){
			return (!readyFightModel.isDriverByLocal && !readyFightModel.isToSaveJJCMatrix && readyFightModel.battleType == CopyType.Event);
		}
	}
}
