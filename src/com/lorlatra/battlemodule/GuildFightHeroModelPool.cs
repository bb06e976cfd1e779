/*
 * Keeps one guild-fight hero model per database id and builds those models from hero prefabs.
 * SpawnDragHeroModel instantiates a prefab, strips its ready-scene drag and control scripts,
 * attaches a GuildFightHeroAnimationMgr with a skeleton animation, wires bone followers, adds the
 * name and power HUD and a 2D box collider. Callers then register the result with
 * PushDragHeroModel, which parks it under this singleton until it is fetched with HasHeroModel or
 * PopDragHeroModel. The shared state is dragHeroModelPool: a model stays in it after being
 * fetched, so the same instance is reused for its id.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
namespace com.lorlatra.battlemodule
{
	public class  GuildFightHeroModelPool:UnityNormalSingleton<GuildFightHeroModelPool>
	{
		void Awake(){
			name = "guildFight : HeroPool";

		}
		/// <summary>
		/// Looks up a model without logging and returns null for an id that was never pushed;
		/// callers use this to decide whether to spawn one.
		/// </summary>
		public  GuildFightHeroModel HasHeroModel(long dbId){
			if(dragHeroModelPool.ContainsKey(dbId))return dragHeroModelPool[dbId];
			return null;
		}
		/// <summary>
		/// Returns the registered model but leaves it in the dictionary, so a later lookup yields
		/// the same instance; an unknown id logs an error and yields null.
		/// </summary>
		public GuildFightHeroModel PopDragHeroModel(long dbId){
			GuildFightHeroModel dragHeroModel;
			if(dragHeroModelPool.ContainsKey(dbId)){
				dragHeroModel =dragHeroModelPool[dbId];
				return dragHeroModel;
			}
			Debug.LogError(" 没有 武将 ? " + dbId);
			return null;
		}

		/// <summary>
		/// Stores the model only if its dbId is free, so an earlier entry with the same id is kept;
		/// the passed model is still moved and reparented either way.
		/// </summary>
		public  bool PushDragHeroModel(GuildFightHeroModel dragHeroModel){
			if( !dragHeroModelPool.ContainsKey(dragHeroModel.dbId)){
				dragHeroModelPool[dragHeroModel.dbId] =dragHeroModel;
			}
			// Parks the model 10000 units above the origin, away from the grid positions the
			// matrix manager uses.
			dragHeroModel.gameObject.transform.position = Vector3.up * 10000;
			dragHeroModel.transform.parent = this.transform;

			return true;
		}  
		/// <summary>
		/// Builds a fresh model for a soul id without checking the pool, so callers try
		/// HasHeroModel first. Ids found in DataPool.herosDic take the first path, which always
		/// reads the attack list, sets isEnemy false and calls Start directly; other ids read the
		/// defence or attack list by isEnemy. The model is left at x 1000 and still needs
		/// PushDragHeroModel.
		/// </summary>
		public  GuildFightHeroModel SpawnDragHeroModel(bool isEnemy,long soulDbId){

			if(Singleton<DataPool>.Instance.herosDic.ContainsKey(soulDbId))
			{
				if(!Singleton<GuildModel>.Instance.attakeWarSouls.ContainsKey (soulDbId)||Singleton<GuildModel>.Instance.attakeWarSouls [soulDbId] == null )Debug.LogError("攻击机娘列表里没有"+soulDbId);
				var serverSoulInfo = Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId];
				var heroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(serverSoulInfo.sid);
				GameObject    heroPrefabSource = HeroResUnitPool.Instance.LoadHeroRes(heroVo.id);
				GameObject    heroPrefab = GameObject.Instantiate( heroPrefabSource );
				heroPrefab.name = FixTool.GetArrStringToString( soulDbId.ToString(),":",serverSoulInfo.sid.ToString(),":",heroVo.name );			
				// The prefab is shared with the ready-fight scene, so its drag grid and
				// HeroControl scripts are removed. Destroy is deferred to the end of the frame, so
				// HeroControl can still be read later in this call.
				ReadyFightScene_DragHeroGrid dragHeroGridNull = heroPrefab.GetComponent<ReadyFightScene_DragHeroGrid>();
				if(dragHeroGridNull != null)GameObject.Destroy(dragHeroGridNull);
				HeroControl heroControlNull = heroPrefab.GetComponent<HeroControl>();
				if(heroControlNull != null)GameObject.Destroy(heroControlNull);
				// A prefab lacking the model component gets one added, so heroModel is never null
				// past this point.
				GuildFightHeroModel heroModel =  heroPrefab.GetComponent<GuildFightHeroModel>();
				if( heroModel == null ){
					heroPrefab.AddComponent<GuildFightHeroModel>();
					heroModel =  heroPrefab.GetComponent<GuildFightHeroModel>();
				}
				HeroAnimatorMgr  heroAnimatorMgrNull = heroModel.transform.Find("graphic/renderer").GetComponent<HeroAnimatorMgr>();
				if(heroAnimatorMgrNull!= null )GameObject.Destroy( heroAnimatorMgrNull );
				GuildFightHeroAnimationMgr  guildFightAnimatorMgr = heroModel.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();
				if( guildFightAnimatorMgr == null ){
					heroModel.transform.Find("graphic/renderer").gameObject.AddComponent<GuildFightHeroAnimationMgr>();
					guildFightAnimatorMgr =  heroModel.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();
				}
			
				// Adds the hero's skeleton object under the renderer node; its SkeletonAnimation
				// is shared by the animation manager and every bone follower wired below.
				GameObject HeroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject( heroVo.id ,guildFightAnimatorMgr.gameObject);
				heroModel.heroAnimGameObject = HeroAnimGameObject;
				SkeletonAnimation skeletonAnimation = HeroAnimGameObject.GetComponent<SkeletonAnimation>();
				guildFightAnimatorMgr.skeletonAnimation = skeletonAnimation;
				guildFightAnimatorMgr.owner = heroModel;
				heroModel.transform.position = new Vector3(1000,0,0);



				heroModel.animationMgr = guildFightAnimatorMgr ;
				heroModel.isEnemy = false;
				heroModel.dbId = soulDbId;
				heroModel.roleId =  Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId].role_id ;
				heroModel.heroInfo = serverSoulInfo;
				heroModel.heroVo = heroVo;

				// Built after heroInfo is set, because the HUD reads role_id, role_name and
				// battle_power from it and isEnemy for its sprites.
				addGuildFightHeroHud(heroModel);
				heroModel.Start();

				// beAttackedPos sits under the renderer node, while the socket followers are
				// looked up under its parent, the graphic node.
				BoneFollower beAttacked_BoneFollower = guildFightAnimatorMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
				beAttacked_BoneFollower.skeletonRenderer = skeletonAnimation;
				for(int i=0;i<strAttakeNames.Length;i++)
				{
					SetBoneFollowerOfGraphic( strAttakeNames[i], skeletonAnimation ,guildFightAnimatorMgr.transform.parent );
				}

				// Turning the layer manager off and on runs its disable and enable handlers again
				// after the skeleton object and HUD were attached.
				var cfx_LayerMgr = heroPrefab.GetComponent<CFX_LayerMgr>();
				cfx_LayerMgr.enabled  = false;
				cfx_LayerMgr.enabled  = true;
				// Relies on the deferred Destroy above: HeroControl is still found, so the
				// collider is sized from its metadata.
				AddBoxCollider2D(heroPrefab);
				return heroModel;
			}




			// Defence souls for enemies, attack souls otherwise; the id must be a key of the
			// chosen dictionary.
			var serverSoul = isEnemy? Singleton<GuildModel>.Instance.defWarSouls[soulDbId]
				:
			    			     Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId];
			var heroVo1 = StaticDataPool.configHeroPool.GetConfigHeroVo(serverSoul.sid);


			GameObject heroPrefabSource1 = HeroResUnitPool.Instance.LoadHeroRes(heroVo1.id);
			GameObject heroPrefab1 = GameObject.Instantiate( heroPrefabSource1 );



			heroPrefab1.name = isEnemy ?FixTool.GetArrStringToString( " isEnemy "  , soulDbId.ToString() ) :
				FixTool.GetArrStringToString( " isAttake "  , soulDbId.ToString() )
				
				;			

			ReadyFightScene_DragHeroGrid dragHeroGridNull1 = heroPrefab1.GetComponent<ReadyFightScene_DragHeroGrid>();
			if(dragHeroGridNull1 != null)GameObject.Destroy(dragHeroGridNull1);
			HeroControl heroControlNull1 = heroPrefab1.GetComponent<HeroControl>();
			if(heroControlNull1 != null)GameObject.Destroy(heroControlNull1);

			GuildFightHeroModel heroModel1 =  heroPrefab1.GetComponent<GuildFightHeroModel>();
			if( heroModel1 == null ){
				heroPrefab1.AddComponent<GuildFightHeroModel>();
				heroModel1 =  heroPrefab1.GetComponent<GuildFightHeroModel>();
			}
			// On this path HeroAnimatorMgr stays on the renderer and Start is not called on the
			// model.
			GuildFightHeroAnimationMgr  guildFightAnimatorMgr1 = heroModel1.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();
			if( guildFightAnimatorMgr1 == null ){
				heroModel1.transform.Find("graphic/renderer").gameObject.AddComponent<GuildFightHeroAnimationMgr>();
				guildFightAnimatorMgr1 =  heroModel1.transform.Find("graphic/renderer").GetComponent<GuildFightHeroAnimationMgr>();
			}

			GameObject HeroAnimGameObject1 = HeroResUnitPool.Instance.AddHeroAnimModelGameObject( heroVo1.id ,guildFightAnimatorMgr1.gameObject);
			heroModel1.heroAnimGameObject = HeroAnimGameObject1;
			SkeletonAnimation skeletonAnimation1 = HeroAnimGameObject1.GetComponent<SkeletonAnimation>();
			guildFightAnimatorMgr1.skeletonAnimation = skeletonAnimation1;
			guildFightAnimatorMgr1.owner = heroModel1;
			heroModel1.transform.position = new Vector3(1000,0,0);
			heroModel1.animationMgr = guildFightAnimatorMgr1 ;
			heroModel1.isEnemy = isEnemy;

			heroModel1.heroInfo = serverSoul;
			heroModel1.heroVo = heroVo1;
			heroModel1.dbId =soulDbId;
			heroModel1.roleId = isEnemy ?
									Singleton<GuildModel>.Instance.defWarSouls[soulDbId].role_id
									:
									Singleton<GuildModel>.Instance.attakeWarSouls[soulDbId].role_id;

			addGuildFightHeroHud(heroModel1);

			BoneFollower beAttacked_BoneFollower1 = guildFightAnimatorMgr1.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
			beAttacked_BoneFollower1.skeletonRenderer = skeletonAnimation1;

			for(int i=0;i<strAttakeNames.Length;i++)
			{
				SetBoneFollowerOfGraphic( strAttakeNames[i], skeletonAnimation1 ,guildFightAnimatorMgr1.transform.parent );
			}


			var cfx_LayerMgr1 = heroPrefab1.GetComponent<CFX_LayerMgr>();
			cfx_LayerMgr1.enabled  = false;
			cfx_LayerMgr1.enabled  = true;

			AddBoxCollider2D(heroPrefab1);
			return heroModel1;
		}
		/// <summary>
		/// DestroyImmediate removes the old colliders before AddBoxCollider2D adds a new one in the
		/// same frame.
		/// </summary>
		private void RemoveAllBoxColliderOr2D(GameObject go)
		{
			List<BoxCollider2D> boxes2d = go.GetComponents<BoxCollider2D>().ToList();
			for(int i = 0; i < boxes2d.Count; i++)
				GameObject.DestroyImmediate(boxes2d[i]);
						
			List<BoxCollider> boxes3d = go.GetComponents<BoxCollider>().ToList();
			for(int i = 0; i < boxes3d.Count; i++)
				GameObject.DestroyImmediate(boxes3d[i]);
			
		}
		/// <summary>
		/// Replaces any 2D or 3D box colliders with one BoxCollider2D, dropping the z part of
		/// box3Center and box3Size. Without HeroControl no collider is added and an error is
		/// logged.
		/// </summary>
		private void AddBoxCollider2D(GameObject go)
		{
			RemoveAllBoxColliderOr2D(go);
			var heroCtrl = go.GetComponent<HeroControl>();
			if(heroCtrl)
			{
				var boxCollider2D = go.AddComponent<BoxCollider2D>();
				boxCollider2D.offset = (Vector2)heroCtrl.hero_Meta_Info.box3Center;
				boxCollider2D.size = (Vector2)heroCtrl.hero_Meta_Info.box3Size;
			}else
			{
				Debug.LogError(FixTool.GetArrStringToString( go.name, " no exist !!!"));
			}
		}
		/// <summary>
		/// A missing child or a child without BoneFollower is skipped silently.
		/// </summary>
		void SetBoneFollowerOfGraphic(string childName,SkeletonAnimation skeletonAnimation,Transform parent){
			var childTrans = parent.Find(childName);
			if( childTrans  && childTrans.gameObject ){
				var follower = childTrans. GetComponent<BoneFollower>();
				if( !follower )return;
				follower.skeletonRenderer = skeletonAnimation;

			}
		}

		/// <summary>
		/// Keyed by soul database id; written by PushDragHeroModel, read by HasHeroModel and
		/// PopDragHeroModel.
		/// </summary>
		public Dictionary<long,GuildFightHeroModel>  dragHeroModelPool = new Dictionary<long, GuildFightHeroModel>();
		/// <summary>
		/// Public and serialized, so values saved on the component in the Inspector replace this
		/// default list.
		/// </summary>
		[Header("英雄预制体下的graphic下的BoneFollow脚本的所有的孩子的名字")]
		public string[] strAttakeNames = new string[]{"normalAttack1socket1","normalAttack2socket1","normalAttack2socket2",
			"skill1socket1","skill2socket1","skill3socket1","normalAttack1socket2"};


		/// <summary>
		/// Destroys any existing topNameLabel_bg child and adds a new HUD prefab under that name,
		/// so repeat calls do not stack HUDs. Places it 4.3 units above topHUD_bg at 0.6 scale.
		/// </summary>
		public void addGuildFightHeroHud(GuildFightHeroModel heroModel ){
			var two_Name_HP_Trans = heroModel.transform.Find("topNameLabel_bg");

			if(two_Name_HP_Trans)GameObject.Destroy(two_Name_HP_Trans.gameObject);

			var path = ResourcePath.guild_finght_hero_hud_prefab_path;
			var prefab = FixUtil.FightSceneLogic.LoadAsset<GameObject>(path);
			var obj = FixUtil.FightSceneLogic.AddPrefab_AsChild(heroModel.gameObject, prefab);
			obj.name = "topNameLabel_bg";

			var pos = heroModel.transform.Find("topHUD_bg").transform.localPosition;
			var spriteName = heroModel.isEnemy? "littleHpSlider":"buleHpSlider";

			var sp = FixTool.LoadSprite( FixTool.GetArrStringToString( ResourcePath.Model.Hero.preTopPath,"/",spriteName ) );
			heroModel.transform.Find("topHUD_bg/text").transform.GetComponent<SpriteRenderer>().sprite = sp;
			heroModel.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f,-0.03f,0);

			obj.transform.localPosition = new Vector3(pos.x,pos.y +4.3f  , pos.z); 
			obj.transform.localScale = new Vector3(0.6f,0.6f,1);

			// Enemies are RIGHT; the enum name also picks the name background, so an enemy loads
			// preTopPath/RIGHT.
			SideType side = heroModel.isEnemy? SideType.RIGHT : SideType.LEFT;
			GameObject nameGo = obj.transform.Find("name").gameObject;
			// A role_id of 0 or less shows an error-code text instead of a player name.
			if( heroModel.heroInfo.role_id > 0 ) nameGo.GetComponent<TextMesh>().text = heroModel.heroInfo.role_name;
			else nameGo.GetComponent<TextMesh>().text = GameTools.GetErrCodeText( 2183 );
			nameGo.GetComponent<TextMesh>().color = side ==  SideType.RIGHT ? heroModel.leftNameLabelColor : heroModel.rightNameLabelColor;

			GameObject nameBgGo = obj.transform.Find("name/nameBg").gameObject;
			Sprite nameBgSprite = FixTool.LoadSprite(FixTool.GetArrStringToString( ResourcePath.Model.Hero.preTopPath,"/", side.ToString()) );
			nameBgGo.GetComponent<SpriteRenderer>().sprite = nameBgSprite;

			GameObject powerNumGo = obj.transform.Find("powerNum").gameObject;

			// A battle power of 0 or less shows as ???.
			if(  heroModel.heroInfo.battle_power > 0  )powerNumGo.GetComponent<TextMesh>().text = heroModel.heroInfo.battle_power.ToString();
			else powerNumGo.GetComponent<TextMesh>().text = "???";
		}

	}
}
