/*
 * Base UI manager component. Awake registers it as the static instance. It keeps panel GameObjects
 * that can be looked up by PANEL_ID, and it runs registered update callbacks every frame.
 * Creating, destroying and layering panels are left as empty virtual hooks for subclasses. On
 * destroy, it removes DestroyPanel from the TimeLine before calling OnDestroyManager.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIManager : MonoBehaviour {
    public static UIManager instance;
    public UICamera uiCamera;
    public Transform topLeft;
    public Transform topRight;
    public Transform bottomLeft;
    public Transform bottomRight;
    public Transform center;
    public Transform left;
    public Transform right;
    public AudioListener listener;

    protected List<System.Action> updateList = new List<System.Action>();
    protected List<GameObject> goList = new List<GameObject>();
    protected BasePanel nowPanel;
    protected PANEL_ID nowId = PANEL_ID.MainScene_TowerShopPanel;

    void Awake() {
        StartUIManager();
    }

    public virtual void StartUIManager() {
        instance = this;
    }

    public void ChangeSound() {
    }

    protected bool IsSameLayer(PANEL_ID id1, PANEL_ID id2) {
        return false;
    }

    public virtual GameObject Create(PANEL_ID panelId) {
        return null;
    }

    public virtual void Destroy(PANEL_ID panelId) { }

    /// <summary>
    /// A linear scan returns the first non-null entry whose BasePanel has a matching id, or null if
    /// none match; a live entry without a BasePanel would throw.
    /// </summary>
    public GameObject GetPanelById(PANEL_ID panelId) {
        GameObject tempGo = null;
        for (int i = 0; i < goList.Count; i++) {
            tempGo = goList[i];
            if (tempGo != null) {
                if (tempGo.GetComponent<BasePanel>().panelId == panelId) {
                    return tempGo;
                }
            }
        }
            return null;
    }

    protected void DestroyPanel(object obj) {
        // This calls UnityEngine.Object.Destroy on the GameObject, not the virtual
        // Destroy(PANEL_ID).
        Destroy((GameObject)obj);
    }

    void OnDestroy() {
        if (TimeLine.GetInstance() != null)
            TimeLine.GetInstance().RemoveTimeEvent(DestroyPanel);
        OnDestroyManager();
    }

    protected virtual void OnDestroyManager() { }

    void Update() {
        int count = updateList.Count;
        // Counting down from a count taken beforehand lets a callback remove itself without
        // skipping the rest, and callbacks added during the pass first run next frame.
        for (int i = count - 1; i >= 0; i--) {
            if (updateList[i] != null)
                updateList[i]();
        }
    }

    public void AddUpdate(System.Action update) {
        updateList.Add(update);
    }

    public void RemoveUpdate(System.Action update) {
        CollectionHelper.Remove(updateList, update);
    }

    public virtual void DestroyAll() { }
}
