/*
 * Wraps one UI panel prefab. Create loads it by resource path and instantiates it under the scene
 * object, and Show builds it on first use before running OnEnable and OnAddListener; Hide undoes
 * those steps. A resident panel is only deactivated and keeps its root, while any other panel runs
 * RealseWidget and is destroyed, so the next Show creates it again.
 */
using UnityEngine;

public class PanelUnit
{
	public string mResPath = string.Empty;
	public PANEL_ID panelId;
	public BaseScene sceneObj;
	public SceneId sceneId;
	public GameObject mRoot;
	public bool isVisable = false; //GameObject.activeSelf状态有时候会不太稳定！所以这里记录一个状态，根据设置GameObject.activeSelf来记录！
	public BasePanel basePanel;
	public bool mResident = false;

	//创建
	public bool Create()
	{
		if (mRoot != null) return false;

		// The login scene loads mResPath as given; other scenes prefix it with the system or
		// battle panel folder chosen for the scene.
		string path = UI.IsSystemScene(sceneId) ? UI.systemPanelPath : UI.battlePanelPath;
		string resourcePath = sceneId == SceneId.Login ? mResPath : path + "/" + mResPath;
		GameObject objPrefab = HotResources.Load<GameObject>(resourcePath);
		mRoot = NGUITools.AddChild(sceneObj.gameObject, objPrefab);
        basePanel = mRoot.GetComponent<BasePanel>();
		if (!mRoot.gameObject.activeSelf) mRoot.gameObject.SetActive(true); //如果prefab意外的隐藏，请务必激活，否则可能造成显示延迟显示
		// A resident panel starts inactive and is activated by Show.
		if (mResident) mRoot.gameObject.SetActive(false);
		return true;
	}

	//初始化事件监听
	virtual protected void OnAddListener() { }

	//移除事件监听
	virtual protected void OnRemoveListener() { }

	//一次性初始化的数据，比如Panel常驻的情况下，在Create的时候同时初始化
	virtual public void Init() { }

	//每次界面显示的时候都需要做的事情，比如用新的数据刷新界面
	virtual public void InitWidget() { }

	//界面关闭的时候都需要做的事情，比如每次关闭界面需要清理模型，释放内存，如果常驻界面一般此方法会留空
	virtual public void RealseWidget() { }

	//一次性释放的数据，比如Panel常驻的情况下，在Release的时候同时释放，如果不常驻，一般此方法留空!
	virtual public void Release() { }

	//界面打开的时候需要做的事情
	virtual public void OnEnable() { }

	//界面更新的时候做的事情
	virtual public void OnUpdate() { }

	//后的更新的时候做的事情
	virtual public void OnLateUpdate() { }

	//界面关闭的时候做的事情
	virtual public void OnDisable() { }

	//显示界面
	public void Show()
	{
		if (mRoot == null)
		{
			if (Create())
			{
				InitWidget();
			}
		}
			
		// Non-resident roots are already active after Create, so only resident ones need
		// activating.
		if(mResident) if (mRoot != null) mRoot.gameObject.SetActive(true);
		OnEnable();
		OnAddListener();
		isVisable = true;
	}

	//隐藏界面
	public void Hide()
	{
		// Acts only on an active root, so a second Hide, or Hide on a hidden resident panel, does
		// nothing.
		if (mRoot && mRoot.gameObject.activeSelf)
		{
			OnRemoveListener();
			OnDisable();
			if (mResident)
			{
				mRoot.gameObject.SetActive(false);
			}
			else
			{
				RealseWidget();
				Destroy();
			}
			isVisable = false;
		}
	}

	//预加载界面（只创建界面并调用InitWidget()，不会执行OnEnable、OnAddListener和Show方法）
	public void PreLoad()
	{
		if (mRoot == null)
		{
			if (Create())
			{
				InitWidget();
			}
		}
	}

	/// <summary>
	/// 销毁自己，注意：销毁必须是在主动调用Hide的时候才可以的，一般是给创建出来的界面调用
	/// </summary>
	public void DelayDestroy()
	{
		if(mRoot)
		{
			RealseWidget();
			Destroy();
		}
	}

	protected void Destroy()
	{
		if(mRoot)
		{
			NGUITools.Destroy(mRoot.gameObject);
			mRoot = null;
		}
	}
}
