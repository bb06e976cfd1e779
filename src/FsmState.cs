/// <summary>
/// One state of an FsmMgr, found by stateName. Reason and Act run every frame while the state is
/// current; DoBeforeEntering and DoBeforeLeaving run on a switch.
/// </summary>
public class FsmState
{
    public string stateName;

    public virtual void DoBeforeEntering() { }

    public virtual void DoBeforeLeaving() { }

    public virtual void Reason() { }

    public virtual void Act() { }
}
