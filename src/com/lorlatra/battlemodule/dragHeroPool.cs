/*
 * Keeps pre-built drag hero grids for the battle preparation scene and builds new ones. The flags
 * pick one of three kinds of model. Friend and enemy heroes are loaded from HeroResUnitPool and
 * get an animation model, a name label and a fresh box collider. The player's selected heroes are
 * created through ResourcesInstantiateManager. Pushed models are parked far above the scene under
 * the pool's transform, and popping one by dbId moves it back to the origin and takes it out of
 * the list.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
namespace com.lorlatra.battlemodule
{
    public class dragHeroPool : UnityNormalSingleton<dragHeroPool>
    {
        public List<ReadyFightScene_DragHeroGrid> dragHeroModelPool = new List<ReadyFightScene_DragHeroGrid>();

        private void Awake()
        {
            name = "ready : dragHeroPool";
        }

        /// <summary>
        /// Scans the list and returns the first grid whose dbId matches, or null; unlike
        /// PopDragHeroModel it leaves the pool unchanged.
        /// </summary>
        public ReadyFightScene_DragHeroGrid HasHeroModel(long dbId)
        {
            foreach (ReadyFightScene_DragHeroGrid dragHero in dragHeroModelPool)
            {
                if (dragHero.dbId == dbId)
                {
                    return dragHero;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes and returns the first pooled grid with that dbId, reset to the world origin;
        /// logs an error and returns null when none matches.
        /// </summary>
        public ReadyFightScene_DragHeroGrid PopDragHeroModel(long dbId)
        {
            var dragHeroModel = dragHeroModelPool.Find(t => t.dbId == dbId);

            if (dragHeroModel != null)
            {
                dragHeroModel.gameObject.transform.position = Vector3.zero;
                CollectionHelper.Remove(dragHeroModelPool, dragHeroModel);
                return dragHeroModel;
            }
            else
            {
                Debug.LogError(" 没有 武将 ? " + dbId);
                return null;
            }
        }

        /// <summary>
        /// A grid already in the pool is rejected with false, so the list never holds it twice;
        /// otherwise it is moved 10000 units up, out of view, and parented under the pool.
        /// </summary>
        public bool PushDragHeroModel(ReadyFightScene_DragHeroGrid dragHeroModel)
        {
            if (!dragHeroModelPool.Contains(dragHeroModel))
            {
                dragHeroModelPool.Add(dragHeroModel);
                dragHeroModel.gameObject.transform.position = Vector3.up * 10000;
                dragHeroModel.transform.parent = transform;
                return true;
            }
            else
            {
                Debug.LogError("this ? ………………");
                return false;
            }
        }

        /// <summary>
        /// args[0] must be a boxed long dbId for friend and own heroes, and a boxed int hero id for
        /// enemies; unboxing any other type throws InvalidCastException. isFriend is checked before
        /// isEnemy, so if both are true a friend is built.
        /// </summary>
        public ReadyFightScene_DragHeroGrid SpawnDragHeroModel(bool isEnemy, bool isFriend, params object[] args)
        {
            // The HUD sprite depends only on isEnemy, and every branch puts it on the
            // topHUD_bg/text child at the same local offset.
            var isLeft = isEnemy ? "littleHpSlider" : "buleHpSlider";
            var sprite = FixTool.LoadSprite(FixTool.GetArrStringToString(ResourcePath.Model.Hero.preTopPath,
                                                                         "/",
                                                                         isLeft));
            if (isFriend)
            {
                var dbId = (long)args[0];
                // Friend models take the soul id and quality looked up for this dbId instead of
                // the player's selected hero list.
                var friendSoulId = Singleton<FightModel>.Instance.GetFriendSoulId(dbId).soulId;

                var go = GameObject.Instantiate(HeroResUnitPool.Instance.LoadDragHeroRes(friendSoulId));
                go.name = " isFriend " + dbId;
                var model = go.GetComponent<ReadyFightScene_DragHeroGrid>();


                var heroInfo = new ReadyFightModel.HeroInfo();
                heroInfo.heroId = friendSoulId;
                heroInfo.quality = Singleton<FightModel>.Instance.GetFriendSoulId(dbId).quality;
                model.heroInfo = heroInfo;


                model.isEnemy = false;
                model.isFriend = true;
                model.dbId = dbId;

                (model.transform.Find("topHUD_bg/text").transform).GetComponent<SpriteRenderer>().sprite = sprite;
                model.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.03f);

                // The shadow child is optional; when present it is hidden.
                var shadowTransform = go.transform.Find("shadow");

                if (shadowTransform)
                    shadowTransform.gameObject.SetActive(false);

                var animatorMgr = go.GetComponent<HeroControl>().animatorMgr;

                // The animation model goes under the parent of the HeroControl's animator manager,
                // and its SkeletonAnimation is handed to HeroAnimatorMgr.
                model.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(friendSoulId, animatorMgr.transform.parent.gameObject);
                var heroSke = model.heroAnimGameObject.GetComponent<SkeletonAnimation>();
                animatorMgr.transform.GetComponent<HeroAnimatorMgr>().skeletonAnimation = heroSke;

                // The label is built on the left side for a friend and then hidden; SetHeroName
                // can return null, hence the check.
                var name = SetHeroName(go, true, friendSoulId);

                if (name)
                    name.SetActive(false);

                AddBoxCollider(go);

                return model;
            }
            else if (isEnemy)
            {
                // Enemy grids get no dbId here, and their heroInfo holds only the hero id.
                var enemyHeroId = (int)args[0];


                var go = GameObject.Instantiate(HeroResUnitPool.Instance.LoadDragHeroRes(enemyHeroId));
                go.name = " isEnemy " + enemyHeroId;

                var model = go.GetComponent<ReadyFightScene_DragHeroGrid>();
                var heroInfo = new ReadyFightModel.HeroInfo();
                heroInfo.heroId = enemyHeroId;
                model.heroInfo = heroInfo;

                model.isEnemy = true;
                model.isFriend = false;

                (model.transform.Find("topHUD_bg/text").transform).GetComponent<SpriteRenderer>().sprite = sprite;
                model.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.03f);

                var shadowTransform = go.transform.Find("shadow");

                if (shadowTransform)
                    shadowTransform.gameObject.SetActive(false);

                var animatorMgr = go.GetComponent<HeroControl>().animatorMgr;

                model.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(enemyHeroId, animatorMgr.transform.parent.gameObject);
                var heroSke = model.heroAnimGameObject.GetComponent<SkeletonAnimation>();
                animatorMgr.transform.GetComponent<HeroAnimatorMgr>().skeletonAnimation = heroSke;
                var name = SetHeroName(go, false, enemyHeroId);

                if (name)
                    name.SetActive(false);

                AddBoxCollider(go);


                return model;

            }
            else
            {
                var dbId = (long)args[0];

                // The player's own hero info comes from the current selection keyed by dbId, and
                // also names the object as dbId:heroId:name.
                var heroInfo = DataPool.shareFightData.readyFightModel._curSelectHeroInfosList[dbId];

                var go = UnitySingleton<ResourcesInstantiateManager>.Instance.InstantiateDragHeroModel(heroInfo.heroId, true, FixAppConst.ResourceInstantiateDestroyTimeType.forABattle);

                go.name = dbId + ":" + heroInfo.heroId + ":" + heroInfo.name;
                var model = go.GetComponent<ReadyFightScene_DragHeroGrid>();

                model.isEnemy = false;
                model.isFriend = false;
                model.dbId = dbId;
                model.heroInfo = heroInfo;

                (model.transform.Find("topHUD_bg/text").transform).GetComponent<SpriteRenderer>().sprite = sprite;
                model.transform.Find("topHUD_bg/text").transform.localPosition = new Vector3(0.025f, -0.03f);

                // Start is called directly so the grid sets itself up at once; this branch adds no
                // collider or name label and leaves the shadow alone.
                model.Start();

                return model;
            }

        }

        /// <summary>
        /// ToList snapshots the components before they are destroyed; DestroyImmediate removes them
        /// at once, so the collider added next is the only box collider left.
        /// </summary>
        private void RemoveAllBoxColliderOr2D(GameObject go)
        {
            List<BoxCollider2D> bcs = go.GetComponents<BoxCollider2D>().ToList();

            for (int j = 0; j < bcs.Count; j++)
                DestroyImmediate(bcs[j]);


            List<BoxCollider> bcs_three = go.GetComponents<BoxCollider>().ToList();

            for (int j = 0; j < bcs_three.Count; j++)
                DestroyImmediate(bcs_three[j]);
        }

        private void AddBoxCollider(GameObject go)
        {
            RemoveAllBoxColliderOr2D(go);

            var heroControl = go.GetComponent<HeroControl>();
            if (heroControl)
            {
                var constomBoxCollider = go.AddComponent<BoxCollider>();
                // The collider's center and size come from the hero's meta info, so each hero gets
                // its own bounds.
                constomBoxCollider.center = heroControl.hero_Meta_Info.box3Center;
                constomBoxCollider.size = heroControl.hero_Meta_Info.box3Size;
            }
            else
            {
                // Without HeroControl the object is left with no box collider at all, and only an
                // error is logged.
                Debug.LogError(FixTool.GetArrStringToString(go.name, " no exist !!!"));
            }
        }

        private GameObject SetHeroName(GameObject parent, bool isLeft, int heroId)
        {
            // The side name, left or right, becomes the sprite file name under the hero top path.
            var sideType = isLeft ? SideType.left : SideType.right;

            var conHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);

            // The label object is created before any checks, so after either null return below it
            // still sits under parent.
            var go = HeroResUnitPool.Instance.AddHeroNameGameObject(parent);

            var heroControl = parent.GetComponent<HeroControl>();

            if (heroControl)
            {
                var hero_Meta_Info = heroControl.hero_Meta_Info;

                if (hero_Meta_Info != null)
                {
                    // When meta info exists it sets the label's position and scale; otherwise the
                    // transform stays as created.
                    go.transform.localPosition = hero_Meta_Info.localTopNameLablelPos;
                    go.transform.localScale = hero_Meta_Info.localTopNameLablelScale;
                }
            }

            var str = FixTool.GetArrStringToString(ResourcePath.Model.Hero.preTopPath, "/", sideType.ToString());

            var su = FixTool.LoadSprite(str);

            go.GetComponent<SpriteRenderer>().sprite = su;

            var nameTransform = go.transform.Find("text_name");

            if (!nameTransform)
            {
                Debug.LogError(FixTool.GetArrStringToString(go.name, " no have child -->> text_name !!!"));
                return null;
            }

            TextMesh textMesh = nameTransform.GetComponent<TextMesh>();

            if (!textMesh)
            {
                Debug.LogError(FixTool.GetArrStringToString(nameTransform.name, " no have component -->> TextMesh !!!"));
                return null;
            }

            // Channels are written as 0 to 255 and divided by 255. A left label gets the cyan (0,
            // 1, 1) stored in right, and a right label gets the orange stored in left.
            var left = new Color(255 / 255f, 150 / 255f, 0 / 255f, 255 / 255f);

            var right = new Color(0 / 255f, 255 / 255f, 255 / 255f, 255 / 255f);

            textMesh.text = conHeroVo.name;

            textMesh.color = isLeft ? right : left;

            return go;
        }
    }

}
