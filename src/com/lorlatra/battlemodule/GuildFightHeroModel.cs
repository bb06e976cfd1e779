/*
 * Runs one unit on a guild battle field, driven by server events. swichHeroState and
 * CreateNormalBullet set curHeroState, place the unit at startPos plus a server x offset, pick
 * Spine animations through animationMgr, and update shared tallies in GuildModel. Each frame,
 * Update moves units in the move or attack state through OnMove, which waits out attackCD, halts
 * when a foe is in range or an ally is just ahead, and otherwise walks toward the far side. Units
 * in one lane share GuildModel.inBattleHeroModels[pos_idx], and the move case is where a unit
 * joins that list. In the none state the unit can be dragged onto a ground slot, which sends a
 * placement request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DG.Tweening.Core;
using DG.Tweening.Core.Surrogates;
using Spine;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class GuildFightHeroModel:MonoBehaviour
	{
		public GameObject heroAnimGameObject;
		/// <summary>
		/// Spacing along x used by OnMove: an ally ahead that is closer than this makes the unit
		/// stop and idle.
		/// </summary>
		private const int heroRange = 7; //单位攻击范围 math.db
		/// <summary>
		/// Seconds put into attackCD on every attack, whether it comes from swichHeroState or
		/// CreateNormalBullet.
		/// </summary>
		private const float soulAttackCD = 1.5f;

		/// <summary>
		/// Compared with soul_pid in the server war position tables and sent as the soul id in
		/// placement requests.
		/// </summary>
		public long dbId; //实例化 默认的物体里面的英灵id = -1

		public long roleId; //玩家Id
		public com.torlebex.xxjn.proto.WarSoul heroInfo;
		public ConfigHeroVo heroVo;
		public GuildFightHeroAnimationMgr animationMgr;
		public float curHP;
		public SpriteRenderer[] hud_renders;
		
		public int pos_idx;
		public Vector3 startPos;
		
		public bool isEnemy = false;
		/// <summary>
		/// Counted down in OnMove. While it is above zero the unit neither moves nor looks for
		/// targets, and OnNormalAttackAnimFinished resumes walking only once it is zero or below.
		/// </summary>
		public float attackCD = 0f;
		public GuildFightHeroModel curAttakeTarget;
		public HeroState curHeroState = HeroState.none;
		/// <summary>
		/// Start copies this into mTimerTemp. Update counts mTimerTemp down in the none state and
		/// is never reset, so once it reaches zero mV3Pos follows the pointer every frame.
		/// </summary>
		private float mTimer = 0.1f;
		private float mTimerTemp;
		/// <summary>
		/// Start sets this off-screen at x -1000, so a drag that begins before the delay runs out
		/// keeps the unit hidden.
		/// </summary>
		private Vector3 mV3Pos;

		
		/// <summary>
		/// Fade tweens from the last HUD update. They are killed and cleared before each new
		/// update, so a fresh hit restarts the fade instead of stacking fades.
		/// </summary>
		private List<Tweener> curActiveTweenList = new List<Tweener>();
		
		public Color leftNameLabelColor = new Color(255/255.0f, 132/255.0f, 0/255.0f, 255/255.0f);
		public Color rightNameLabelColor = new Color(0/255.0f, 198/255.0f, 255/255.0f, 255/255.0f);

		/// <summary>
		/// Looked up again on every access. It is turned off when a drag starts and back on when it
		/// is released.
		/// </summary>
		public UICamera uiCamera {get{return UIRoot.list[0].transform.Find("Camera").GetComponent<UICamera>();}}
		
		private Transform _beAttackedPos;
		
		public GuildfightArrowControl curCreatArrow;

		public Material[] repMaterials;

		public bool isXuHua;


		public void Start () 
		{
			mTimerTemp = mTimer;
			mV3Pos = new Vector3(-1000f, 0, 0);
		}

		public void SetLayerOrder(int order)
		{
			heroAnimGameObject.GetComponent<Renderer>().sortingOrder = order;
		}
		
		/// <summary>
		/// A y rotation of exactly 0 means facing right, and setting false turns the graphic 180
		/// degrees. The getter compares the float with 0 exactly.
		/// </summary>
		public bool isFacingRight
		{
			get{return this.transform.Find("graphic").localEulerAngles.y==0;}
			set{this.transform.Find("graphic").transform.localEulerAngles = new Vector3(0f, (value?0:180), 0);}
		}
		
		// ---------------------------------------------------
		public string[] _anim_sequence = null;

		/// <summary>
		/// Built once, on first use, from the first animation-info record whose id equals
		/// heroVo.id. Its comma list becomes suffixes; for example "1,2,3" gives three entries.
		/// </summary>
		public string[] anim_sequence
		{
			get
			{
				if (this._anim_sequence == null)
				{
					StaticSkillAniationInfoVo vo= StaticSkillAniationInfoDataPool.Instatnce.skillAnimationInfos.Where(t=> t.id ==heroVo.id).First(); //英雄表 对应的 技能施放特效 vo.anim_squence 表示多够序列动作
					_anim_sequence = vo.anim_squence.Split(',').ToArray();
				}
				return _anim_sequence;
			}
		}

		public int curNormalAttack_Cursor = 0;

		/// <summary>
		/// The cursor wraps around the sequence. With 3 entries and a cursor of 4, the index is 1
		/// and the second suffix is appended. The prefix is the melee name when ai_Type is
		/// SINGLE_NEAREST and the ranged name otherwise.
		/// </summary>
		public string noramlAttackName()
		{
			int cursor = curNormalAttack_Cursor%anim_sequence.Length;
			string result = (heroVo.ai_Type==AIType.SINGLE_NEAREST?"jinZhan_normalAttack":"yuanCheng_normalAttack") + anim_sequence[cursor];
			return result;
		}

		public Dictionary<long,GuildfightArrowControl> arrowList = new Dictionary<long, GuildfightArrowControl>();

		/// <summary>
		/// 普通攻击动画播放完毕
		/// </summary>
		/// <param name="state"></param>
		/// <param name="trackIndex"></param>
		/// <param name="loopCount"></param>
		public void OnNormalAttackAnimFinished(Spine.AnimationState state, int trackIndex, int loopCount)
		{
			// Clears the attack flag and name so later animation choices are not blocked, and
			// advances the cursor so the next attack uses the next suffix.
			UnityEngine.Debug.LogError("普通攻击结束...");
			animationMgr.isAttakeAnimationIng = false;
			animationMgr.animationName = String.Empty;
			curNormalAttack_Cursor ++;

			switch(curHeroState)
			{
				case HeroState.stand:
					animationMgr.playAnimation(AnimationClipNameEnum.daiJi_idle);
					break;
				case HeroState.move:
					// If the cooldown is still running, the walk is left to OnMove, which starts
					// it once attackCD runs out.
					if (attackCD <= 0) animationMgr.playAnimation(AnimationClipNameEnum.zouLu_move);
					break;
				case HeroState.dead:
					// A unit killed during its attack animation gets its death animation here,
					// because the dead case in swichHeroState skips it while an attack is playing.
					animationMgr.playAnimation(AnimationClipNameEnum.siWang,OnDeadOrWinAnimFinished);
					break;
			}
		}
		
		/// <summary>
		/// 死亡或者胜利下场动画 播放完毕
		/// </summary>
		/// <param name="state"></param>
		/// <param name="trackIndex"></param>
		/// <param name="loopCount"></param>
		public void OnDeadOrWinAnimFinished(Spine.AnimationState state, int trackIndex, int loopCount){
			// Parks the unit off-screen at x 1000; the object is not destroyed.
			this.transform.position = new Vector3(1000f, 0, 0);
		}
		
		
		/// <summary>
		/// 顶部弹出 造成的伤害值
		/// </summary>
		/// <param name="dmg"></param>
		/// <param name="isCrit"></param>
		public void PopEntry(float dmg,bool isCrit){
			// Zero or negative damage shows a miss and leaves curHP unchanged.
			if(dmg <= 0)
				mPopEntryManagerV2.Instance.AddEntry(this.transform.Find("hpChangeSpawnPos").position,this.isFacingRight, PopEntryType.miss);
			else
			{
				curHP-=dmg;
				// curHP may go below zero, but the bar is clamped. For example, 30 HP minus 50
				// damage leaves -20, and the bar shows 0.
				ShowHpValueChagne(curHP<0?0:curHP , heroInfo.hp);
				if(!isCrit)
					mPopEntryManagerV2.Instance.AddEntry(this.transform.Find("hpChangeSpawnPos").position,this.isFacingRight,PopEntryType.chagnedblood, (int)Mathf.Abs(dmg));
				else
					mPopEntryManagerV2.Instance.AddEntry(this.transform.Find("hpChangeSpawnPos").position,this.isFacingRight,PopEntryType.critsome, (int)Mathf.Abs(dmg));
			}
		}
		
		
		
		
		public Transform beAttackedPos
		{
			get
			{
				if (this._beAttackedPos == null)
				{
					this._beAttackedPos = this.transform.Find("graphic/renderer/beAttackedPos");
				}
				return this._beAttackedPos;
			}

		}
		
		//都弹道相关
		public void HeroAttack_YouDanDao()
		{
			// Acts only while the current arrow's object is in its pool's active set. It then
			// shows the arrow that CreateNormalBullet spawned hidden.
			if (curCreatArrow.curPool.active.Contains(curCreatArrow.gameObject))
			{
				curCreatArrow.gameObject.SetActive(true);
				char[] animationNameArray = animationMgr.animationName.ToString().ToArray();
				// Uses the last character of the playing animation name as the socket index. A
				// name ending in '2' selects children that start with "normalAttack2".
				int normalAttackIndex = int.Parse(animationNameArray[animationNameArray.Length -1].ToString());
				List<Transform> sockets = null;
				sockets = GetNormalAttackSockets(normalAttackIndex);

				// Keeps the arrow's x (the server bullet x) and takes y and z from the first
				// socket.
				curCreatArrow.transform.position = new Vector3(curCreatArrow.transform.position.x, sockets[0].position.y, sockets[0].position.z);
				UnityEngine.Debug.Log("curCreatArrow creat pos : " + curCreatArrow.transform.position);
				if(sockets.Count == 0) UnityEngine.Debug.LogError(name +" ............................ sockets.Count == 0 ");
			}
		}

		/// <summary>
		/// Searches only the direct children of "graphic", matching each name by prefix.
		/// </summary>
		public List<Transform> GetNormalAttackSockets(int normalAttackAnimIndex)
		{
			List<Transform> sockets = new List<Transform>();
			foreach (Transform child in this.transform.Find("graphic"))
			{
				if (child.name.StartsWith("normalAttack" + normalAttackAnimIndex))
				{
					sockets.Add(child);
				}
			}
			return sockets;
		}

		/// <summary>
		/// Starts a ranged attack from a server bullet event. The attack animation must start
		/// before animationName is read, because the socket index is the last character of that
		/// name.
		/// </summary>
		public void CreateNormalBullet(com.torlebex.xxjn.proto.PushWarRangeObjCreate data)
        {
            UnityEngine.Debug.LogError("GuildFightHeroModel.CreateNormalBullet");
			isFacingRight = !isEnemy;
			this.curHeroState = HeroState.attack;

			// Enemy units mirror the server x. With WAR_MAX_RANG 100 and soul_pos_x 30, the enemy
			// is placed 70 to the left of startPos, while an ally would be 30 to the right.
			if(isEnemy) transform.position = startPos - new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG - data.soul_pos_x , 0, 0);
			else transform.position = startPos + new Vector3(data.soul_pos_x , 0, 0);

			UnityEngine.Debug.Log(isEnemy+"   attakeLocal:" + transform.position + "子弹坐标:"+data.pos_x);

			attackCD = soulAttackCD;	

			animationMgr.playAnimation(AnimationClipNameEnum.normalAttack, OnNormalAttackAnimFinished);

			string animationName = animationMgr.animationName;

			// The bullet type is taken from the animation-info record whose id equals
			// heroInfo.sid, and it also selects the arrow pool.
			int bulletId = StaticSkillAniationInfoDataPool.Instatnce.skillAnimationInfos.Find(t => t.id == heroInfo.sid).bulletId;

			char[] animationNameArray = animationName.ToString().ToArray();
			
			int normalAttackIndex = int.Parse(animationNameArray[animationNameArray.Length -1].ToString());


			List<Transform> sockets = null;
			

			sockets = GetNormalAttackSockets(normalAttackIndex);
			// Spawns one projectile per matching socket. Each one overwrites curCreatArrow and the
			// arrowList entry for the same obj_pid, so the last socket spawned is kept.
			foreach (Transform item in sockets)
			{
                PoolMgr curPool;
                GameBttlePoolMgr.Instance.arrowPool.TryGetValue(bulletId,out curPool);
                
                if(curPool != null)
                {
                    GameObject go = curPool.Spawn(new Vector3(data.pos_x, item.transform.position.y,item.transform.position.z), item.transform.localRotation);

					// Swaps the base arrow behaviour for GuildfightArrowControl, adding that
					// component if the pooled object lacks it.
					GameObject.Destroy(go.GetComponent<ArrowControl_Base>());

					GuildfightArrowControl arrow = go.GetComponent<GuildfightArrowControl>();
					if (arrow == null)
					{
						go.AddComponent<GuildfightArrowControl>();
						arrow = go.GetComponent<GuildfightArrowControl>();
					}
					arrow.bulletPid = data.obj_pid;
					arrow.moveSpeed = data.speed;
					arrow.ownerIsEnemy = isEnemy;
					curCreatArrow = arrow;
					// Spawned hidden; HeroAttack_YouDanDao shows it later.
					curCreatArrow.gameObject.SetActive(false);

					arrowList[data.obj_pid] = curCreatArrow;

					arrow.InitModel(new object[]{this, curAttakeTarget, bulletId, curPool});
				}
                else
                {
                    UnityEngine.Debug.LogError(" 话说如果"+name+"要发射  bulletId"+bulletId+"号子弹 你确定策划表里面有填 或者 美术资源有做  ?!");
                }
				
			}
		}
		
		
		/// <summary>
		/// Makes one ETCSpine material per shared-material slot of the renderer.
		/// WhenPauseNeedLight(true) hands them to the renderer.
		/// </summary>
		public void InitRepMaterials()
		{
			repMaterials = new Material[heroAnimGameObject.GetComponent<Renderer>().sharedMaterials.Length];
			
			for (int j = 0; j < repMaterials.Length; j++)
			{
				repMaterials[j] = new Material(Shader.Find("Custom/ETCSpine"));
			}
		}
		
		/// <summary>
		/// Needs InitRepMaterials to have run first. It destroys each material and then drops the
		/// array.
		/// </summary>
		public void ClearRepMateirals()
		{
			for (int j = 0; j < repMaterials.Length; j++)
			{
				GameObject.DestroyImmediate(repMaterials[j]);
				repMaterials[j] = null;
			}
			repMaterials = null;
		}
		
		//当暂停的时候 关注自己要不要打光
		public void WhenPauseNeedLight(bool needLight)
		{
			SkeletonRenderer render = heroAnimGameObject.GetComponent<SkeletonRenderer>();
			
			render.controllerMaterialByOut = needLight;
			if(needLight)
				render.repMaterials = repMaterials;
		}
		
		/// <summary>
		/// While the flag is on, MReset is hooked to the renderer's OnReset so the alpha is applied
		/// again after each reset. Turning it off unhooks MReset and restores full opacity.
		/// </summary>
		public void SetAlpha(bool isXuHua)
		{
			SkeletonRenderer render = heroAnimGameObject.GetComponent<SkeletonRenderer>();
			
			if ( isXuHua )
			{
				render.OnReset += MReset;
			}
			else
			{
				render.OnReset -= MReset;
			}
			
			this.isXuHua = isXuHua;
			
			SetView(render);
		}

		private void SetView(SkeletonRenderer render)
		{
			// Half opacity when the flag is set, and full opacity otherwise.
			render.skeleton.A = this.isXuHua ? 0.5f : 1;
		}
		
		public void MReset(SkeletonRenderer render)
		{
			SetView(render);
		}
		
		
		/// <summary>
		/// UICamera calls these drag handlers on this object; they pass straight to the virtual
		/// drag-drop methods.
		/// </summary>
		private void OnDragStart()
		{
			OnDragDropStart();
		}

		private void OnDrag(Vector2 delta)
		{
			OnDragDropMove(delta);
		}

		private void OnDragEnd()
		{
			OnDragDropRelease(UICamera.hoveredObject);
		}

		public virtual void OnDragDropStart()
		{
			Singleton<GuildManager>.Instance.UpdataJobAntiBg(this);
			// Shows a looping walk animation while the unit is held.
			heroAnimGameObject.GetComponent<SkeletonAnimation>().loop = true;
			heroAnimGameObject.GetComponent<SkeletonAnimation>().AnimationName = AnimationClipNameEnum.zouLu_move.ToString();
			UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.Enable_KengWeiDetect();
			uiCamera.enabled = false;
		}

	

		public virtual void OnDragDropMove(Vector2 delta)
		{
			// Ignores delta and places the unit at the pointer position sampled in Update.
			transform.position = mV3Pos;
		}

		public virtual void OnDragDropRelease(GameObject surface)
		{
			DealDragFinishFromUI();
			Singleton<GuildManager>.Instance.ResetJobAntiBg(this);
			UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.UnEnable_KengWeiDetect();
			uiCamera.enabled = true;
		}

		/// <summary>
		/// Returns the unit to the pool first. A request is then sent only when the release happens
		/// over a ground slot whose name has an index after ':' ("readyFight_heroGroundStand:3"
		/// gives 3), the slot has no soul_pid above zero, and the level has not ended.
		/// </summary>
		public void DealDragFinishFromUI()
		{
			UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel(this);
			GameObject eventSurface = UICamera.hoveredObject;

			if (eventSurface != null && eventSurface.name.StartsWith("readyFight_heroGroundStand"))
			{
				string[] str = eventSurface.transform.name.Split(':');
				int pos_idx = int.Parse(str[1]);
                if (Singleton<GuildModel>.Instance.atkWarpos.ContainsKey(pos_idx) && Singleton<GuildModel>.Instance.atkWarpos[pos_idx].soul_pid > 0) return;
                if (CurGuildFightManager.current.curLevelState == GuildFightCurLevelState.end) return;
                Core.GGameMsgProcess.GetInstance().SendSetSoulInPosRequestMessage(pos_idx, dbId);
			}
		}
		
		/// <summary>
		/// Fills HP to the maximum and turns the HUD sprites fully transparent; the first
		/// ShowHpValueChagne makes them visible.
		/// </summary>
		public void InitHPView()
		{
			curHP = heroInfo.hp;
			
			transform.Find("topNameLabel_bg").gameObject.SetActive(true);
			transform.Find("topHUD_bg").gameObject.SetActive(true);
			
			hud_renders = transform.Find("topHUD_bg").GetComponentsInChildren<SpriteRenderer>();

			
			for (int i = 0; hud_renders != null && i <hud_renders.Length; i++)
			{
				SpriteRenderer render = hud_renders[i];
				render.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
			}
		}
		
		
		public void ShowHpValueChagne(float curHp, float curHpLimit) //玩家攻城战 被攻打木桩
		{
			GameObject go = transform.Find("topHUD_bg").gameObject;
			go.SetActive(true);

			
			for (int i = 0; curActiveTweenList != null && i < curActiveTweenList.Count; i++)
			{
				Tweener curActiveTween = curActiveTweenList[i];
				if (curActiveTween.IsActive())
					curActiveTween.Kill(false);
			}
			curActiveTweenList.Clear();
			
			
			// Each sprite turns opaque at once, then fades to transparent over 3 seconds.
			for (int i = 0; hud_renders != null && i < hud_renders.Length; i++)
			{
				SpriteRenderer render = hud_renders[i];
				if (render != null)
				{
					render.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
					
					DOSetter<ColorWrapper> setter = (t) =>
					{
						render.color = t;
					};
					Tweener tween1 = DOTween.To(() => render.color, setter, new Color(1.0f, 1.0f, 1.0f, 0.0f), 3.0f);
					curActiveTweenList.Add(tween1);
				}
				
				
			}

			// Scales the bar by the HP ratio. For example, 250 of 1000 gives an x scale of 0.25.
			go.transform.Find("text").localScale = new Vector3(curHp / curHpLimit, 1, 1); 
		}
		
		#region GuildFightHeroModel  流行View
		
		public void Update()
		{
			
			// Only the none state (pre-battle, draggable) tracks the pointer; the move and attack
			// states advance the unit.
			if (curHeroState == HeroState.none)
			{
				mTimerTemp -= Time.deltaTime;
				if (mTimerTemp <= 0)
				{
					mV3Pos = UICamera.lastWorldPosition;
				}
			}
			if (curHeroState == HeroState.move || curHeroState == HeroState.attack )
			{
				OnMove();
			}
		}
		
		public void OnMove()
		{
			if (attackCD > 0)
			{
				attackCD -= Time.deltaTime;
			}
			else
			{
				// Scans the shared lane list and returns at the first living foe within
				// fire_range, or the first living ally just ahead, switching to idle.
				foreach (GuildFightHeroModel hero in GuildModel.Instance.inBattleHeroModels[pos_idx])
				{
					if (hero.isEnemy != isEnemy && hero.curHeroState != HeroState.dead && Math.Abs(transform.position.x - hero.transform.position.x) <= heroVo.fire_range)
					{
						animationMgr.playAnimation(AnimationClipNameEnum.daiJi_idle);
						return;
					}
					else if (hero.isEnemy == isEnemy && hero.curHeroState != HeroState.dead && hero.dbId != dbId)
					{
						// Gives the distance ahead in the direction of travel, since enemies
						// travel toward smaller x. For example, an enemy at x 15 with an ally at
						// 10 gets 5, which is below 7, so it stops.
						float rang= isEnemy ? transform.position.x - hero.transform.position.x :hero.transform.position.x - transform.position.x ;
						if (rang < heroRange && rang >0)//已经有兵在我面前站着了
						{
							animationMgr.playAnimation(AnimationClipNameEnum.daiJi_idle);
							return;
						}
					}
				}
				
				if(animationMgr.animationName!= AnimationClipNameEnum.zouLu_move.ToString())
					animationMgr.playAnimation(AnimationClipNameEnum.zouLu_move);
				
				// Enemies walk left until START_ROW and allies walk right until WAR_MAX_RANG, at
				// soulSpeed units per second.
				if (isEnemy && transform.position.x > GlobalFightConfig.GuildResWarMapConfig.START_ROW)
					transform.position = transform.position - new Vector3(GuildModel.Instance.soulSpeed * Time.deltaTime, 0, 0);
				else if (!isEnemy && transform.position.x < GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG)
					transform.position = transform.position + new Vector3(GuildModel.Instance.soulSpeed * Time.deltaTime, 0, 0);
			}
			
		}
		
		/// <summary>
		/// Applies a server-driven state change. The attack, dead and win cases read act and need
		/// it: attack uses arg_0 as the target id, arg_1 as damage and arg_2 equal to 1 as a crit;
		/// dead uses arg_0 as the cooldown and arg_1 as the killer id; win uses arg_0 as the
		/// cooldown.
		/// </summary>
		public void swichHeroState(HeroState state, com.torlebex.xxjn.proto.PushSoulAction act = null)
		{
			switch (state)
			{
				case HeroState.none:
					curHeroState = HeroState.none;
					break;
				case HeroState.stand:
					curHeroState = HeroState.stand;
					animationMgr.playAnimation(AnimationClipNameEnum.daiJi_idle);
					break;
				case HeroState.move:
							SetAlpha(false);
					// Creates the lane list if needed, then adds the unit and its minimap marker
					// only once, so a repeated move does not add it twice.
					if (!GuildModel.Instance.inBattleHeroModels.ContainsKey(pos_idx))
                    {
                        GuildModel.Instance.inBattleHeroModels[pos_idx] = new List<GuildFightHeroModel>();
					}
					if (!GuildModel.Instance.inBattleHeroModels[pos_idx].Contains(this))
					{
						GuildManager.Instance.addLittleMapSoul(this);
						GuildModel.Instance.inBattleHeroModels[pos_idx].Add(this);
					}
					
					// When the unit leaves the slot it held, that slot is freed and the side's
					// count goes up.
					if (isEnemy && GuildModel.Instance.defWarpos.ContainsKey(pos_idx) && GuildModel.Instance.defWarpos[pos_idx].soul_pid == dbId)
					{
						GuildModel.Instance.defTotleNum ++;
						GuildModel.Instance.removeDefWarPos(pos_idx);
					}

					if (!isEnemy && GuildModel.Instance.atkWarpos.ContainsKey(pos_idx) && GuildModel.Instance.atkWarpos[pos_idx].soul_pid == dbId)
					{
						GuildModel.Instance.atkTotleNum ++;
                        GuildModel.Instance.atkWarpos.Remove(pos_idx);
					}
					curHeroState = HeroState.move;
					// Avoids cutting off an attack animation or walking during the cooldown.
					if (!animationMgr.isAttakeAnimationIng && attackCD <= 0)
						animationMgr.playAnimation(AnimationClipNameEnum.zouLu_move);
					break;
				case HeroState.attack:
					isFacingRight = !isEnemy;
					curHeroState = HeroState.attack;
					
					if(isEnemy) transform.position = startPos - new Vector3(GlobalFightConfig.GuildResWarMapConfig.WAR_MAX_RANG - act.pos_x , 0, 0);
					else transform.position = startPos + new Vector3(act.pos_x , 0, 0);
					
					// The target is looked up by id in the drag pool, so the id must already be
					// there.
					curAttakeTarget = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[long.Parse(act.arg_0)];

					attackCD = soulAttackCD;
					animationMgr.playAnimation(AnimationClipNameEnum.normalAttack, OnNormalAttackAnimFinished);
					
					// Only melee units show the damage here, and it is applied to the target at
					// once.
					if(heroVo.ai_Type == AIType.SINGLE_NEAREST) curAttakeTarget.PopEntry(float.Parse(act.arg_1), int.Parse(act.arg_2) == 1);
					break;
				case HeroState.dead:
					curHeroState = HeroState.dead;
					attackCD = 0;
					GuildManager.Instance.removeLittleMapSoul(this);
					// Removed from the lane list so other units in OnMove no longer stop for it.
					CollectionHelper.Remove(GuildModel.Instance.inBattleHeroModels[pos_idx], this);
					transform.Find("topNameLabel_bg").gameObject.SetActive(false);
					transform.Find("topHUD_bg").gameObject.SetActive(false);
					GuildManager.Instance.setSoulCD(dbId, int.Parse(act.arg_0), false);
					// Credits the killer, which updates that unit's kill statistics.
					UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[long.Parse(act.arg_1)].onKillEnemy();
					if (!isEnemy)
					{
						// An allied death resets its role's kill streak and counts toward the
						// right-side total.
						GuildModel.Instance.attakeRoles[roleId].curAttakeNum = 0;
						GuildModel.Instance.rightTotalKill ++;
					}
					else
					{
						GuildModel.Instance.leftTotalKill ++;
					}
					// If an attack is still playing, the death animation waits for
					// OnNormalAttackAnimFinished.
					if (!animationMgr.isAttakeAnimationIng) animationMgr.playAnimation(AnimationClipNameEnum.siWang,OnDeadOrWinAnimFinished);
					break;
				case HeroState.win:
					curHeroState = HeroState.win;
					attackCD = 0;
					GuildManager.Instance.removeLittleMapSoul(this);CollectionHelper.Remove(GuildModel.Instance.inBattleHeroModels[pos_idx], this);
					GuildManager.Instance.setSoulCD(dbId, int.Parse(act.arg_0), false);
					if (!isEnemy)
					{
						GuildModel.Instance.attakeRoles[roleId].curAttakeNum = 0;
						GuildManager.Instance.updataStatisticView(this);
						// Lights the ground marker on the first right-matrix slot of this lane.
						UnityNormalSingleton<GuildResWar_MatrixMgr>.Instance.rightMatrix[pos_idx][0].ground.transform.Find("dipanguang").gameObject.SetActive(true);
					}
					animationMgr.playAnimation(AnimationClipNameEnum.vectory,OnDeadOrWinAnimFinished);
					break;
			}
		}

		//杀死了我 增加统计
		public void onKillEnemy()
		{
			if (!isEnemy)
			{
				attakeRoleInfo roleinfo = GuildModel.Instance.attakeRoles[roleId];
				roleinfo.totleKillNum ++;
				roleinfo.curAttakeNum ++;

				if (GuildModel.Instance.hasFirstBlood)
				{
					GuildManager.Instance.showFirstBloodFX(this);
					GuildModel.Instance.hasFirstBlood = false;
				}

				if (roleinfo.curAttakeNum > roleinfo.maxMultiKill) roleinfo.maxMultiKill = roleinfo.curAttakeNum;
				if (roleinfo.curAttakeNum >= 2) GuildManager.Instance.showMultiKillFX(this);
				GuildManager.Instance.updataStatisticView(this);
				
				if (roleinfo.totleKillNum >= 10)
				{
					if (GuildModel.Instance.curKillFxRole == null)
					{
						GuildModel.Instance.curKillFxRole = roleinfo;
						foreach (long soulId in roleinfo.souls)
						{
							UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[soulId].transform.Find("topNameLabel_bg/nameFrameFX").gameObject.SetActive(true);
						}
					}
					else
					{
						if (GuildModel.Instance.curKillFxRole.totleKillNum < roleinfo.totleKillNum)
						{
							foreach (long soulId in roleinfo.souls)
							{
								UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[soulId].transform.Find("topNameLabel_bg/nameFrameFX").gameObject.SetActive(true);
							}
							foreach (long soulId in GuildModel.Instance.curKillFxRole.souls)
							{
								UnityNormalSingleton<GuildFightHeroModelPool>.Instance.dragHeroModelPool[soulId].transform.Find("topNameLabel_bg/nameFrameFX").gameObject.SetActive(false);
							}
							GuildModel.Instance.curKillFxRole = roleinfo;
						}
					}
				}
				
				
			}
		}
		#endregion
	}
}
