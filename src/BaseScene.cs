/*
 * Holds a scene's panels keyed by PANEL_ID and drives their lifecycle. Init records the scene id
 * and makes this object the static baseInstance, and InitScene initialises every panel and
 * preloads the resident ones. Update and LateUpdate forward only to visible panels, and
 * ReleaseScene tears all of them down.
 */
using System.Collections.Generic;
using UnityEngine;

public class BaseScene : MonoBehaviour
{
    public SceneId sceneId;
    public Dictionary<PANEL_ID, PanelUnit> panels = new Dictionary<PANEL_ID, PanelUnit>();
    /// <summary>
    /// Each Init call overwrites this, so it points to the most recently initialised scene.
    /// </summary>
    public static BaseScene baseInstance;

    public virtual void Init(SceneId sceneId, params object[] sceneArgs)
    {
        this.sceneId = sceneId;
        baseInstance = this;
    }

    /// <summary>
    /// Scene is load we need init scene so we call this function when scene started!
    /// </summary>
    public virtual void InitScene()
    {
        foreach (var t in panels.Keys)
        {
            PanelUnit panel = panels[t];
            panel.Init();
            if (panel.mResident)
            {
                panel.PreLoad();
            }
        }
    }

    /// <summary>
    /// Scene is destroy need release Scene
    /// </summary>
    public virtual void ReleaseScene()
    {
        foreach (var t in panels.Keys)
        {
            PanelUnit panel = panels[t];
            panel.Hide();
            // Only resident panels, which InitScene preloaded, get DelayDestroy, while every panel
            // is hidden and released.
            if(panel.mResident)
                panel.DelayDestroy();
            panel.Release();

        }
        // The dictionary is emptied after the loop, because clearing it while enumerating Keys
        // would throw.
        panels.Clear();
        GameTools.ClearSubModules();
    }

    public virtual void Update()
    {
        foreach (PanelUnit BaseSceneUI in panels.Values)
        {
            if (BaseSceneUI.isVisable )
            {
                BaseSceneUI.OnUpdate();
            }
        }
    }
    public virtual void LateUpdate()
    {
        foreach (PanelUnit BaseSceneUI in panels.Values)
        {
            if (BaseSceneUI.isVisable)
            {
                BaseSceneUI.OnLateUpdate();
            }
        }
    }
}
