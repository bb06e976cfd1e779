/*
 * Builds the per-step work that LoadingPanelV2 runs one entry per frame. It fills caller-supplied
 * parallel lists of actions and argument arrays. Each Add to request is paired with an Add to
 * request_arg, and steps without arguments get null. release does immediate teardown of the
 * previous level and queues pool and resource releases. mStart does immediate setup, such as
 * persistent manager objects and pool Init calls, then queues preload and instantiate steps. The
 * new battle guide subclass loads both sides from shareFightData, and the boss and guild managers
 * queue map work and their own resources.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using com.lorlatra.battlemodule;
public class fightStart_loadRes_manager
{
	public List<Action<object[]>> request;
	public List<object[]> request_arg;
	public fightStart_loadRes_manager (List<Action<object[]>> request,List<object[]> request_arg)
	{
		this.request = request;
		this.request_arg = request_arg;
	}

	public void release(){
		// These objects are destroyed at once; only the pool release and music unload wait in the
		// queue.
		if (CurLevelManager.current) NGUITools.Destroy(CurLevelManager.current.gameObject);
		if (ArmyManager.Current) NGUITools.Destroy(ArmyManager.Current.gameObject);
		request.Add (GameBttlePoolMgr.Instance.Release);
		request_arg.Add (null);
		UnLoadMusic ();
	}

	/// <summary>
	/// armyMgr is assigned through CurLevelManager.current, so that must refer to a live manager
	/// once the component above is added. Both objects are kept across the coming scene load.
	/// </summary>
	public virtual void mStart ()
	{
		GameObject curLevelManagerV2 = new GameObject ("CurLevelManagerV2");
		CurLevelManager cur = curLevelManagerV2.AddComponent <CurLevelManager> ();
		cur.start = false;
		curLevelManagerV2.gameObject.DontDestroyOnLoad ();

		HeroResUnitPool.Instance.Init ();
		CurLevelResPool.Instance.Init ();

		GameObject gameObject = new GameObject ("ArmyManager");
		gameObject.DontDestroyOnLoad ();
		CurLevelManager.current.armyMgr = gameObject.AddComponent <ArmyManager> (); 

        LoadArmy();
        LoadBullet();
        LoadMap();
	}

    /// <summary>
    /// Queue order: enemy hero resources, enemy soldier resources, the player's saved heroes, enemy
    /// hero models, then side and hero controls. Example: 3 enemies and 2 filled grid cells give 3
    /// + 3 + 2 + 3 + 6 = 17 steps.
    /// </summary>
    private void LoadArmy()
    {
        //-------------------- 装载动态数据 
        if (DataPool.shareFightData.readyFightModel.enemyMatrix != null && DataPool.shareFightData.readyFightModel.enemyMatrix.Count > 0)
        {
            foreach (ReadyFightModel.MatrixUnit unit in DataPool.shareFightData.readyFightModel.enemyMatrix)
            {
                request.Add(HeroResUnitPool.Instance.PreLoadHeroRes);
                request_arg.Add(new object[] { unit.soulId });
            }
            foreach (ReadyFightModel.MatrixUnit unit in DataPool.shareFightData.readyFightModel.enemyMatrix)
            {
                request.Add(CurLevelResPool.Instance.PreLoadSoliderRes);
                ConfigBingZhongVo cb = Tools.GetBingZhongVoByHeroId(unit.soulId);
                int id = cb.bingzhong_Id;
                request_arg.Add(new object[] { SideType.Right, id });
            }
        }

        PersistentModel curModel = DataPool.shareFightData.persistentData;
        for (int rowIndex = 0; rowIndex < GlobalFightConfig.MapConfig.GRID_ROW_NUM; rowIndex++)
        {
            for (int cloumnIndex = 0; cloumnIndex < GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM; cloumnIndex++)
            {
                // long.MinValue marks an empty grid cell, which is skipped.
                if (curModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(rowIndex, cloumnIndex)].dbId != long.MinValue)
                {
                    request.Add(ResourcesInstantiateManager.Instance.InstantiateDragHeroModel);
					request_arg.Add(new System.Object[] {curModel.modelData._curSaveMatrix[PersistentModel.GetMatrixIndex(rowIndex, cloumnIndex)].soulId,true, FixAppConst.ResourceInstantiateDestroyTimeType.LevelState});
                }
            }
        }

        bool isLoad = true;
        // An elite battle whose copy id is not in ectypeDic queues no enemy hero models.
        if (DataPool.shareFightData.readyFightModel.battleType == FixAppConst.BattleType.elite && !Singleton<DataPool>.Instance.ectypeDic.ContainsKey(DataPool.shareFightData.readyFightModel.ectype_ectypeId))
        {
            isLoad = false;
        }
        if (isLoad)
        {
            if (DataPool.shareFightData.readyFightModel.enemyMatrix != null)
            {
                for (int i = 0; i < DataPool.shareFightData.readyFightModel.enemyMatrix.Count; i++)
                {
                    ReadyFightModel.MatrixUnit each = DataPool.shareFightData.readyFightModel.enemyMatrix[i];
                    int soulId = each.soulId;
                    request.Add(ResourcesInstantiateManager.Instance.InstantiateDragHeroModel);
					request_arg.Add(new System.Object[] { soulId,false,FixAppConst.ResourceInstantiateDestroyTimeType.LevelState});
                }
            }
        }

        if (DataPool.shareFightData.readyFightModel.enemyMatrix != null && DataPool.shareFightData.readyFightModel.enemyMatrix.Count > 0)
        {
            foreach (ReadyFightModel.MatrixUnit unit in DataPool.shareFightData.readyFightModel.enemyMatrix)
            {
                request.Add(SideControl.PreSpawnArmyControlV2);
                int row = 0;
                int column = 0;
                // Converts the server position into the right side's row and column, used by both
                // control steps.
                GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(unit.pos, SideType.Right, ref row, ref column);
                request_arg.Add(new object[] { SideType.Right, row, column });

                request.Add(ArmyControlV2.PreCreateHeroControl);
                request_arg.Add(new object[] { SideType.Right, row, column, unit.soulId });
            }
        }
    }

    /// <summary>
    /// Two passes, so every bullet resource is queued before any pool fill. Init runs immediately
    /// while the pool fills wait in the queue. A bullet with needExplosion adds 4 steps in total,
    /// one without adds 2.
    /// </summary>
    protected void LoadBullet()
    {
        List<StaticBulletVo> bullets = StaticBulletDataPool.Instatnce.bullets;
        for (int i = 0; i < bullets.Count; i++)
        {
            request.Add(CurLevelResPool.Instance.PreLoadBulletRes);
            request_arg.Add(new object[] { bullets[i].id });
            if (bullets[i].needExplosion)
            {
                request.Add(CurLevelResPool.Instance.PreLoadBulletFxRes);
                request_arg.Add(new object[] { bullets[i].id });
            }
        }
        GameBttlePoolMgr.Instance.Init();
        for (int i = 0; i < bullets.Count; i++)
        {
            request.Add(GameBttlePoolMgr.Instance.InitBulletPool);
            request_arg.Add(new object[] { bullets[i].id });
            if (bullets[i].needExplosion)
            {
                request.Add(GameBttlePoolMgr.Instance.InitBulletFxPool);
                request_arg.Add(new object[] { bullets[i].id });
            }
        }
    }

    /// <summary>
    /// The map preload is queued ahead of its creation.
    /// </summary>
    protected void LoadMap()
    {
        request.Add(GameTools.PreLoadMapRes);
        request_arg.Add(null);
        request.Add(GameTools.CreateMap);
        request_arg.Add(null);
    }

    protected void UnLoadMusic()
    {
        request.Add(CurLevelResPool.Instance.ReleaseMusicResPoolRes);
        request_arg.Add(null);
    }
}

public class newBattleGuide_fightStart_loadRes_manager :fightStart_loadRes_manager
{
	public newBattleGuide_fightStart_loadRes_manager (List<Action<object[]>> request,List<object[]> request_arg):base(request,request_arg){
	}
		
	/// <summary>
	/// Same sequence as the base mStart, but with a CurNewBattleGuideManager component, and armies
	/// loaded for both sides.
	/// </summary>
	public override void mStart ()
	{
		GameObject curLevelManagerV2 = new GameObject ("CurNewBattleGuideManager");
		CurNewBattleGuideManager cur = curLevelManagerV2.AddComponent <CurNewBattleGuideManager> ();
		cur.start = false;
		curLevelManagerV2.gameObject.DontDestroyOnLoad ();

		HeroResUnitPool.Instance.Init ();
		CurLevelResPool.Instance.Init ();

		GameObject gameObject = new GameObject ("ArmyManager");
		gameObject.DontDestroyOnLoad ();
		CurLevelManager.current.armyMgr = gameObject.AddComponent <ArmyManager> (); 

		Debug.Log (" armyManager  "+gameObject.name);
		LoadArmy (true);
		LoadArmy (false);
		LoadBullet();
		LoadMap();
	}

	/// <summary>
	/// HEROS and heroDic are the same dictionary for the chosen side. Each ArmyData.index must be a
	/// key in it, or the lookup throws KeyNotFoundException.
	/// </summary>
	private void LoadArmy(bool isLeft)
	{
		Dictionary<int,HeroData> HEROS=isLeft?DataPool.shareFightData.leftHeros:DataPool.shareFightData.rightHeros;
		List<ArmyData> ARMYDATA = isLeft?DataPool.shareFightData.leftArmyData:DataPool.shareFightData.rightArmyData;
		Dictionary<int,HeroData> heroDic = isLeft?DataPool.shareFightData.leftHeros:DataPool.shareFightData.rightHeros;

		foreach (HeroData unit in HEROS.Values)
		{
			request.Add(HeroResUnitPool.Instance.PreLoadHeroRes);
			request_arg.Add(new object[] {unit.heroId});
		}

		if (GameMainConfig.Instance.needNewGuideSolider)
		{
			foreach (HeroData unit in HEROS.Values)
			{
				request.Add(CurLevelResPool.Instance.PreLoadSoliderRes);

				ConfigBingZhongVo cb = Tools.GetBingZhongVoByHeroId(unit.heroId);
				int id = cb.bingzhong_Id;

				request_arg.Add(new object[] {isLeft ? SideType.Left : SideType.Right, id});
			}
		}

		foreach (ArmyData unit in ARMYDATA)
		{
			request.Add(SideControl.PreSpawnArmyControlV2);
			request_arg.Add(new object[] {unit.sideType, unit.init_rowIndex, unit.init_columnIndex});
			HeroData hero = heroDic[unit.index];

			request.Add(ArmyControlV2.PreCreateHeroControl);
			request_arg.Add(new object[] {unit.sideType,unit.init_rowIndex,unit.init_columnIndex,hero.heroId});
			ConfigBingZhongVo cb = Tools.GetBingZhongVoByHeroId(hero.heroId);
			int id = cb.bingzhong_Id;
			if (GameMainConfig.Instance.needNewGuideSolider)
			{
				// When guide soldiers are enabled, six soldier slots (0 to 5) are queued per army.
				for (int i = 0; i < 6; i++)
				{
					request.Add(ArmyControlV2.PreCreateSolider);
					request_arg.Add(new object[] {unit.sideType,unit.init_rowIndex,unit.init_columnIndex,i,id});
				}
			}
		}
	}
}

public class BossStart_loadRes_manager
{
	public List<Action<object[]>> request;
	public List<object[]> request_arg;
	public BossStart_loadRes_manager (List<Action<object[]>> request,List<object[]> request_arg)
	{
		this.request = request;
		this.request_arg = request_arg;
	}

	/// <summary>
	/// Initialises the hero pool at once, then queues map preload, map creation and boss resources
	/// in that order.
	/// </summary>
	public virtual void mStart ()
	{
        HeroResUnitPool.Instance.Init();
		request.Add(GameTools.PreLoadMapRes);
		request_arg.Add(null);
		request.Add(GameTools.CreateMap);
		request_arg.Add(null);
		request.Add(HeroResUnitPool.Instance.LoadBossRes);
		request_arg.Add(null);
	}

	public void release(){
		// The army manager's map is destroyed immediately, and the GameTools map release and
		// stand-ground release are queued.
		DataPool.Instance.armyMgr.DestroyMap();
		request.Add(GameTools.DestroyMap);
		request_arg.Add(null);
		request.Add(HeroResUnitPool.Instance.ReleaseStandGroundRes);
		request_arg.Add(null);
	}
}


public class GuildStart_loadRes_manager
{
	public List<Action<object[]>> request;
	public List<object[]> request_arg;
	public GuildStart_loadRes_manager (List<Action<object[]>> request,List<object[]> request_arg)
	{
		this.request = request;
		this.request_arg = request_arg;
	}

	/// <summary>
	/// Creates a persistent CurGuildFightManager and initialises the pools at once, then queues
	/// bullet and map steps.
	/// </summary>
	public virtual void mStart ()
	{
		HeroResUnitPool.Instance.Init ();

		GameObject curLevelManagerV2 = new GameObject ("CurLevelManagerV2");
		CurGuildFightManager cur = curLevelManagerV2.AddComponent <CurGuildFightManager> ();
		cur.start = false;
		curLevelManagerV2.gameObject.DontDestroyOnLoad ();

		HeroResUnitPool.Instance.Init();
		CurLevelResPool.Instance.Init();

		LoadBullet();
		LoadMap();
	}

	protected void LoadBullet()
	{
		List<StaticBulletVo> bullets = StaticBulletDataPool.Instatnce.bullets;
		for (int i = 0; i < bullets.Count; i++)
		{
			request.Add(CurLevelResPool.Instance.PreLoadBulletRes);
			request_arg.Add(new object[] { bullets[i].id });
			if (bullets[i].needExplosion)
			{
				request.Add(CurLevelResPool.Instance.PreLoadBulletFxRes);
				request_arg.Add(new object[] { bullets[i].id });
			}
		}
		GameBttlePoolMgr.Instance.Init();
		for (int i = 0; i < bullets.Count; i++)
		{
			request.Add(GameBttlePoolMgr.Instance.InitBulletPool);
			request_arg.Add(new object[] { bullets[i].id });
			if (bullets[i].needExplosion)
			{
				request.Add(GameBttlePoolMgr.Instance.InitBulletFxPool);
				request_arg.Add(new object[] { bullets[i].id });
			}
		}
	}

	protected void LoadMap()
	{
		request.Add(GameTools.PreLoadMapRes);
		request_arg.Add(null);
		request.Add(GameTools.CreateMap);
		request_arg.Add(null);
	}
	//场景地图释放
	protected void UnLoadMap()	
	{
		request.Add(GameTools.DestroyMap);
		request_arg.Add(null);
	}


	public void release()
	{
		// Guild war data is cleared immediately, before any queued release runs.
		Singleton<GuildModel>.Instance.ClearResWarData();
		UnLoadMap();	//执行地图释放
		request.Add(HeroResUnitPool.Instance.ReleaseStandGroundRes);
		request_arg.Add(null);
	}
}
