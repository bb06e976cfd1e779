/*
 * Drives the world-boss battle scene in Unity: it spawns the boss, the local hero and up to 20
 * other challengers, then animates their runs at the boss, the boss's health stages, the kill
 * sequence and the follow-up portrait and dialog panels. Server updates arrive through
 * SetWorldbossUnit, which adds or removes challengers, queues their damage runs and starts the
 * kill sequence when a killer rid is present. Update is polled each frame and advances the smoke
 * effect, the local hero's run, the challengers' runs and the killer's attack, depending on the
 * state held by CurBossManager. Timed steps are chained through RealTimeEventManager callbacks,
 * for example PlayBossDieAnimation, then BossDiePlayOver, or PlaySoulLihui, then SetDisable,
 * ShowBaoyi and SetBaoYiDisable. MyAwake must run before any camera or portrait work, and Init
 * before CreateBoss or UpdateBossHpState, because they fill goCamera, baoYiLiHui, idBossDay and
 * mWordBossClientVo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DarkTonic.MasterAudio;
using Core;
using Assets.Scripts.Boss;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
	/// <summary>
	/// Holds all scene objects and flags for one boss fight; several methods reach this state again
	/// through DataPool.Instance.armyMgr rather than through this, so both paths touch the same
	/// fields only when DataPool holds this instance.
	/// </summary>
	public class BossArmyManager
	{
		/// <summary>
		/// Units per second along +x, used for both the runners and the camera so the camera stays
		/// level with the local hero while it moves.
		/// </summary>
		const float heroMoveSpeed				= 20.0f;
		/// <summary>
		/// A runner counts as arrived once its x passes the boss x minus this distance; e.g. with
		/// the boss at x 100, arrival happens past x 80.
		/// </summary>
		const float fHeroToBossDistance			= 20.0f;
		/// <summary>
		/// Cap on listAthletics, checked by CreateAthletic and used as the draw count in
		/// CreateAthleticALL.
		/// </summary>
		const int	nMaxAthleticNum				= 20;
		/// <summary>
		/// Camera x used at rest (SetHeroToBirthPos); the maximum below is the x the camera scrolls
		/// to during a run and jumps to when a killer is shown.
		/// </summary>
		const int	nCamreaMinDistance			= 40;
		const int	nCamreaMaxDistance			= 80;

		const float lihuiDelayedTime			= 2.0f;//豪杰争霸,豪杰战败,复活时间,主播报仇的延时
		const float baoyiDelayedTime			= 3.0f;//世界BOSS,主播报仇的延时
		/// <summary>
		/// Multiplied by the number of cached souls in SetDisable, so three souls give a revive
		/// countdown of 18.
		/// </summary>
		const int soulDieCD						= 6;//世界BOSS,豪杰战败的时间cd.

		public List<WbRankUnit> listTop						= new List<WbRankUnit>();				// 前三个人数据
		public GetBossMainResponse bossTestPanelData		= null;									// 宝物探查原始数据
		public WorldbossUnit bossUnit							= null;									// 挑战界面通知数据
		public GetRetentionInfoResponse bossRetentionInfoData	= null;									// 挑战界面通知数据
		public int nMorale									= 0;									// 当前军心
		public PeekType myPeekType							= PeekType.None;
		public int nSumHarm									= 0;									// 奖励界面总伤害数,演示奖励界面数字跳动表现用到
		public int nKillPoint								= 0;
		public int nMyRank									= 0;									// 我的排名,自己打死了就显示自己的

		// 模型.
		public GameObject prefabBoss						= null;
		public GameObject ruEff                             = null;
		public GameObject goBoss							= null;

		public GameObject goMyHero							= null;
		public GameObject goMyHeroAnim						= null;

		// 对英雄伤害列表,在开宝箱时候显示剩余boss血量时用
		public List<CacheSoulHarm> listCacheSoulHarm		= new List<CacheSoulHarm>();		// 卡排序,在有GC的时候有gc

		// 当前盒子像素.
		public double fBossCurHp							= 100.0f;
		/// <summary>
		/// Only overwritten by a positive value from the server, so the initial 100 stays until
		/// real data arrives.
		/// </summary>
		public double fBossMaxHp							= 100.0f;
		/// <summary>
		/// Boss hp reported alongside the kill; BossDiePlayOver copies it into fBossCurHp once the
		/// death animation is over, outside the retention activity.
		/// </summary>
		public double fBossDieCurHp							= 100.0f;

		// 挑战进度.
		public List<Athletics> listAthletics				= new List<Athletics>();

		// 打死boss的那个排行榜的那个
		public Athletics AthleticsKiller					= null;

		// 烟雾
		public GameObject prefabSmog						= null;
		public GameObject goSmog							= null;

		// 判断当天是哪天的关卡，在config_worldboss的boss_id
		public int idBossDay								= 0;

		public BossMainType mBossMainType					= BossMainType.none;
		public BossDialogData dataShowDialog				= new BossDialogData();

		public int[] arrAwardPool							= new int[3];

		/// <summary>
		/// Read by Update when the smoke finishes to decide whether portraits follow; cleared when
		/// the portrait queue empties or the boss dies.
		/// </summary>
		public bool bPlayLiHui								= false;

		public List<int> myListRank							= new List<int>();

		// 立绘
		GameObject _liHui									= null;

		/// <summary>
		/// Lazily finds or creates the portrait object under the 2DUI root and strips its
		/// LiHuiControl component so this class drives it directly.
		/// </summary>
		public GameObject liHui
		{
			get
			{
				// Unity's overloaded null check also treats a destroyed object as null, so a
				// destroyed portrait is looked up or rebuilt on the next access.
				if(_liHui == null)
				{
					GameObject goPanel2D = GameObject.Find("2DUI");
					Transform tfLiHui = goPanel2D.transform.Find("liHui(Clone)");

					if(tfLiHui != null)
					{
						_liHui = tfLiHui.gameObject;
					}
					else
					{
						GameObject prefabLiHui = HotResources.Load<GameObject>("battle/liHui");
						_liHui = NGUITools.AddChild(goPanel2D.gameObject, prefabLiHui);
						_liHui.transform.localPosition	= prefabLiHui.transform.localPosition;
						_liHui.transform.localRotation	= prefabLiHui.transform.localRotation;
						_liHui.transform.localScale		= prefabLiHui.transform.localScale;
					}

					// Destroy is deferred to the end of the frame, so the component is still
					// present during the current frame.
					LiHuiControl liHuiControl = _liHui.GetComponent<LiHuiControl>();
					UnityEngine.Object.Destroy(liHuiControl);
				}

				return _liHui;
			}
		}

		public BossArmyManager()
		{

		}

		/// <summary>
		/// Must run before PKBoss, CreateKillerModel, SetBossDieState or ShowBaoyi, which all
		/// dereference goCamera or baoYiLiHui without a null check.
		/// </summary>
		public void MyAwake()
		{
		    goCamera = GameObject.Find ("MainView");
            GameObject goPanel2D = GameObject.Find("2DUI");
            baoYiLiHui = goPanel2D.transform.Find("LiHuiBaoYi").gameObject;
		}

		public void DestroyMap()
		{
			NGUITools.Destroy (DataPool.Instance.armyMgr.goBoss);
		}

		#region 资源

		// 	执行初始化.
		public void Init()
		{
			dataShowDialog.bShowDialog = false;

			// Maps the server date to a boss day of 1 (Monday) through 7 (Sunday); this key
			// selects the client and detail config rows and the boss dialog.
			DateTime dateCur = GameTools.GetDateTimeFromServerTime();

			switch (dateCur.DayOfWeek)
			{
			case DayOfWeek.Sunday:idBossDay = 7; break;
			case DayOfWeek.Monday:idBossDay = 1; break;
			case DayOfWeek.Tuesday:idBossDay = 2; break;
			case DayOfWeek.Wednesday:idBossDay = 3; break;
			case DayOfWeek.Thursday:idBossDay = 4; break;
			case DayOfWeek.Friday:idBossDay = 5; break;
			case DayOfWeek.Saturday:idBossDay = 6; break;
			default:
				break;
			}
		
			// 获得血量状态总数.	
			nBossHpStateCount = StaticDataPool.staticWorldBossHpPool._datapool.Count;
			// The client config row supplies the hp thresholds (state1 to state5) and the
			// stage-effect prefab path used by CreateBoss.
			mWordBossClientVo = StaticDataPool.staticWorldBossClientVoPool.GetVoData(idBossDay);
		}

		/// <summary>
		/// Applies one server update: hp values, a joining or leaving challenger, another player's
		/// damage run, a kill, and the local hero's rank HUD.
		/// </summary>
		public void SetWorldbossUnit(WorldbossUnit wbn)
		{
			// A zero or negative hp in the update is treated as absent and keeps the previous
			// value.
			if(wbn.bossHp > 0.0f)
				fBossCurHp = wbn.bossHp;

			if(wbn.bossMaxHp > 0.0f)
				fBossMaxHp = wbn.bossMaxHp;

			if(wbn.role != null)
			{
			    // The local player is never spawned as a challenger; opt 0 means join, and
			    // CreateAthletic ignores duplicates and requests past the cap.
			    if (wbn.role.rid != DataPool.Instance.acountInfo.rolerId)
			    {
			        //如果不存在则添加
			        if (wbn.role.opt == 0) 
			        {
			            CreateAthletic(wbn.role.avatarId, wbn.role.name, wbn.role.rid, wbn.role.rank);
			        }
			    }

				// 有人退出，清除该角色，随机添加另外一个.
				if(wbn.role.opt == 1)
				{
					// A leaving player is replaced by a random unspawned role from
					// bossTestPanelData, so the crowd size stays about the same.
					DeleteAthletic(wbn.role.rid);
					AddRandomAthleticInRoles();
				}
			}
			
			// 进度条伤害对象血量扣除.
			if(wbn.rid != 0L && wbn.damage != 0)
			{
			    // Damage from the local player is skipped here because the local hero's run is
			    // driven by BHeroPkBoss instead.
			    if(wbn.rid != DataPool.Instance.acountInfo.rolerId)
			    {
			        SetAthleticLogic(wbn.rid, wbn.damage);
			    }
			}

			// A nonzero killerRid starts the death sequence: switch to bossDie, hide everyone,
			// then spawn the killer model that KillerPKBoss animates.
			if(wbn.killerRid != 0)
			{
				CurBossManager.current.SwitchState(BossCurLevelState.bossDie);

				// Unlike the top of this method, these values are copied even when zero.
				fBossDieCurHp = wbn.bossHp;
				fBossMaxHp = wbn.bossMaxHp;

				Debug.Log ("boss复活后当前血量为:" + this.fBossCurHp + ",总血量:" + this.fBossMaxHp);

				SetBossDieState ();

				CreateKillerModel(wbn.killerRid);
			}
			// The crown and rank label come from the stored bossUnit, not from wbn, so they
			// reflect whatever bossUnit holds at this point.
			if (wbn != null && wbn.role != null && wbn.role.rank != null )
			{
				if (goMyHero != null)
				{
					GameObject top_hud = goMyHero.transform.Find ("top_hud(Clone)").gameObject;
					SetCrownIcon (top_hud, DataPool.Instance.armyMgr.bossUnit.role.rank);
					SetRankLabel (top_hud, DataPool.Instance.armyMgr.bossUnit.role.rank);
				}
			}
		}

		/// <summary>
		/// Tears down the fight panel, all challengers and the local hero, then jumps straight to
		/// the end state.
		/// </summary>
		public void ReturnPkPanel()
		{
			GameTools.ClosePanelID (PANEL_ID.BossFightPanelV2);
			DestroyAthletics();

			// 销毁自己.
			NGUITools.Destroy (goMyHero);

			// 直接置到end.
			CurBossManager.current.SwitchState(BossCurLevelState.end);
		}

		/// <summary>
		/// Per-frame driver; order is smoke check, local hero run, challenger runs (fight state in
		/// the BossBattle activity only), then the killer attack in the bossDie state.
		/// </summary>
		public void Update()
		{
			// 开场先放烟

			if(animatorSmog != null)
			{
				// Once the smoke's animator reports a normalized time of 1 or more, its cycle has
				// played through and the smoke is hidden.
				if(animatorSmog.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
				{
					PlaySmogAndRevive (bPlayLiHui);
				}
			}
		
			// PKBoss does nothing unless BHeroPkBoss was set elsewhere, so it is safe to call
			// every frame.
			PKBoss ();

			if(CurBossManager.current.curLevelState == BossCurLevelState.fight)
			{
				if(ActivityModel.Instance.curType == ActivityModel.BossActivityType.BossBattle)
				{
					if(listAthletics != null)
					{
						for(int i = 0; i < listAthletics.Count; i++)
						{
							AthleticsLogic(i);
						}
					}
				}
			}

			// 是否播放boss死亡
			if(CurBossManager.current.curLevelState == BossCurLevelState.bossDie)
			{
				KillerPKBoss();
			}
		}

		/// <summary>
		/// Loads the boss prefab for the current day, parents it at the BossP&amp;S marker, then
		/// attaches the smoke and the hp-stage effect objects as children of the boss.
		/// </summary>
		public void CreateBoss()
		{
			WorldBossDetailVo worldBossDetailVo = StaticDataPool.staticWorldBossDetailVoPool.GetVoData(idBossDay);
			
			if (worldBossDetailVo != null)
			{
				// 加载boss资源.
				int modeExteriorId = worldBossDetailVo.boss_id;

				// The prefab path is the boss model folder plus the boss_id, e.g. boss_id 3 gives
				// prePath + "/3".
				string strBossClient = FixTool.GetArrStringToString(new string[]{ResourcePath.Model.Boss.prePath,
					"/",modeExteriorId.ToString ()});

				prefabBoss = HotResources.Load<GameObject>(strBossClient);
				
				goBoss	   = (GameObject)GameObject.Instantiate(prefabBoss);
				GameObject posBoss = GameObject.Find("BossP&S");
				
				if(goBoss != null && posBoss != null)
				{
					Transform gtf = goBoss.transform;
					
					gtf.parent = posBoss.transform;
					gtf.localPosition = Vector3.zero;
					gtf.localRotation = Quaternion.identity;
					gtf.localScale = goBoss.transform.localScale;

					// The Army sorting layer and a looping blood01 idle set the boss's starting
					// draw order and look; SetBossInitState resets to the same animation.
					goBoss.GetComponent<MeshRenderer>().sortingLayerName = "Army";

					goBoss.GetComponent<SkeletonAnimation>().loop			= true;
					goBoss.GetComponent<SkeletonAnimation>().AnimationName	= 
						BossState.boss_blood01.ToString();

                    // 动画boss烟雾
                    prefabSmog = HotResources.Load<GameObject>("battle/FX/BossFx/BOSS_zhandouyanwu");

                    // The smoke object is shown each time a runner reaches the boss, and its first
                    // child's Animator is polled in Update to know when it has finished.
                    goSmog = (GameObject)GameObject.Instantiate(prefabSmog);

                    Transform smog = goSmog.transform;
                    smog.parent = goBoss.transform;
                    smog.localPosition = Vector3.zero;
                    smog.localRotation = Quaternion.identity;
                    smog.localScale = goSmog.transform.localScale;

                    // 自动图层.
                    for (int i = 0; i < goSmog.transform.childCount; i++)
                    {
                        goSmog.transform.GetChild(i).GetComponent<SpriteRenderer>().sortingLayerName = SortingLayerName.PlaneEffect.ToString();
                    }

                    // Starts hidden; PKBoss and AthleticsLogic turn it on.
                    goSmog.SetActive(false);

                    // Only the first child's Animator is watched, so the smoke timing follows that
                    // child alone.
                    Transform goS = goSmog.transform.GetChild(0);
                    animatorSmog = goS.GetComponent<Animator>();
					/*加载boss分界点预设*/
				    ruEff = HotResources.Load<GameObject>(mWordBossClientVo.stateEffect);
					// The stage effect must contain children named 2 to 5; SetBossInitState and
					// UpdateBossHpState look them up by these names.
					goBossEff = (GameObject)GameObject.Instantiate(ruEff);
					Transform eff = goBossEff.transform;
					eff.parent = goBoss.transform;
					eff.localPosition = Vector3.zero;
				}
			}			
		}

		/// <summary>
		/// Creates the rank HUD above a hero at a fixed local offset; InitTopHud then hides its
		/// parts until a valid rank turns them on.
		/// </summary>
		GameObject AddTopHud(GameObject go)
		{
			GameObject topHud = (GameObject)UnityEngine.Object.Instantiate(HotResources.Load(ResourcePath.dargHero_topHUDValue_path)) as GameObject;
			
			topHud.layer = LayerMask.NameToLayer ("Default");

			topHud.transform.parent					= go.transform;
			topHud.transform.localPosition			= new Vector3 (-2.63f,11.4f,0.0f);
			topHud.transform.localScale				= new Vector3 (1,1,1);
			
			return topHud;
		}

		/// <summary>
		/// Every child is turned off first, so only the crown and rank label that SetCrownIcon and
		/// SetRankLabel enable become visible.
		/// </summary>
		void InitTopHud(GameObject topHud, List<int> listRank)
		{
			ChangeLayerForDefault (topHud);
			HideSpriteRendererForHud (topHud);

			for (int i = 0; i < topHud.transform.childCount; i++)
			{
				topHud.transform.GetChild (i).gameObject.SetActive (false);
			}

			SetCrownIcon (topHud, listRank);
			SetRankLabel (topHud, listRank);
		}

		// 修改他的layer
		void ChangeLayerForDefault(GameObject parent)
		{
			// Recurses through all descendants (not the root itself, which AddTopHud sets) so the
			// whole HUD renders on the Default layer.
			if (parent == null || !(parent.transform.childCount > 0)) return;

			for (int i = 0; i < parent.transform.childCount; ++i)
			{
				GameObject son = parent.transform.GetChild (i).gameObject;
				son.layer = LayerMask.NameToLayer ("Default");
				ChangeLayerForDefault (son);
			}
		}

		// 隐藏top_hud上SpriteRenderer的渲染,Math.Mask in sortlayer.
		void HideSpriteRendererForHud(GameObject top_hud)
		{
			if (top_hud == null) return;
			SpriteRenderer spriteRenderer = top_hud.GetComponent<SpriteRenderer> ();
			if (spriteRenderer == null) return;
			spriteRenderer.enabled = false;
		}

		/// <summary>
		/// Shows a crown sprite only for best ranks 1, 2 or 3; any other rank or an empty list
		/// leaves the crown as it was.
		/// </summary>
		private void SetCrownIcon(GameObject topHud, List<int> listRank)
		{
			if (topHud == null) return;

			GameObject crownIconGo = topHud.transform.Find ("crownIcon").gameObject;
			SpriteRenderer spriteRenderer = crownIconGo.GetComponent<SpriteRenderer> ();
			if (spriteRenderer == null) return;

			int MyRankNo = GetListMinValue (listRank);

			Debug.Log ("-- hud -- rankNo my is " + MyRankNo);
			switch (MyRankNo)
			{
			case 1:
				spriteRenderer.sprite = FixTool.LoadSprite (ResourcePath.Icon.crown1);
				crownIconGo.SetActive (true);
				break;
			case 2:
				spriteRenderer.sprite = FixTool.LoadSprite (ResourcePath.Icon.crown2);
				crownIconGo.SetActive (true);
				break;
			case 3:
				spriteRenderer.sprite = FixTool.LoadSprite (ResourcePath.Icon.crown3);
				crownIconGo.SetActive (true);
				break;
			default:
				break;
			}
		}

		/// <summary>
		/// The label text id is 3062 plus the position of the best rank in the list, with the rank
		/// value as the argument; e.g. {-1, 4} gives index 1, id 3063 and "4".
		/// </summary>
		private void SetRankLabel(GameObject topHud, List<int> listRank)
		{
			if (topHud == null) return;

			GameObject rankLabelGo = topHud.transform.Find ("rankLabel").gameObject;
			TextMesh textMesh = rankLabelGo.GetComponent<TextMesh> ();
			if (textMesh == null) return;

			int rankIndex = GetListMinIndex (listRank);
			int min = GetListMinValue (listRank);

			// 错误返回
			if (min == -1 || rankIndex == -1) return;

			// 七大天启加城主
			textMesh.text = GameTools.GetErrCodeText (3062 + rankIndex, min.ToString ());
			rankLabelGo.SetActive (true);
		}

		// 获得最小的号(不包括-1)
		private int GetListMinValue(List<int> list)
		{
			// -1 排除,返回的是值.
			if (list.Count < 0) return -1;
			// 唯一最高号
			int onlyMinNumber = 31;

			// Starts from 31 and keeps any smaller value other than -1; e.g. {5, -1, 2} returns 2,
			// while a list of only -1 or values of 31 and above returns -1.
			for (int k = 0; k < list.Count; k++)
			{
				if (onlyMinNumber > list [k])
				{
					if (list [k] != -1)
					{
						onlyMinNumber = list [k];
					}
				}
			}
			// No usable rank found, so the caller receives -1 and skips the icon or label.
			if (onlyMinNumber == 31) onlyMinNumber = -1;

			return onlyMinNumber;
		}

		// 获得最小的号的下标(不包括-1)
		private int GetListMinIndex(List<int> list)
		{
			// -1 排除,返回的是值.
			if (list.Count < 0) return -1;
			// 唯一最高号
			int onlyMinNumber = 31;
			// Same scan as GetListMinValue but returns the position; e.g. {5, -1, 2} returns 2,
			// and -1 when no usable rank exists.
			int index = 0;

			for (int k = 0; k < list.Count; k++)
			{
				if (onlyMinNumber > list [k])
				{
					if (list [k] != -1)
					{
						onlyMinNumber = list [k];
						index = k;
					}
				}
			}
			if (onlyMinNumber == 31) index = -1;

			return index;
		}

		//为自己创建角色，不同于上面的创建其他人预设
		public void CreateMyHero(int soulID, string heroName, List<int> listRank)
		{
			// Builds the local hero in the middle birth slot with the wait animation, name label,
			// a collider and the rank HUD; PKBoss moves it later.
			GameObject prefabMyHero = HeroResUnitPool.Instance.LoadHeroRes(soulID);
			goMyHero = (GameObject)GameObject.Instantiate(prefabMyHero);
			goMyHero.transform.position = vHeroBirthPos[1];
			goMyHero.transform.name = soulID + ":" + StaticDataPool.configHeroPool.GetConfigHeroVo (soulID).name;

			AnimatorMgr animatorMgr = goMyHero.GetComponent<HeroControl>().animatorMgr;
			goMyHeroAnim = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(soulID, animatorMgr.gameObject);
            SkeletonAnimation skeletonAnimation = goMyHeroAnim.GetComponent<SkeletonAnimation>();
			skeletonAnimation.loop				= true;
			skeletonAnimation.AnimationName       = AnimationClipNameEnum.BossWait.ToString();

            //为自己添加英雄名字
			GameObject heroNameGo = HeroResUnitPool.Instance.AddHeroNameGameObject(goMyHero);
			heroNameGo.transform.localPosition = new Vector3(0.18f, 8.81f, 0);
            TextMesh heroName_text = heroNameGo.transform.Find("text_name").gameObject.GetComponent<TextMesh>();
            heroName_text.text = heroName;

			// 设置标记

			ReadyFightScene_DragHeroGrid dragHero = goMyHero.GetComponent<ReadyFightScene_DragHeroGrid>();
			// The drag component from the formation screen is removed so the hero cannot be
			// dragged in this scene.
			if (dragHero) UnityEngine.Object.Destroy (dragHero);

			AddBoxCollider (goMyHero);

			GameObject topHud = AddTopHud (goMyHero);
			InitTopHud (topHud, listRank);
		}
		/// <summary>
		/// Creates one challenger's model without adding it to any list; callers decide whether it
		/// joins listAthletics or becomes the killer.
		/// </summary>
		private Athletics CreateAthletics(int soulId, string heroName, long rid, List<int> listRank)
		{
            GameObject prefabMyHero = HeroResUnitPool.Instance.LoadHeroRes(soulId);

			Athletics athletics = new Athletics();

			athletics.goAthletics = (GameObject)GameObject.Instantiate(prefabMyHero);

			if (athletics.goAthletics == null)
			{
				Debug.LogError("获得模型资源错误！模型资源id为" + soulId + "资源路径为" + prefabMyHero);
			}
			
			// Birth slots cycle 1, 2, 0, 1, ...; the first challenger therefore shares slot 1 with
			// the local hero.
			posIndex++;
			
			if(posIndex > 2)
			{
				posIndex = 0;
			}
			
			athletics.goAthletics.transform.position = vHeroBirthPos[posIndex];

			athletics.goAthletics.transform.name = soulId + ":" + StaticDataPool.configHeroPool.GetConfigHeroVo (soulId).name;
			
			AnimatorMgr animatorMgr = athletics.goAthletics.GetComponent<HeroControl>().animatorMgr;
			
			athletics.goAthleticsAnim = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(soulId, animatorMgr.gameObject);
			
			SkeletonAnimation skeletonAnimation = athletics.goAthleticsAnim.GetComponent<SkeletonAnimation>();

			//为他人添加英雄名字
			GameObject heroNameGo = HeroResUnitPool.Instance.AddHeroNameGameObject(athletics.goAthletics);
			heroNameGo.transform.localPosition = new Vector3(0.18f, 8.81f, 0);
			TextMesh heroName_text = heroNameGo.transform.Find("text_name").gameObject.GetComponent<TextMesh>();
			heroName_text.text = heroName;


			ReadyFightScene_DragHeroGrid dragHero = athletics.goAthletics.GetComponent<ReadyFightScene_DragHeroGrid>();
			if (dragHero) UnityEngine.Object.Destroy (dragHero);

			AddBoxCollider (athletics.goAthletics);

			skeletonAnimation.loop					= true;
			skeletonAnimation.AnimationName			= AnimationClipNameEnum.BossWait.ToString();
			// bPKBoss is true but nAtkBossHpNum is 0, so AthleticsLogic keeps the model still
			// until SetAthleticLogic supplies damage; the object also starts inactive until
			// SetShowAnotherPlayer or the kill flow activates it.
			athletics.bPKBoss						= true;
			athletics.nAtkBossHpNum					= 0;
			
			athletics.rid							= rid;
            athletics.soulID                        = soulId;
			
			athletics.goAthletics.SetActive			(false);

            athletics.name = heroName;

			// listRank == null 表示不是通过这个方法创建的Rank,通过CreateAthletic方法创建,是赋值.
			if (listRank != null)
			{
				// With a null rank list there is no HUD and listRank keeps its default, which
				// CreateKillerModel may later copy.
				athletics.listRank = listRank;
				GameObject topHud = AddTopHud (athletics.goAthletics);
				InitTopHud (topHud, listRank);
			}
			return athletics;
		}

		/// <summary>
		/// DestroyImmediate removes the colliders at once, so the collider added right after is the
		/// only one on the object.
		/// </summary>
		void RemoveAllBoxColliderOr2D(GameObject go)
		{
			List<BoxCollider2D> list2D = go.GetComponents<BoxCollider2D> ().ToList ();
			for (int i = 0; i < list2D.Count; i++) UnityEngine.Object.DestroyImmediate (list2D [i]);

			List<BoxCollider> list3D = go.GetComponents<BoxCollider> ().ToList ();
			for (int i = 0; i < list3D.Count; i++) UnityEngine.Object.DestroyImmediate (list3D [i]);
		}

		/// <summary>
		/// Sizes a 3D box collider from the hero's meta info; without a HeroControl it logs an
		/// error and leaves the object without colliders.
		/// </summary>
		void AddBoxCollider(GameObject go)
		{
			// 移除所有的boxcollider2d,boxcollider3d.
			RemoveAllBoxColliderOr2D(go);

			HeroControl heroControl = go.GetComponent<HeroControl> ();
			if (heroControl) 
			{
				BoxCollider boxCollider = go.AddComponent<BoxCollider> ();
				boxCollider.center 		= heroControl.hero_Meta_Info.box3Center;
				boxCollider.size		= heroControl.hero_Meta_Info.box3Size;
			} 
			else 
			{
				Debug.LogError(FixTool.GetArrStringToString(new string[]{go.name, " no exist !!!"}));
			}
		}

		// 击杀boss创建
		public void CreateKillerModel(long rid)
		{
		    // The killer gets a fresh model, copied from the matching challenger's soul, name and
		    // ranks, separate from that challenger's own object.
		    if (listAthletics != null && listAthletics.Count > 0)
		    {
		        Athletics athletics = null;
		        athletics = listAthletics.Find(p => p.rid == rid);
		        if (athletics != null)
		        {
		            AthleticsKiller = CreateAthletics(athletics.soulID, athletics.name, rid, athletics.listRank);
		        }
		    }

		    if (AthleticsKiller == null)
		    {
		        // Not a shown challenger and not the local player: look the killer up among the
		        // roles from the main boss data, which CreateAthleticALL and
		        // AddRandomAthleticInRoles shrink as they spawn.
		        if (rid != DataPool.Instance.acountInfo.rolerId && AthleticsKiller == null)
		        {
		            WbRoleUnit target = null;
		            target = bossTestPanelData.roles.Find(p => p.rid == rid);
		            if (target != null)
		            {
		                Athletics ath = CreateAthletics(target.avatarId, target.name, target.rid, target.rank);
		                if (ath != null)
		                    AthleticsKiller = ath;
		            }
		        }
		        else
		        {
		            // 有可能还是自己.
		            Athletics ath = null;
		            // 制作天启排行服务器返回本人的天启即使自己没有上榜 
		            if (bossUnit.role != null && bossUnit.role.rank != null)
		            {
		                ath = CreateAthletics(RoleModel.Instance.avatarId, DataPool.Instance.roleInfo.nickname, rid,
		                    bossUnit.role.rank);
		            }
		            else
		            {
		                ath = CreateAthletics(RoleModel.Instance.avatarId, DataPool.Instance.roleInfo.nickname, rid,
		                    null);
		            }
		            if (ath != null)
		                AthleticsKiller = ath;
		        }

		    }
		    
			Transform tf = goCamera.transform;

			// The camera jumps to its far position so the boss is in view for the kill.
			goCamera.transform.position = new Vector3(nCamreaMaxDistance, tf.position.y, tf.position.z);

			// With no killer model, the death animation is simply scheduled after 2 seconds;
			// otherwise KillerPKBoss schedules it after the attack starts.
			if (AthleticsKiller == null)
			{
				RealTimeEventManager.Instance.AddTimeEvent(2.0f, PlayBossDieAnimation);
				return;
			}

			AthleticsKiller.goAthletics.SetActive(true);

			AthleticsKiller.bPKBoss = true;
		}
		
		// 创建挑战者.
		public void CreateAthletic(int nAvatarId, string PlayerName, long rid, List<int> listRank)
		{
			// Adds only when under the cap and the rid is not already present.
			if (listAthletics.Count < nMaxAthleticNum)
			{
				Athletics findA = listAthletics.Find(p => p.rid == rid);
				if ( findA == null)
				{
					Athletics athletics = CreateAthletics(nAvatarId, PlayerName, rid, listRank);
					if (athletics != null)
					    listAthletics.Add(athletics);
				}
			}
		}
		
		// 推出挑战者
		public void DeleteAthletic(long rid)
		{
			// Clearing bPKBoss before the destroy stops AthleticsLogic from driving the object in
			// the meantime.
			if(listAthletics != null && listAthletics.Count > 0)
			{
				Athletics find = listAthletics.Find(p => p.rid == rid);
				
				if(find != null)
				{
					find.bPKBoss = false;
					NGUITools.Destroy(find.goAthletics);
					CollectionHelper.Remove(listAthletics, find);
				}				
			}
		}
		
		// 首次进来 所有挑战者.
		public void CreateAthleticALL()
		{
			// The local player's rid is removed from the roles first so it is never spawned as a
			// challenger.
			if(bossTestPanelData.roles != null)
			{
				// 剔除自己.(keep)
				for(int i=0; i<bossTestPanelData.roles.Count; i++)
				{
					if(bossTestPanelData.roles[i].rid == DataPool.Instance.acountInfo.rolerId)
					{
						bossTestPanelData.roles.RemoveAt(i);
					}
				}
				
				// 没有超过20个挑战者.
				if(bossTestPanelData.roles.Count < nMaxAthleticNum)
				{
					// Under the cap every remaining role is spawned, skipping rids already on the
					// field.
					for(int i=0; i<bossTestPanelData.roles.Count; i++)
					{
						Athletics findA = listAthletics.Find(p => p.rid == bossTestPanelData.roles[i].rid);
                        if ( findA == null)
						{									
							Athletics newAthletics = CreateAthletics(bossTestPanelData.roles[i].avatarId, bossTestPanelData.roles[i].name,
								bossTestPanelData.roles[i].rid, bossTestPanelData.roles[i].rank);

                            if(newAthletics!=null)
                            listAthletics.Add(newAthletics);
						}
					}
				}
				else
				{
					// At or over the cap, 20 random draws are made; a draw that hits an rid
					// already spawned creates nothing, so fewer than 20 may appear.
					for(int i=0; i<nMaxAthleticNum; i++)
					{
						AddRandomAthleticInRoles();
					}
				}
			}
		}
				
		// 添加rid随机角色.
		public void AddRandomAthleticInRoles()
		{
			// Range with an int upper bound excludes it, so nTarget is a valid index into roles.
			if(bossTestPanelData.roles.Count > 0)
			{
				int nTarget = UnityEngine.Random.Range(0, bossTestPanelData.roles.Count);
				
				Athletics findA = listAthletics.Find(p => p.rid == bossTestPanelData.roles[nTarget].rid);
				if ( findA == null)
				{
					Athletics athletics = CreateAthletics(bossTestPanelData.roles[nTarget].avatarId, bossTestPanelData.roles[nTarget].name,
						bossTestPanelData.roles[nTarget].rid, bossTestPanelData.roles[nTarget].rank);
					
					if(athletics != null)
					    listAthletics.Add(athletics);

					// A drawn role is removed from the pool only when it was spawned, so the same
					// role cannot be spawned twice by later draws.
					bossTestPanelData.roles.RemoveAt(nTarget);
				}				
			}
		}
				
		// 安置自己回出生点
		public void SetHeroToBirthPos()
		{
			// Puts the local hero back in the middle slot in the wait loop and returns the camera
			// to its rest x of 40.
			if(goMyHero)
			{			
				goMyHero.gameObject.SetActive(true);
				goMyHero.transform.position = vHeroBirthPos[1];
				
				SkeletonAnimation skeletonAnimation = goMyHeroAnim.GetComponent<SkeletonAnimation>();
				skeletonAnimation.loop              = true;
				skeletonAnimation.AnimationName     = AnimationClipNameEnum.BossWait.ToString();

				if(goCamera)
				{
					Vector3 pos = goCamera.transform.position;
					pos.x = nCamreaMinDistance;

					goCamera.transform.position = pos;
				}
			}
		}
		
		// 销毁全部挑战者.
		public void DestroyAthletics()
		{
			// Each model is flagged and destroyed before the list is cleared, so no runner logic
			// references them afterwards.
			for(int i=0; i<listAthletics.Count; i++)
			{
				listAthletics[i].bPKBoss = false;
				NGUITools.Destroy(listAthletics[i].goAthletics);
			}

			listAthletics.Clear();
		}
		
		// 进度条制造伤害.
		public void SetAthleticLogic(long rid, int nDamage)
		{
			// Starts a challenger's run: a nonzero nDamage makes AthleticsLogic move it toward the
			// boss; an unknown rid is ignored.
			if(listAthletics != null && listAthletics.Count > 0)
			{
				Athletics find = listAthletics.Find(p => p.rid == rid);
				
				if(find != null)
				{
					find.bPKBoss = true;
					find.nAtkBossHpNum = nDamage;
				}				
			}
		}
		#endregion

		// 4的条件判断
		public int nBossHpStateCount	= 0;

		/// <summary>
		/// Config row for the current boss day, filled by Init; null until then.
		/// </summary>
		WorldBossClientVo mWordBossClientVo;

		// 显示当前界面的不同状态
		public void SetBossInitState()
		{
			// Returns the boss to its first-stage idle with all stage effects hidden.
			goBoss.GetComponent<SkeletonAnimation>().AnimationName	= BossState.boss_blood01.ToString();
			goBoss.GetComponent<SkeletonAnimation>().loop = true;

			goBossEff.transform.Find ("5").gameObject.SetActive (false);
			goBossEff.transform.Find ("4").gameObject.SetActive (false);
			goBossEff.transform.Find ("3").gameObject.SetActive (false);
			goBossEff.transform.Find ("2").gameObject.SetActive (false);

			// Resetting mBossState lets the next UpdateBossHpState apply a stage even if it equals
			// the previous one.
			mBossState = BossState.none;
		}

		// 打开和关闭所有主角
		public void SetShowPlayer(bool bView)
		{
			if(goMyHero)
				goMyHero.SetActive(bView);
		}

		// 打开和关闭所有挑战者
		public void SetShowAnotherPlayer(bool bView)
		{
			// bPKBoss follows visibility, so hidden challengers are not driven; showing them again
			// lets any pending damage resume their run.
			foreach(Athletics a in this.listAthletics)
			{
				if( a.goAthletics != null)
				{
					a.goAthletics.SetActive(bView);
					a.bPKBoss = bView;
				}
			}
		}

		public void InitAll()
		{
			// Stops the local hero's run before resetting its position, so PKBoss does not move it
			// again this frame.
			BHeroPkBoss = false;

			// 先把自己拉回初始点
			SetHeroToBirthPos();
			SetBossInitState();
		}

		// 最终致死事件
		public void SetBossDieState()
		{
			// Hides every open panel, all heroes and any portrait or dialog step still waiting, so
			// the kill sequence starts from a clear screen.
			BHeroPkBoss = false;

			// 无论什么阶段先关闭所有的界面，再作处理
			foreach(PanelUnit a in GameTools.listOpenPanels)
			{
				a.Hide();
			}

			GameTools.listOpenPanels.Clear();

			DataPool.Instance.armyMgr.SetShowAnotherPlayer(false);
			DataPool.Instance.armyMgr.SetShowPlayer(false);

			// Pending portrait and revenge callbacks are cancelled so they cannot fire during the
			// death sequence.
			RealTimeEventManager.Instance.ReleaseTimeEvent(SetDisable);
			RealTimeEventManager.Instance.ReleaseTimeEvent(ShowBaoyi);
			RealTimeEventManager.Instance.ReleaseTimeEvent(SetBaoYiDisable);
			bPlayLiHui	= false;
			liHui.SetActive(false);
			baoYiLiHui.SetActive(false);
			// Clearing the pending-event handle lets PlaySoulLihui schedule again on the next
			// fight.
			data = null;
		}
		/// <summary>
		/// Called from Update when the smoke finishes; the parameter shadows the field of the same
		/// name.
		/// </summary>
		public void PlaySmogAndRevive(bool bPlayLiHui)
		{
			goSmog.SetActive(false);

			if(bPlayLiHui)
				PlaySoulLihui();
		}

		// 根据血量切换boss的动画和状态特效
		public void UpdateBossHpState(float hp)
		{
			// Chooses a stage by comparing hp with the int-truncated thresholds: hp in (0, state5]
			// is stage 5 with effects 2 to 5; e.g. with state5 20 and state4 40, hp 30 gives stage
			// 4 with effects 2 to 4.
			for(int i=0; i<nBossHpStateCount; i++)
			{
				if (hp > 0.0f && hp <= (int)mWordBossClientVo.state5 && mBossState != BossState.boss_blood05)
				{
					goBoss.GetComponent<SkeletonAnimation> ().AnimationName = BossState.boss_blood05.ToString ();
					goBoss.GetComponent<SkeletonAnimation> ().loop = true;

                    goBossEff.transform.Find ("5").gameObject.SetActive (true);
                    goBossEff.transform.Find ("4").gameObject.SetActive (true);
                    goBossEff.transform.Find ("3").gameObject.SetActive (true);
                    goBossEff.transform.Find ("2").gameObject.SetActive (true);

					mBossState = BossState.boss_blood05;
				} 
				else if (hp > (int)mWordBossClientVo.state5 && hp <= (int)mWordBossClientVo.state4 && mBossState != BossState.boss_blood04)
				{
					goBoss.GetComponent<SkeletonAnimation> ().AnimationName = BossState.boss_blood04.ToString ();
					goBoss.GetComponent<SkeletonAnimation> ().loop = true;

                    goBossEff.transform.Find ("4").gameObject.SetActive (true);
                    goBossEff.transform.Find ("3").gameObject.SetActive (true);
                    goBossEff.transform.Find ("2").gameObject.SetActive (true);

					mBossState = BossState.boss_blood04;
				} 
                else if (hp > (int)mWordBossClientVo.state4 && hp <= (int)mWordBossClientVo.state3 && mBossState != BossState.boss_blood03)
				{
					goBoss.GetComponent<SkeletonAnimation> ().AnimationName = BossState.boss_blood03.ToString ();
					goBoss.GetComponent<SkeletonAnimation> ().loop = true;

                    goBossEff.transform.Find ("3").gameObject.SetActive (true);
                    goBossEff.transform.Find ("2").gameObject.SetActive (true);

					mBossState = BossState.boss_blood03;
				}
                else if (hp > (int)mWordBossClientVo.state3 && hp <= (int)mWordBossClientVo.state2 && mBossState != BossState.boss_blood02)
				{
					goBoss.GetComponent<SkeletonAnimation> ().AnimationName = BossState.boss_blood02.ToString ();
					goBoss.GetComponent<SkeletonAnimation> ().loop = true;

                    goBossEff.transform.Find ("2").gameObject.SetActive (true);

					mBossState = BossState.boss_blood02;
				} 
                else if (hp > (int)mWordBossClientVo.state2 && hp <= (int)mWordBossClientVo.state1 && mBossState != BossState.boss_blood01)
				{
					goBoss.GetComponent<SkeletonAnimation> ().AnimationName = BossState.boss_blood01.ToString ();
					goBoss.GetComponent<SkeletonAnimation> ().loop = true;

					mBossState = BossState.boss_blood01;
				}
                else if (hp == 0.0f)
				{
					// The death animation plays once and leaves mBossState unchanged, so
					// SetBossInitState is what resets it.
					goBoss.GetComponent<SkeletonAnimation> ().AnimationName = BossState.boss_die.ToString ();
					goBoss.GetComponent<SkeletonAnimation> ().loop = false;
				}
			}
		}
        
		/// <summary>
		/// Cleared when the local hero reaches the boss and PK is sent; set again when a retention
		/// death sequence ends or the revive time is zero.
		/// </summary>
		public bool BStartBossRetention
		{
			get{ return bStartBossRetention; }
			set{ bStartBossRetention = value; }
		}

		bool bStartBossRetention = true;

		/// <summary>
		/// Animator on the smoke's first child; null until CreateBoss runs, which keeps the smoke
		/// check in Update off.
		/// </summary>
		Animator animatorSmog				= null;
		
		GameObject goBossEff				= null;

		bool bHeroPKBoss = false;

		public bool BHeroPkBoss
		{ 
			get{ return bHeroPKBoss; }
			set{ bHeroPKBoss = value; }
		}

		int posIndex = 0;		// 随机出生位置.

		// 设置自己和挑战者的出生位置.
		Vector3[] vHeroBirthPos					= new Vector3[]{new Vector3(10.0f, 4.0f, 0.0f),
																new Vector3(10.0f, 12.0f, 0.0f),
																new Vector3(10.0f, 20.0f, 0.0f)};
				
		/// <summary>
		/// Count of souls loaded for the portrait queue; SetDisable turns it into the revive
		/// countdown and resets it.
		/// </summary>
		int nSoulNum							= 0;		// 对怪物物理伤害过高的主角数量.

		GameObject goCamera						= null;

		/// <summary>
		/// Current boss hp stage; UpdateBossHpState compares against it to avoid restarting the
		/// same animation.
		/// </summary>
		BossState mBossState					= BossState.none;

		// 主角和挑战者PK战.
		void PKBoss()
		{
			// Runs the local hero right while BHeroPkBoss is set; the camera follows until x 80,
			// then holds.
			if(goMyHero != null)
			{
				if(BHeroPkBoss)
				{
					goMyHero.transform.Translate(Vector3.right * Time.deltaTime * heroMoveSpeed);

					if(goCamera.transform.position.x < nCamreaMaxDistance)
					{
						goCamera.transform.Translate(Vector3.right * Time.deltaTime * heroMoveSpeed);
					}

					SkeletonAnimation skeletonAnimation = goMyHeroAnim.GetComponent<SkeletonAnimation>();
					
					if(skeletonAnimation.AnimationName != AnimationClipNameEnum.BossRun.ToString())
					{
						skeletonAnimation.loop = true;
						skeletonAnimation.AnimationName = AnimationClipNameEnum.BossRun.ToString();
					}

				    // On arrival the hero is hidden, smoke is shown and the PK request goes to the
				    // server; clearing BHeroPkBoss stops this block from running again.
				    if (goMyHero.transform.position.x > (goBoss.transform.position.x - fHeroToBossDistance))
					{
						BHeroPkBoss = false;

						goMyHero.gameObject.SetActive(false);

						if(!goSmog.activeSelf)
							goSmog.SetActive(true);

						//boss还能再打，才开启开箱子
						DataPool.Instance.armyMgr.BStartBossRetention = false;
						
						Core.GGameMsgProcess.GetInstance().SendPKMessage();
					}
				}
			}
		}

		// 击杀者攻击boss
		void KillerPKBoss()
		{
			if(AthleticsKiller != null)
			{
				if(AthleticsKiller.bPKBoss)
				{
					SkeletonAnimation skeletonAnimation = AthleticsKiller.goAthleticsAnim.GetComponent<SkeletonAnimation>();

					Vector3 pos = AthleticsKiller.goAthletics.transform.position;
					// The killer is placed 30 units left of the boss on the middle lane, inside
					// the 20-unit arrival range used for runners.
					AthleticsKiller.goAthletics.transform.position = new Vector3(goBoss.transform.position.x - 30.0f, vHeroBirthPos[1].y, pos.z);

					skeletonAnimation.loop = false;

					// 找到第一个攻击动画.
					Spine.SkeletonData skeletonData = skeletonAnimation.skeletonDataAsset.GetSkeletonData(false);
					string strAttackName = null;

					// Uses the first animation whose name contains "Attack", in the skeleton
					// data's order.
					for(int i = 0; i < skeletonData.Animations.Count; i++)
					{
						if(skeletonData.Animations[i].Name.IndexOf("Attack") != -1)
						{
							strAttackName = skeletonData.Animations[i].Name;
							break;
						}
					}

					skeletonAnimation.AnimationName = strAttackName;
					// When the attack completes the killer switches back to the wait loop.
					skeletonAnimation.state.Complete += (state, trackIndex, loopCount) =>
					{
						skeletonAnimation.AnimationName = AnimationClipNameEnum.BossWait.ToString();
					};

					RealTimeEventManager.Instance.AddTimeEvent(2.0f, PlayBossDieAnimation);

					// Clearing the flag makes the attack run once even though Update calls this
					// every frame in bossDie.
					AthleticsKiller.bPKBoss = false;
				}
			}
		}

		// 挑战者冲向boss.
		void AthleticsLogic(int index)
		{
			// Moves one challenger while it has damage to deliver; on arrival it shows the smoke
			// and is placed at the next birth slot in the wait loop.
			Athletics athletics = listAthletics[index];

			if(athletics.goAthletics != null)
			{
				if(athletics.bPKBoss && athletics.nAtkBossHpNum != 0)
				{
					athletics.goAthletics.transform.Translate(Vector3.right * Time.deltaTime * heroMoveSpeed);

					SkeletonAnimation skeletonAnimation = athletics.goAthleticsAnim.GetComponent<SkeletonAnimation>();

					if(skeletonAnimation.AnimationName != AnimationClipNameEnum.BossRun.ToString())
					{
						skeletonAnimation.loop = true;
						skeletonAnimation.AnimationName = AnimationClipNameEnum.BossRun.ToString();
					}

					if(athletics.goAthletics.transform.position.x > goBoss.transform.position.x - fHeroToBossDistance)
					{
						// Zeroing the damage stops the run on the next frame until the server
						// sends new damage.
						athletics.nAtkBossHpNum = 0;

						athletics.goAthletics.gameObject.SetActive(false);

						if(!goSmog.activeSelf)
							goSmog.SetActive(true);

						// The object ends the frame active, so the challenger stays visible after
						// being moved back.
						athletics.goAthletics.gameObject.SetActive(true);

						posIndex++;

						if(posIndex > 2)
						{
							posIndex = 0;
						}

						athletics.goAthletics.transform.position = vHeroBirthPos[posIndex];

						skeletonAnimation = athletics.goAthleticsAnim.GetComponent<SkeletonAnimation>();
						skeletonAnimation.loop = true;
						skeletonAnimation.AnimationName = AnimationClipNameEnum.BossWait.ToString();
					}
				}
			}
		}

		/// <summary>
		/// First step of the death sequence: the boss's non-looping death animation, then
		/// BossDiePlayOver after 2 seconds.
		/// </summary>
		void PlayBossDieAnimation()
		{
			DataPool.Instance.armyMgr.UpdateBossHpState(0.0f);

			RealTimeEventManager.Instance.AddTimeEvent(2.0f, BossDiePlayOver);
		}

		/// <summary>
		/// Outside the retention activity it shows a tip, asks the server for fresh main data and
		/// restores hp to the value stored at the kill; in retention it only re-enables retention.
		/// </summary>
		void BossDiePlayOver()
		{
			if(ActivityModel.Instance.curType != ActivityModel.BossActivityType.BossRetention)
			{
				GameTools.CreateTip(1078);
				Core.GGameMsgProcess.GetInstance().SendMessageGetBossMain(BossMainType.UpdateScence);

				if(AthleticsKiller != null)
					NGUITools.Destroy(AthleticsKiller.goAthletics);

				AthleticsKiller = null;
				fBossCurHp = fBossDieCurHp;
			}
			else
			{
				if(AthleticsKiller != null)
					NGUITools.Destroy(AthleticsKiller.goAthletics);

				AthleticsKiller = null;
				bStartBossRetention = true;
			}
		}

		List<CacheSoul> listCacheSoul			= new List<CacheSoul>();			// 记录伤害

		/// <summary>
		/// Handle of the pending SetDisable event; non-null means a portrait is showing, which
		/// blocks another from starting.
		/// </summary>
		EventData data							= null;

		private void PlaySoulLihui()
		{
			// The soul queue is loaded from persistent data only when empty, so a call during
			// playback keeps the current queue.
			if(listCacheSoul.Count == 0)
			{
				PersistentModel per = PersistentModel.getPersistInstanceFightingOutside(
					PersistentModel.GetIdentity(PersistentModel.Kind.BBOSS_WORLD_WEAKENED));

				List<object> listPersist = per.getListCacheSoul();

				for(int i=0; i<listPersist.Count; i++)
					listCacheSoul.Add((CacheSoul)listPersist[i]);

				nSoulNum = listCacheSoul.Count;
			}

			if(data == null)
			{
				if(listCacheSoul.Count > 0)
				{				
					//卡牌里包
					liHui.SetActive(true);
					UILiHuiManager.Instance.SpawnJiNiangLiHui(liHui, listCacheSoul[0].soulId, UI_LiHui_Source.BOSS_WORLD_KILL_ANIM,false);
				
					// Each portrait stays for 2 seconds, then SetDisable advances the queue.
					data = RealTimeEventManager.Instance.AddTimeEvent(lihuiDelayedTime, SetDisable);
				}
			}
		}

		/// <summary>
		/// Hides the current portrait, shows that soul's damage, drops it from the queue and plays
		/// the next; when the queue is empty it goes to revive or revenge depending on myPeekType.
		/// </summary>
		public void SetDisable()
		{
			data = null;

			liHui.SetActive(false);
			UILiHuiManager.Instance.RemoveCurShowUnit();
			
			PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
			panelBase.mRoot.GetComponent<BossFightPanelV2>().playShowHarm(listCacheSoul[0]);							
			
			// Assumes a non-empty queue, which holds when called from the event PlaySoulLihui
			// scheduled.
			listCacheSoul.RemoveAt(0);
			
			if(listCacheSoul.Count != 0)
			{
				PlaySoulLihui();
			}
			else
			{
				bPlayLiHui = false;

				if(myPeekType == PeekType.PeekBoss)
				{
					// e.g. three souls give a countdown of 3 × 6 = 18.
					ShowRevivePanleProcess(nSoulNum * soulDieCD);
					nSoulNum = 0;
				}
				else if(myPeekType == PeekType.PkBoss)
				{
					RealTimeEventManager.Instance.AddTimeEvent(baoyiDelayedTime, ShowBaoyi);
				}
			}
		}

		//卡牌随机包报仇
		GameObject baoYiLiHui;
		/// <summary>
		/// Shows a portrait for a random cached soul, then SetBaoYiDisable after 3 seconds.
		/// </summary>
		public void ShowBaoyi()
		{
			PersistentModel per = PersistentModel.getPersistInstanceFightingOutside(
				PersistentModel.GetIdentity(PersistentModel.Kind.BBOSS_WORLD_WEAKENED));
			
			List<object> listPersist = per.getListCacheSoul();
			// Range excludes the upper bound, so the pick is a valid index while the list is
			// non-empty.
			int liHuiRandom = UnityEngine.Random.Range(0, listPersist.Count);
			
			baoYiLiHui.SetActive(true);
			UILiHuiManager.Instance.SpawnJiNiangLiHui(baoYiLiHui, ((CacheSoul)listPersist[liHuiRandom]).soulId, UI_LiHui_Source.BOSSBOSS_WORLD_BEAT_ANIM,true);
			
			RealTimeEventManager.Instance.AddTimeEvent(baoyiDelayedTime, SetBaoYiDisable);
		}

		/// <summary>
		/// Hides the revenge portrait, then either builds the boss and player dialog pair or goes
		/// straight to the weaken panel.
		/// </summary>
		public void SetBaoYiDisable()
		{
			baoYiLiHui.SetActive(false);
	
			UILiHuiManager.Instance.RemoveCurShowUnit();

			if(dataShowDialog.bShowDialog)
			{
				// 通过攻击最后一击的血量显示报仇台词.

				StaticWorldBossTalkVo staticData = StaticDataPool.staticWorldBossTalkPool.GetStaticDataVo(dataShowDialog.hp);
				
				// With no talk row for this hp, no panels are created and the weaken panel is not
				// opened from here.
				if(staticData == null)
				{
					return;
				}

				string strClientPath = FixTool.GetArrStringToString(new string[]{UI.battlePanelPath, "/", 
					UI.BossTalkDialogPanel });

				GameObject goPanel = GameTools.AddChildInitialize(SceneMgr.Instance.current.gameObject, strClientPath);
				
				BossTalkDialogPanel script = goPanel.GetComponent<BossTalkDialogPanel>();
				script.SetBossContent(idBossDay, staticData.boss_talk);
				script.clickSignal += HideBattleDialogPanel;
				
				// The player line is built now but hidden; clicking the boss dialog shows it, and
				// clicking it opens the weaken panel.
				this.PanelDialogPanel2 = GameTools.AddChildInitialize(SceneMgr.Instance.current.gameObject, strClientPath);
				
				BossTalkDialogPanel script2 = this.PanelDialogPanel2.GetComponent<BossTalkDialogPanel>();
				script2.SetContent(DataPool.Instance.roleInfo.avatarId, DataPool.Instance.roleInfo.nickname,
					staticData.player_talk);
				script2.clickSignal += this.HideBattleDialogPanel2;
				
				this.PanelDialogPanel2.SetActive(false);
				// Cleared so the dialog pair is built only once per request.
				dataShowDialog.bShowDialog = false;
			}
			else
			{
				HideBattleDialogPanel2();
			}
		}

		/// <summary>
		/// Player-side dialog created by SetBaoYiDisable and revealed by HideBattleDialogPanel.
		/// </summary>
		private GameObject PanelDialogPanel2 = null;

		void HideBattleDialogPanel()
		{
			this.PanelDialogPanel2.SetActive(true);
		}
		void HideBattleDialogPanel2()
		{
			GameTools.OpenPanelID(PANEL_ID.BossWeakenPanel);
		}

		// 挑战界面通知调用，显示弱化界面
		public void ShowRevivePanleProcess(int time)
		{
			// A nonzero time opens the fight panel's countdown with the damage view off; zero time
			// only allows retention again.
			GameTools.ClosePanelID(PANEL_ID.BossWeakenPanel);
			
			if(time != 0)
			{
				PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.BossFightPanelV2);
				panelBase.mRoot.GetComponent<BossFightPanelV2>().SetHarmPanelView(false);
				panelBase.mRoot.GetComponent<BossFightPanelV2>().ShowAccountPanel(true,time);
			}
			else
			{
				DataPool.Instance.armyMgr.BStartBossRetention = true;
			}			
		}
		
		// 进入奖励界面显示卡牌详细结算信息
		public void ShowCardDes ()
		{
			// Opens or reuses the lottery panel and asks it for the card settlement detail.
			PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
			panelBase.mRoot.GetComponent<BossLotteryPanel>().ShowCardDes();
		}
		public void ShowCardDescOne(int prizeId)
		{
			PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
			panelBase.mRoot.GetComponent<BossLotteryPanel>().ShowCardDescOne(prizeId);
		}

		// 显示boss挑战界面结算倒计时
		public void ShowCountDown(bool isCountDownInMainUI = true)
		{
			// 区分是在主ui还是挑战界面的结算倒计时
			if(isCountDownInMainUI == true)
			{
				// In the main UI the countdown runs on the boss button's BossTimePanel; otherwise
				// a separate time panel is opened.
				PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.MainUI2);
				panelBase.basePanel.btns[(int)EnumMainUIBtn.Boss].GetComponent<BossTimePanel> ().SetShowTimeForPick();
			}
			else
			{
				PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.BossTimePanel);
				panelBase.mRoot.GetComponent<BossTimePanel>().SetShowTime();
			}
		}

		// 刷新抽奖数据
		public void ShowLotteryData()
		{
			// Opens the lottery panel and lets it refresh its own draw data.
			PanelUnit panelBase = GameTools.OpenPanelID(PANEL_ID.BossLotteryPanel);
			panelBase.mRoot.GetComponent<BossLotteryPanel>().ShowLotteryData();
		}
	}
}
