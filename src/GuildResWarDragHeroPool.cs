/*
 * Keeps the draggable hero models for the guild resource war selection in a singleton pool.
 * SpawnDragHeroModel builds one model per PkData and records it in both lists. PopDragHeroModel
 * shows a model for dragging, PushDragHeroModel hides it and parks it under
 * GuildResWarSelectHeroPanel, and ClearModel destroys them all. Every lookup goes by dbId.
 */
using System.Collections.Generic;

using com.lorlatra.battlemodule;

using UnityEngine;

using System.Linq;

public class GuildResWarDragHeroPool : Singleton<GuildResWarDragHeroPool>
{
    /// <summary>
    /// 显示 的机娘
    /// </summary>
    public List<GuildResWarDragHeroGrid> dragHeroModelPool = new List<GuildResWarDragHeroGrid>();
    /// <summary>
    /// 所有的机娘
    /// </summary>
    public List<GameObject> listHeroModelPool = new List<GameObject>();

    public void ClearModel()
    {
        // Destroying the root objects also removes their drag components, so both lists are
        // cleared together.
        for (int i = 0; i < listHeroModelPool.Count; i++)
        {
            GameObject.Destroy(listHeroModelPool[i]);
        }
        listHeroModelPool.Clear();
        dragHeroModelPool.Clear();
    }



    /// <summary>
    /// 是否有模型
    /// </summary>
    public GuildResWarDragHeroGrid HasHeroModel(long dbId)
    {
        // List.Find returns the first model with that dbId, or null when none matches; a second
        // model with the same dbId could not be reached.
        return dragHeroModelPool.Find(t => t.dbId == dbId);
    }

    public GuildResWarDragHeroGrid PopDragHeroModel(long dbId)
    {
        GuildResWarDragHeroGrid model;
        model = dragHeroModelPool.Find(t => t.dbId == dbId);
        if (model != null)
        {
            model.gameObject.SetActive(true);
            return model;
        }
        Debug.LogError(" 没有 机娘 ? " + dbId);
        return null;
    }

    public bool PushDragHeroModel(long dbId)
    {
        GuildResWarDragHeroGrid model = dragHeroModelPool.Find(t => t.dbId == dbId);
        if (model != null)
        {
            model.gameObject.SetActive(false);
            // Reparenting under the selection panel takes the model out of any slot, so that slot
            // no longer has it as a child.
            model.transform.parent = GuildResWarSelectHeroPanel.instance.transform;
            return true;
        }
        Debug.LogError(" 没有 机娘 ? " + dbId);
        return false;
    }
    public GuildResWarDragHeroGrid SpawnDragHeroModel(PkData info)
    {
        // The hero's drag resource is instantiated, its shadow and topHUD_bg children are hidden
        // when present, and it is shrunk to 0.1 scale.
        GameObject objUnit = GameObject.Instantiate(HeroResUnitPool.Instance.LoadDragHeroRes(info.heroID)) as GameObject;

        var shadowObject = objUnit.transform.Find("shadow");
        var hpgender = objUnit.transform.Find("topHUD_bg");
        if (shadowObject)
        {
            shadowObject.gameObject.SetActive(false);
        }
        if (hpgender)
        {
            hpgender.gameObject.SetActive(false);
        }
        objUnit.name = info.dbID + " : " + info.heroID + " :  " + info.heroName;
        listHeroModelPool.Add(objUnit);
        objUnit.transform.localScale = new Vector3(0.1f, 0.1f, 0.1f);
        objUnit.transform.localPosition = new Vector3(0, 0, 0);
        objUnit.layer = GameObject.Find("2DUI").layer;
        ReadyFightScene_DragHeroGrid dragGrid = objUnit.GetComponent<ReadyFightScene_DragHeroGrid>();
        // Destroy takes effect at the end of the frame, while AddComponent adds the new drag
        // component at once.
        GameObject.Destroy(dragGrid);
        objUnit.AddComponent<GuildResWarDragHeroGrid>();

        GuildResWarDragHeroGrid dragHeroGrid = objUnit.GetComponent<GuildResWarDragHeroGrid>();
        dragHeroGrid.dbId = info.dbID;
        dragHeroGrid.heroInfo = info;
        dragHeroGrid.heroAnimGameObject = HeroResUnitPool.Instance.AddHeroAnimModelGameObject(info.heroID, objUnit);
        dragHeroGrid.heroAnimGameObject.GetComponent<MeshRenderer>().sortingLayerName = SortingLayerName.UI.ToString();
        // Layer 5 is Unity's built-in UI layer.
        dragHeroGrid.heroAnimGameObject.layer = 5;
        AddBoxCollider(objUnit);
        dragHeroModelPool.Add(dragHeroGrid);
        return dragHeroGrid;
    }


    void RemoveAllBoxColliderOr2D(GameObject go)
    {
        List<BoxCollider2D> listBox2D = go.GetComponents<BoxCollider2D>().ToList();
        for (int i = 0; i < listBox2D.Count; i++)
            GameObject.DestroyImmediate(listBox2D[i]);
        List<BoxCollider> listBox = go.GetComponents<BoxCollider>().ToList();
        for (int i = 0; i < listBox.Count; i++)
            GameObject.DestroyImmediate(listBox[i]);
    }

    void AddBoxCollider(GameObject go)
    {
        // DestroyImmediate removes the old colliders right away, so the BoxCollider added next is
        // the only one left. Without HeroControl the error is logged and the model has no
        // collider, which the drag component's null checks allow.
        RemoveAllBoxColliderOr2D(go);
        HeroControl heroControl = go.GetComponent<HeroControl>();
        if (heroControl)
        {
            BoxCollider boxCollider = go.AddComponent<BoxCollider>();
            boxCollider.center = heroControl.hero_Meta_Info.box3Center;
            boxCollider.size = heroControl.hero_Meta_Info.box3Size;
        }
        else
        {
            Debug.LogError(FixTool.GetArrStringToString(go.name, " no exist !!!"));
        }
    }

}
