/*
 * Keeps the hero models that can be dragged between the hero list and the slots, found by hero
 * dbId. SpawnDragHeroModel instantiates a model, removes its ReadyFightScene_DragHeroGrid, adds a
 * MorraScene_DragHeroGrid and a fitted BoxCollider, and records it in both lists. Pop and Push
 * show or hide an existing model by dbId. ClearModel destroys every spawned model and empties both
 * lists.
 */
using GameUtils;
using UnityEngine;
using com.lorlatra.battlemodule;
using System.Collections.Generic;
using System.Linq;

namespace com.lorlatra.battlemodule
{
    public class MorradragHeroPool : Singleton<MorradragHeroPool>
    {
        //持有所有的已经支持的拖拽的ui 模型 
        public List<MorraScene_DragHeroGrid> dragHeroModelPool = new List<MorraScene_DragHeroGrid>();
        //当前场景加载到的模型
        public List<GameObject> listHeroModelPool = new List<GameObject>();
        public void ClearModel()
        {
            // dragHeroModelPool entries are components on these same models, so destroying the
            // models and clearing both lists keeps the two in step.
            for (int i = 0; i < listHeroModelPool.Count; i++)
            {
                GameObject.Destroy(listHeroModelPool[i]);
            }

            listHeroModelPool.Clear();
            dragHeroModelPool.Clear();
        }

        /// <summary>
        /// 再次进入备战场景时使用
        /// </summary>
        /// <param name="dbId">该id</param>
        public MorraScene_DragHeroGrid HasHeroModel(long dbId)
        {
            // Returns null when no model has this dbId.
            return dragHeroModelPool.Find(t => t.dbId == dbId);
        }
        public MorraScene_DragHeroGrid PopDragHeroModel(long dbId)
        {

            MorraScene_DragHeroGrid data = dragHeroModelPool.Find((t => t.dbId == dbId));
            if (data != null)
            {
                // The model is reactivated before it is handed back; a missing dbId logs an error
                // and returns null.
                data.gameObject.SetActive(true);
                return data;
            }
            else
            {
                Debug.LogError(" 没有 机娘 ? " + dbId);
                return null;
            }
        }

        public bool PushDragHeroModel(long dbId)
        {
            MorraScene_DragHeroGrid data = dragHeroModelPool.Find((t => t.dbId == dbId));
            if (data != null)
            {
                data.gameObject.SetActive(false);
                // Hidden models are parked under MorraPanel.instance, so the panel must exist.
                data.transform.parent = MorraPanel.instance.transform;
                return true;
            }
            else
            {
                Debug.LogError(" 没有 机娘 ? " + dbId);
                return false;
            }
        }
        /// <summary>
        /// haroInfo 拖拽英雄数据 ，
        /// </summary>
        public MorraScene_DragHeroGrid SpawnDragHeroModel(PkData info)
        {
            // There is no check for an existing dbId: spawning one twice adds a second entry, and
            // the Find lookups return the earlier one.
            GameObject model = GameObject.Instantiate(HeroResUnitPool.Instance.LoadDragHeroRes(info.heroID));
            Transform shadow = model.transform.Find("shadow");
            Transform top = model.transform.Find("topHUD_bg");
            if (shadow)
            {
                shadow.gameObject.SetActive(false);
            }

            if (top)
            {
                top.gameObject.SetActive(false);
            }
            model.name = info.dbID + " : " + info.heroID + " :  " + info.heroName;

            listHeroModelPool.Add(model);

            model.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
            model.transform.localPosition = new Vector3(0, 0, 0);
            // Only the root object takes the layer of the object named 2DUI; its children keep
            // their own layers.
            model.layer = GameObject.Find("2DUI").layer;

            //处理备战场景
            ReadyFightScene_DragHeroGrid readyFightDragHeroGrid = model.GetComponent<ReadyFightScene_DragHeroGrid>();
            // Destroy is deferred to the end of the frame, so the old component still exists while
            // the new one is added.
            GameObject.Destroy(readyFightDragHeroGrid);
            //处理 morraSence
            model.AddComponent<MorraScene_DragHeroGrid>();
            MorraScene_DragHeroGrid sceneMorraDragHeroGrid = model.GetComponent<MorraScene_DragHeroGrid>();
            sceneMorraDragHeroGrid.dbId = info.dbID;
            sceneMorraDragHeroGrid.heroInfo = info;
            sceneMorraDragHeroGrid.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(info.heroID, model);
            sceneMorraDragHeroGrid.heroAnimGameObject.layer = 5;
            sceneMorraDragHeroGrid.heroAnimGameObject.GetComponent<MeshRenderer>().sortingLayerName = "Default";
            AddBoxCollider(model);

            dragHeroModelPool.Add(sceneMorraDragHeroGrid);
            return sceneMorraDragHeroGrid;
        }

        void RemoveAllBoxColliderOr2D(GameObject go)
        {
            List<BoxCollider2D> list2DBoxs = go.GetComponents<BoxCollider2D>().ToList();
            for (int i = 0; i < list2DBoxs.Count; i++)
                GameObject.DestroyImmediate(list2DBoxs[i]);

            List<BoxCollider> listBoxs = go.GetComponents<BoxCollider>().ToList();

            for (int i = 0; i < listBoxs.Count; i++)
                GameObject.DestroyImmediate(listBoxs[i]);
        }
        void AddBoxCollider(GameObject go)
        {
            // DestroyImmediate removes the old colliders at once, so the model ends up with just
            // the new BoxCollider instead of waiting for frame end.
            RemoveAllBoxColliderOr2D(go);
            HeroControl control = go.GetComponent<HeroControl>();
            if (control)
            {
                // Center and size come from the hero's meta info; without a HeroControl, the model
                // gets no collider and an error is logged.
                BoxCollider boxColider = go.AddComponent<BoxCollider>();
                boxColider.center = control.hero_Meta_Info.box3Center;
                boxColider.size = control.hero_Meta_Info.box3Size;
            }
            else
            {
                Debug.LogError(FixTool.GetArrStringToString(go.name, " no exist !!!"));
            }
        }

    }
}
