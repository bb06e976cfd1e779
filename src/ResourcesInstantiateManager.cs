/*
 * Caches hero model instances in a dictionary keyed by prePath + "/" + heroId + isLeft. The bool
 * is rendered as "True" or "False", so each hero has one entry per side. InstantiateModel prepares
 * a battle hero with a 2D collider, shadow and visible name plate. InstantiateDragHeroModel
 * prepares a drag hero with a 3D collider and hides the shadow and plate. Both use the same key
 * format, so a cached object is reused across the two paths and its modelType is overwritten. A
 * cache hit resets the object and refreshes its timestamp. A miss instantiates the prefab, binds
 * its skeleton animation to the bone followers, builds the name plate and stores it.
 * DestoryTimeInstantiateModel queues expired entries for release and parks the rest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using com.lorlatra.battlemodule;
using com.lorlatra.battlemodule.enums;
/// <summary>
/// 完成战斗预制体的加载：生成预制体，回收不用预制体
/// </summary>
internal class ResourcesInstantiateManager : UnitySingleton<ResourcesInstantiateManager>
{
    //常量
    private const int nTime5 = 5 * 60;
    /// <summary>
    /// Lifetimes in seconds, compared with Time.time differences: nTime5 is 300 and nTime10 is 600.
    /// </summary>
    private const int nTime10 = 10 * 60;

    //英雄预制体下的graphic下的BoneFollow脚本的所有的孩子的名字
    [Header("英雄预制体下的graphic下的BoneFollow脚本的所有的孩子的名字")]
    public string[] strAttakeNames = new string[] { "normalAttack1socket1", "normalAttack2socket1", "normalAttack2socket2",
                                                    "skill1socket1", "skill2socket1", "skill3socket1", "normalAttack1socket2" };
    //字典
    public class InstantiateData
    {
        /// <summary>
        /// Chooses how SetModelInitializeData resets the object while it is parked.
        /// </summary>
        public AppConst.ResourceInstantiateModleType modelType;
        public GameObject obj;
        /// <summary>
        /// Chooses the expiry time, and only the two listed values ever expire. fCreateTime is
        /// refreshed on each reuse, so expiry counts from the last request, not from creation.
        /// </summary>
        public FixAppConst.ResourceInstantiateDestroyTimeType timeTyep;
        public float fCreateTime;
        /// <summary>
        /// Created on first need by SetHeroName and kept with the entry so later requests only
        /// toggle it.
        /// </summary>
        public GameObject nameObj = null;//英雄姓名牌
    }
    /// <summary>
    /// For example, hero 1001 on the left side is stored under prePath + "/1001True".
    /// </summary>
    public Dictionary<string, InstantiateData> mDictionaryResourcesInstantiate = new Dictionary<string, InstantiateData>();

    public void OnDestroy()
    {
        ClearAll();
    }

    /// <summary>
    /// Destroys each cached hero object and then empties the dictionary. OnDestroy calls it when
    /// this manager goes away.
    /// </summary>
    public void ClearAll()
    {
        foreach (string key in mDictionaryResourcesInstantiate.Keys)
        {
            var value = mDictionaryResourcesInstantiate[key];
            NGUITools.Destroy(value.obj);//只清理界面GameObject，不清理存放的resource
        }
        mDictionaryResourcesInstantiate.Clear();
    }

    /// <summary>
    /// 创建 英雄
    /// </summary> 
    public GameObject InstantiateModel(int heroId, bool isLeft, FixAppConst.ResourceInstantiateDestroyTimeType timeTyep)
    {
        //判断是否要加载创建
        string SinstantiateModelName = ResourcePath.Model.Hero.prePath + "/" + heroId + isLeft;
        // Cache hit: the stored object is reset and returned instead of being instantiated again.
        if (mDictionaryResourcesInstantiate.ContainsKey(SinstantiateModelName) == true)
        {
            //得到返回数据
            mDictionaryResourcesInstantiate[SinstantiateModelName].fCreateTime = Time.time;
            mDictionaryResourcesInstantiate[SinstantiateModelName].modelType = AppConst.ResourceInstantiateModleType.Hero;
            //瞬间重置
            HeroControl heroControlReset = mDictionaryResourcesInstantiate[SinstantiateModelName].obj.transform.GetComponent<HeroControl>();
            if (heroControlReset != null)
            {
                // Reset order is base reset, hero reset, then render order reset.
                heroControlReset.BaseRestHeroControl();
                heroControlReset.RestHeroControl();
                heroControlReset.layerMgr.ResetRenderOrder();
            }
            //打开影子
            Transform shadowTrans = heroControlReset.transform.Find("shadow");
            if (shadowTrans != null)
                shadowTrans.gameObject.SetActive(true);
            //关闭headsign
            Transform trans3 = heroControlReset.transform.Find("top_sign");
            if (trans3 != null)
                trans3.gameObject.SetActive(false);
            //关闭text
            Transform trans5 = heroControlReset.transform.Find("topHUD_bg");
            if (trans5 != null)
            {
                // The HUD background stays active, but every sprite under it gets alpha 0, so it
                // is invisible until something restores the alpha.
                trans5.gameObject.SetActive(true);
                SpriteRenderer[] srs = trans5.GetComponentsInChildren<SpriteRenderer>();
                if (srs != null)
                {
                    for (int i = 0; i < srs.Length; i++)
                    {
                        SpriteRenderer sr = srs[i];
                        sr.color = new Color(sr.color.r, sr.color.g, sr.color.b, 0);
                    }
                }
            }
            //由返回的数据的， 设置
            if (mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj == false)
            {
                mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj = SetHeroName(heroControlReset.transform.gameObject, isLeft, heroId);
                mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj.SetActive(true);
            }
            else
            {
                mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj.SetActive(true);
            }
            // Turning the layer manager off and on again makes Unity run its disable and enable
            // callbacks on the reused object.
            mDictionaryResourcesInstantiate[SinstantiateModelName].obj.GetComponent<CFX_LayerMgr>().enabled = false;
            mDictionaryResourcesInstantiate[SinstantiateModelName].obj.GetComponent<CFX_LayerMgr>().enabled = true;
            //添加碰撞体
            AddBoxCollider2D(mDictionaryResourcesInstantiate[SinstantiateModelName].obj);
            //返回数据
            return mDictionaryResourcesInstantiate[SinstantiateModelName].obj;
        }
        else
        {
            //新建
            GameObject originalModel = HeroResUnitPool.Instance.LoadHeroRes(heroId);
            GameObject cloneHeroOrButton = GameObject.Instantiate(originalModel) as GameObject;
            cloneHeroOrButton.transform.parent = gameObject.transform;

            //封装成类
            ResourcesInstantiateManager.InstantiateData instantiateData = new InstantiateData();
            instantiateData.modelType = AppConst.ResourceInstantiateModleType.Hero;
            instantiateData.obj = cloneHeroOrButton;
            instantiateData.timeTyep = timeTyep;
            instantiateData.fCreateTime = Time.time;
            //生成该英雄头顶上的text
            if (instantiateData.nameObj == false)
            {
                instantiateData.nameObj = SetHeroName(cloneHeroOrButton, isLeft, heroId);
                instantiateData.nameObj.SetActive(true);
            }
            else
            {
                instantiateData.nameObj.SetActive(true);
            }
            //打开影子
            Transform shadowTrans = cloneHeroOrButton.transform.Find("shadow");
            if (shadowTrans != null)
                shadowTrans.gameObject.SetActive(true);
            //关闭headsign
            Transform trans3 = cloneHeroOrButton.transform.Find("top_sign");
            if (trans3 != null)
                trans3.gameObject.SetActive(false);

            //得到动画  与 HeroAnimatorMgr 中的 SkeletonAnimation 控件的绑定
            HeroControl heroControl = cloneHeroOrButton.GetComponent<HeroControl>();
            AnimatorMgr animatorMgr = heroControl.animatorMgr;
            ReadyFightScene_DragHeroGrid readyFightScene_DragHeroGrid = cloneHeroOrButton.GetComponent<ReadyFightScene_DragHeroGrid>();
            // The animation model is attached under the animator's parent. Its SkeletonAnimation
            // is then given to HeroAnimatorMgr and to every bone follower, so attack sockets and
            // the hit position track the skeleton.
            readyFightScene_DragHeroGrid.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(heroId, animatorMgr.transform.parent.gameObject);
            SkeletonAnimation skeletonAnimation = readyFightScene_DragHeroGrid.heroAnimGameObject.GetComponent<SkeletonAnimation>();
            animatorMgr.transform.GetComponent<com.lorlatra.battlemodule.HeroAnimatorMgr>().skeletonAnimation = skeletonAnimation;
            //英雄预制体下的graphic下的BoneFollow脚本中的骨骼为控件设置
            BoneFollower boneFollower = animatorMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
            boneFollower.skeletonRenderer = skeletonAnimation;
            // Socket names that are missing on this prefab are skipped inside
            // SetBoneFollowerOfGraphic.
            for (int i = 0; i < strAttakeNames.Length; i++)
            {
                SetBoneFollowerOfGraphic(strAttakeNames[i], skeletonAnimation, animatorMgr.transform.parent);
            }
            //特效管理层初始化
            cloneHeroOrButton.GetComponent<CFX_LayerMgr>().enabled = false;
            cloneHeroOrButton.GetComponent<CFX_LayerMgr>().enabled = true;
            cloneHeroOrButton.GetComponent<CFX_LayerMgr>().SetInitRenderOrder();
            //添加碰撞体
            AddBoxCollider2D(cloneHeroOrButton);
            //缓存起存储--------------------------------------------------------------------------------------------------
            mDictionaryResourcesInstantiate.Add(SinstantiateModelName, instantiateData);

            return cloneHeroOrButton;
        }
    }

    private void RemoveAllBoxColliderOr2D(GameObject go)
    {
        // The components are copied to a list first, and each one is destroyed immediately rather
        // than at the end of the frame.
        var lBoxCollider2D = go.GetComponents<BoxCollider2D>().ToList();
        for (int i = 0; i < lBoxCollider2D.Count; i++)
            DestroyImmediate(lBoxCollider2D[i]);
        var lBoxCollider = go.GetComponents<BoxCollider>().ToList();
        for (int i = 0; i < lBoxCollider.Count; i++)
            DestroyImmediate(lBoxCollider[i]);
    }


    private void AddBoxCollider2D(GameObject go)
    {
        // Removing both 2D and 3D colliders first means an object that moves between the battle
        // and drag paths ends up with only one collider.
        RemoveAllBoxColliderOr2D(go);

        HeroControl heroControl = go.GetComponent<HeroControl>();
        if (heroControl != null)
        {
            BoxCollider2D boxCollider = go.AddComponent<BoxCollider2D>();
            // The offset and size come from the hero's meta info. Without a HeroControl the error
            // is logged and the object is left with no collider.
            boxCollider.offset = heroControl.hero_Meta_Info.boxCenter;
            boxCollider.size = heroControl.hero_Meta_Info.boxSize;
        }
        else
        {
            Debug.LogError(FixTool.GetArrStringToString(new string[] { go.name, " no exist !!!" }));
        }
    }

    private void AddBoxCollider(GameObject go)
    {
        RemoveAllBoxColliderOr2D(go);

        HeroControl heroControl = go.GetComponent<HeroControl>();
        if (heroControl != null)
        {
            BoxCollider boxCollider = go.AddComponent<BoxCollider>();
            // The 3D counterpart of AddBoxCollider2D, using the box3 values from the same meta
            // info.
            boxCollider.center = heroControl.hero_Meta_Info.box3Center;
            boxCollider.size = heroControl.hero_Meta_Info.box3Size;
        }
        else
        {
            Debug.LogError(FixTool.GetArrStringToString(new string[] { go.name, " no exist !!!" }));
        }
    }
    /// <summary>
    /// 设置英雄预制体下的graphic下的BoneFollow脚本中的骨骼为控件赋值
    /// </summary>
    private void SetBoneFollowerOfGraphic(string childName, SkeletonAnimation skeletonAnimation, Transform parent)
    {
        Transform trans = parent.Find(childName);
        // Uses Unity's bool conversion, so a missing child, a destroyed child or a missing
        // BoneFollower simply returns.
        if (trans == false || trans.gameObject == false)
            return;

        BoneFollower boneFollower = trans.GetComponent<BoneFollower>();
        if (boneFollower == false)
            return;

        boneFollower.skeletonRenderer = skeletonAnimation;
    }

    /// <summary>
    /// 设置英雄名字初始化
    /// </summary>
    private GameObject SetHeroName(GameObject parent, bool isLeft, int heroId)
    {
        // The side name picks the plate sprite loaded from preTopPath + "/" + side.
        SideType sideType = isLeft == true ? SideType.left : SideType.right;
        
        ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(heroId);
        GameObject nameTemplateSelf = HeroResUnitPool.Instance.AddHeroNameGameObject(parent);
        HeroControl heroControl = parent.GetComponent<HeroControl>();
        if (heroControl != null)
        {
            Hero_Meta_Info hero_Meta_Info = heroControl.hero_Meta_Info;
            // Position and scale change only when both HeroControl and its meta info are present.
            // Otherwise the plate keeps the values the pool gave it.
            if (hero_Meta_Info != null)
            {
                nameTemplateSelf.transform.localPosition = hero_Meta_Info.localTopNameLablelPos;
                nameTemplateSelf.transform.localScale = hero_Meta_Info.localTopNameLablelScale;
            }
        }
        Sprite nameSprite = FixTool.LoadSprite(FixTool.GetArrStringToString(new string[] { ResourcePath.Model.Hero.preTopPath, "/", sideType.ToString() }));
        nameTemplateSelf.GetComponent<SpriteRenderer>().sprite = nameSprite;

        var textMeshSelf = nameTemplateSelf.transform.Find("text_name");
        if (textMeshSelf == false)
        {
            Debug.LogError(FixTool.GetArrStringToString(new string[] { nameTemplateSelf.name, " no have child -->> text_name !!!" }));
            // Returns null when the plate lacks a text_name child or that child lacks a TextMesh,
            // after logging which one is missing.
            return null;
        }
        TextMesh textName = textMeshSelf.GetComponent<TextMesh>();
        if (textName == false)
        {
            Debug.LogError(FixTool.GetArrStringToString(new string[] { textMeshSelf.name, " no have component -->> TextMesh !!!" }));
            return null;
        }

        textName.text = configHeroVo.name;
        textName.color = isLeft == true ? rightNameLabelColor : leftNameLabelColor;
        return nameTemplateSelf;
    }

    /// <summary>
    /// Colors are RGB bytes divided by 255 into Unity's 0 to 1 range: (255, 132, 0) and (0, 198,
    /// 255).
    /// </summary>
    public Color leftNameLabelColor = new Color((255f / 255), (132f / 255), (0f / 255), 1);
    public Color rightNameLabelColor = new Color((0f / 255), (198f / 255), (255f / 255), 1);

    /// <summary>
    /// 创建  预制体-- 拖动用
    /// </summary> 
    public void InstantiateDragHeroModel(object[] args)
    {
        // Expects args as heroId, isLeft and the destroy time type, in that order. A wrong element
        // type throws an InvalidCastException at the cast.
        InstantiateDragHeroModel((int)args[0], (bool)args[1], (FixAppConst.ResourceInstantiateDestroyTimeType)args[2]);
    }
    public GameObject InstantiateDragHeroModel(int heroId, bool isLeft, FixAppConst.ResourceInstantiateDestroyTimeType timeTyep)
    {
        // Same key as InstantiateModel, so this can return an object first built for battle.
        string SinstantiateModelName = ResourcePath.Model.Hero.prePath + "/" + heroId + isLeft;
        if (mDictionaryResourcesInstantiate.ContainsKey(SinstantiateModelName) == true)
        {
            mDictionaryResourcesInstantiate[SinstantiateModelName].fCreateTime = Time.time;
            mDictionaryResourcesInstantiate[SinstantiateModelName].modelType = AppConst.ResourceInstantiateModleType.DragHero;
            //瞬间重置
            HeroControl heroControlReset = mDictionaryResourcesInstantiate[SinstantiateModelName].obj.transform.GetComponent<HeroControl>();
            if (heroControlReset != null)
            {
                heroControlReset.RestHeroControl();
                heroControlReset.layerMgr.ResetRenderOrder();
            }

            //重新设置
            GameObject newObj = mDictionaryResourcesInstantiate[SinstantiateModelName].obj;
            //设置位置为0；
            Transform graphic = newObj.transform.Find("graphic");
            if (graphic)
                graphic.localRotation = new Quaternion(0, 0, 0, 0);
            //关闭headsign
            Transform topSignTrans = newObj.transform.Find("top_sign");
            if (topSignTrans != null)
                topSignTrans.gameObject.SetActive(false);
            //关掉影子
            Transform shadowTrans = newObj.transform.Find("shadow");
            if (shadowTrans != null)
                shadowTrans.gameObject.SetActive(false);
            //由返回的数据的， 设置
            if (mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj)
                mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj.SetActive(false);
            else
            {
                mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj = SetHeroName(newObj, isLeft, heroId);
                mDictionaryResourcesInstantiate[SinstantiateModelName].nameObj.SetActive(false);
            }
            //特效管理层初始化
            mDictionaryResourcesInstantiate[SinstantiateModelName].obj.GetComponent<CFX_LayerMgr>().enabled = false;
            mDictionaryResourcesInstantiate[SinstantiateModelName].obj.GetComponent<CFX_LayerMgr>().enabled = true;
            //添加碰撞
            AddBoxCollider(mDictionaryResourcesInstantiate[SinstantiateModelName].obj);
            //返回数据
            return mDictionaryResourcesInstantiate[SinstantiateModelName].obj;
        }
        else
        {
            GameObject originalModel = HeroResUnitPool.Instance.LoadDragHeroRes(heroId);
            // The drag prefab comes from LoadDragHeroRes, and the shadow and top sign are switched
            // off at once.
            GameObject cloneHeroOrButton = GameObject.Instantiate(originalModel) as GameObject;
            cloneHeroOrButton.transform.parent = gameObject.transform;
            //关掉影子
            {
                Transform shadowTrans = cloneHeroOrButton.transform.Find("shadow");
                if (shadowTrans != null)
                    shadowTrans.gameObject.SetActive(false);
            }
            //关闭headsign
            {
                Transform topSignTrans = cloneHeroOrButton.transform.Find("top_sign");
                if (topSignTrans != null)
                    topSignTrans.gameObject.SetActive(false);
            }

            //得到动画  与 HeroAnimatorMgr 中的 SkeletonAnimation 控件的绑定
            ReadyFightScene_DragHeroGrid readyFightScene_DragHeroGrid = cloneHeroOrButton.GetComponent<ReadyFightScene_DragHeroGrid>();
            AnimatorMgr animatorMgr = cloneHeroOrButton.GetComponent<HeroControl>().animatorMgr;
            readyFightScene_DragHeroGrid.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(heroId, animatorMgr.transform.parent.gameObject);
            SkeletonAnimation skeletonAnimation = readyFightScene_DragHeroGrid.heroAnimGameObject.GetComponent<SkeletonAnimation>();
            animatorMgr.transform.GetComponent<com.lorlatra.battlemodule.HeroAnimatorMgr>().skeletonAnimation = skeletonAnimation;

            //封装成类
            InstantiateData instantiateData = new InstantiateData();
            instantiateData.modelType = AppConst.ResourceInstantiateModleType.DragHero;
            instantiateData.obj = cloneHeroOrButton;
            instantiateData.timeTyep = timeTyep;
            instantiateData.fCreateTime = Time.time;
            //生成该英雄头顶上的text
            if (instantiateData.nameObj)
                instantiateData.nameObj.SetActive(false);
            else
            {
                instantiateData.nameObj = SetHeroName(cloneHeroOrButton, isLeft, heroId);
                instantiateData.nameObj.SetActive(false);
            }
            //英雄预制体下的graphic下的BoneFollow脚本中的骨骼为控件赋值
            BoneFollower boneFollower = animatorMgr.transform.Find("beAttackedPos").GetComponent<BoneFollower>();
            boneFollower.skeletonRenderer = skeletonAnimation;
            for (int i = 0; i < strAttakeNames.Length; i++)
            {
                SetBoneFollowerOfGraphic(strAttakeNames[i], skeletonAnimation, animatorMgr.transform.parent);
            }
            //特效管理层初始化
            cloneHeroOrButton.GetComponent<CFX_LayerMgr>().enabled = false;
            cloneHeroOrButton.GetComponent<CFX_LayerMgr>().enabled = true;
            cloneHeroOrButton.GetComponent<CFX_LayerMgr>().SetInitRenderOrder();
            //添加碰撞
            AddBoxCollider(cloneHeroOrButton);
            //创建的model缓存起存储-----------------------------------------------------------------------
            mDictionaryResourcesInstantiate.Add(SinstantiateModelName, instantiateData);
            return cloneHeroOrButton;
        }
    }

    /// <summary>
    /// 资源释放。销毁  传入数组
    /// </summary>
    public void Release(object[] args)
    {
        // The release action that DestoryTimeInstantiateModel queues, with the cached GameObject
        // as args[0].
        NGUITools.Destroy(args[0] as GameObject);
    }

    /// <summary>
    /// 每帧进行检查，根据时间作回收功能，传给闹钟，注意参数也是乞求那样，申请者将调用方法和需要的参数传入
    /// </summary>
    public void DestoryTimeInstantiateModel(List<System.Action<object[]>> request, List<object[]> request_arg)
    {
        //暂时存放遍历的实例化的字典里的key值
        List<string> lInstantiateModelNameKeyStr = new List<string>();
        //遍历实例化资源的字典
        foreach (var key in mDictionaryResourcesInstantiate.Keys)
        {
            // The caller supplies the request lists and runs the queued actions later. This method
            // only appends Release with its argument and forgets the entry.
            InstantiateData val = mDictionaryResourcesInstantiate[key];
            switch (val.timeTyep)
            {
                //判断预制体是否超过5分钟没有调用，如果超过，释放掉预制体
                case FixAppConst.ResourceInstantiateDestroyTimeType.instantiateModelDestoryTime5:
                    // For example, a five-minute entry last requested at 100 s expires when
                    // Time.time reaches 400, because 400 - 100 >= 300.
                    if ((Time.time - val.fCreateTime) >= nTime5)
                    {
                        //释放资源
                        request.Add(Release);
                        request_arg.Add(new object[] { val.obj});
                        lInstantiateModelNameKeyStr.Add(key);
                    }
                    else
                        SetModelInitializeData(val);
                    break;
                //判断预制体是否超过10分钟没有调用，如果超过，释放掉预制体
                case FixAppConst.ResourceInstantiateDestroyTimeType.instantiateModelDestoryTime10:
                    if ((Time.time - val.fCreateTime) >= nTime10)
                    {
                        //释放资源
                        request.Add(Release);
                        request_arg.Add(new object[] { val.obj});
                        lInstantiateModelNameKeyStr.Add(key);
                    }
                    else
                        SetModelInitializeData(val);
                    break;
            }
        }
        //根据实例化资源的字典里的key值，清理实例化资源的字典
        for (int i = 0; i < lInstantiateModelNameKeyStr.Count; i++)
        {
            // Keys are removed after the loop, because changing the dictionary while enumerating
            // its Keys would throw.
            mDictionaryResourcesInstantiate.Remove(lInstantiateModelNameKeyStr[i]);
        }
    }

    /// <summary>
    /// Parks a cached object between uses. Hero entries get a RestHeroControl, drag entries have
    /// their HUD and sign cleared, and both are moved to (0, 10000, 0).
    /// </summary>
    private void SetModelInitializeData(InstantiateData data)
    {
        //瞬间重置
        switch (data.modelType)
        {
            case AppConst.ResourceInstantiateModleType.Hero:
                {
                    HeroControl heroControlReset = data.obj.transform.GetComponent<HeroControl>();
                    if (heroControlReset != null)
                    {
                        heroControlReset.RestHeroControl();
                    }
                    //游戏显示从预制体缓冲里移出
                    data.obj.transform.position = Vector3.up * 10000;
                }
                break;
            case AppConst.ResourceInstantiateModleType.DragHero:
                {
                    //游戏显示从预制体缓冲里移出
                    data.obj.transform.position = Vector3.up * 10000;
                    // The drag grid component is fetched without a null check, so drag entries
                    // must carry ReadyFightScene_DragHeroGrid.
                    ReadyFightScene_DragHeroGrid readyFightScene_DragHeroGrid = data.obj.GetComponent<ReadyFightScene_DragHeroGrid>();
                    readyFightScene_DragHeroGrid.ClearHudAndSign();
                }
                break;
        }
    }
}
