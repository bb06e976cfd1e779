/*
 * Runs a battle level as a MonoBehaviour. mStart sends a start signal through ILRuntimeManager,
 * initializes the skill, skill-effect, debuff and buff managers, enters the state machine's
 * default state, and then sets start. From then on, Update ticks the army, those four managers and
 * CurLevelStateManagerV2 each frame, in that order. OnDisable releases the managers and removes
 * the pause and resume listeners that OnEnable added.
 */
using UnityEngine;
using System;
namespace com.lorlatra.battlemodule
{
public class CurLevelManager : MonoBehaviour
{

	public bool start = false;
	public bool isStop = false;

	public bool isFailToReturnJiNiang = false;
	public bool isFailToReturnShip = false;

	static CurLevelManager s_current;
	public static CurLevelManager current
	{
		get
		{
			// Falls back to a scene search when Awake has not yet stored an instance, and caches
			// what it finds.
			if (s_current == null) s_current = FindObjectOfType<CurLevelManager>();
			return s_current;
		}
	}

	public virtual CurLevelState curLevelState
	{
		get
		{
			// The state machine's current state name must match a CurLevelState member exactly, or
			// Enum.Parse throws.
			return (CurLevelState)Enum.Parse(typeof(CurLevelState), CurLevelStateManagerV2.Instance.fsm.curState.stateName);
		}
	}

	public virtual void SwitchState(CurLevelState curNewLevelState, params object[] args)
	{
		CurLevelStateManagerV2.Instance.SwitchState(curNewLevelState, args);
	}

	public System.Action levelToEndSignal;
	public int nStar;
	public string addtiveMapName;
	public ArmyManager armyMgr;

	public enum ToEndSource { timeOut, oneSideLose, justBack, }
	public ToEndSource curToEndSource;

	public void Awake()
	{
		s_current = this;
	}

	void OnEnable()
	{
		Messenger.AddListener(FixNotiConst.pause, OnGamePause);
		Messenger.AddListener(FixNotiConst.resume, OnGameResume);
	}

	public virtual void mStart()
	{
		ILRuntimeManager.Invoke("GameTools", new InvokeStack[] { new InvokeStack() { Name = "Exce_startSignal", invokeType = InvokeType.Static } });
		SkillManager.Instance.Init();
		SkillEffectMgr.Instance.Init();
		DebuffMgr.Instance.Init();
		BuffMgr.Instance.Init();
		CurLevelStateManagerV2.Instance.EnterDefaultState();
		start = true;
	}

	public virtual void Update()
	{
		// Nothing ticks until mStart has run.
		if (!start) return;
		ArmyManager.Current.mUpdate();

		SkillManager.Instance.Update();
		SkillEffectMgr.Instance.Update();
		DebuffMgr.Instance.Update();
		BuffMgr.Instance.Update();

		CurLevelStateManagerV2.Instance.Update();
	}

	void OnDisable()
	{
		SkillManager.Instance.Release();
		SkillEffectMgr.Instance.Release();
		DebuffMgr.Instance.Release();
		BuffMgr.Instance.Release();

		Messenger.RemoveListener(FixNotiConst.pause, OnGamePause);
		Messenger.RemoveListener(FixNotiConst.resume, OnGameResume);
	}

	public void OnGamePause()
	{
		Debug.Log(" OnGamePause ");
		isStop = true;

	}

	public void OnGameResume()
	{
		Debug.Log(" OnGameResume ");
		isStop = false;
	}

	public void GlobalStop()
	{
		// A zero time scale freezes all time-scaled updates; GlobalResume restores the configured
		// one-speed value.
		Time.timeScale = 0;
	}

	public void GlobalResume()
	{
		Time.timeScale = FixSystemDataContant.gameOneSpeed;
	}

	public virtual void OnBeforefight()
	{
	}

	public virtual void Onfight()
	{
	}

	public virtual void OnLevelfight()
	{
	}

	public virtual void on_before_reallyEnd()
	{
	}
}
}
