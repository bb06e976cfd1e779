/// <summary>
/// Registers the states of the regular level machine and of the battle guide machine, each with
/// CurLevelNoneState as the initial state. Each state is keyed by its CurLevelState name, which
/// StartLogic compares against curState.stateName, so the names must stay equal to the enum
/// strings.
/// </summary>
public static class HotFixClassInvokes
{
	public static void CurLevelStateManagerV2_EnterDefaultState(FsmMgr fsm)
	{
		fsm.AddInitState(new CurLevelNoneState() { stateName = CurLevelState.None.ToString() });
		// Every later state is added with AddState, so None alone is the initial state.
		fsm.AddState(new CurLevelReadyState() { stateName = CurLevelState.Ready.ToString() });
		fsm.AddState(new CurLevelShipFightState() { stateName = CurLevelState.ShipFight.ToString() });
		fsm.AddState(new CurLevelFightState() { stateName = CurLevelState.Fight.ToString() });
		fsm.AddState(new CurLevelEndState() { stateName = CurLevelState.End.ToString() });
		fsm.AddState(new CurLevelReallyEndState() { stateName = CurLevelState.ReallyEnd.ToString() });
	}

	/// <summary>
	/// The guide machine registers no ShipFight state and uses the CurNewBattle states for the
	/// other phases.
	/// </summary>
	public static void CurNewBattleGuideStateManagerV2_EnterDefaultState(FsmMgr fsm)
	{
		fsm.AddInitState(new CurLevelNoneState() { stateName = CurLevelState.None.ToString() });
		fsm.AddState(new CurNewBattleReadyState() { stateName = CurLevelState.Ready.ToString() });
		fsm.AddState(new CurNewBattleFightState() { stateName = CurLevelState.Fight.ToString() });
		fsm.AddState(new CurNewBattleEndState() { stateName = CurLevelState.End.ToString() });
		fsm.AddState(new CurNewBattleReallyEndState() { stateName = CurLevelState.ReallyEnd.ToString() });
	}
}
