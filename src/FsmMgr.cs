using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Finite state machine keyed by state name. The init state is current from the start, without
/// DoBeforeEntering.
/// </summary>
public class FsmMgr
{
    private Dictionary<string, FsmState> states = new Dictionary<string, FsmState>();

    public FsmState curState;

    public string curStateName
    {
        get { return curState == null ? null : curState.stateName; }
    }

    public void AddInitState(FsmState state)
    {
        AddState(state);
        curState = state;
    }

    public void AddState(FsmState state)
    {
        states[state.stateName] = state;
    }

    /// <summary>
    /// A name that was never added is logged and the current state stays.
    /// </summary>
    public void SwitchState(string stateName)
    {
        FsmState next;
        if (!states.TryGetValue(stateName, out next))
        {
            Debug.LogWarning("FsmMgr has no state " + stateName);
            return;
        }
        if (curState != null)
            curState.DoBeforeLeaving();
        curState = next;
        curState.DoBeforeEntering();
    }

    public void Update()
    {
        if (curState == null) return;
        curState.Reason();
        curState.Act();
    }
}
