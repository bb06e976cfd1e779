/// <summary>
/// Battle switches and kinds.
/// </summary>
public class FixAppConst
{
	//战斗调试模式
	public static bool FightDebugMode = false;

	public class BattleType
	{
		//精英副本 (com.torlebex.xxjn.proto.BattleType.BATTLE_ECTYPE)
		public static int elite = 1;
	}

	/// <summary>
	/// When an instantiated model is destroyed.
	/// </summary>
	public enum ResourceInstantiateDestroyTimeType
	{
		LevelState,
		forABattle,
		instantiateModelDestoryTime5,
		instantiateModelDestoryTime10,
	}
}
