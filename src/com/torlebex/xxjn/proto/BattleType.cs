//----------------------------------------------enum:BattleType.-----------------------------------------
using com.torlebex.xxjn.proto;
//------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	/// <summary>
	/// The contract name gives the enum the schema name BattleType.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name="BattleType")]
	public enum BattleType
	{
		[global::ProtoBuf.ProtoEnum(Name="BATTLE_ECTYPE", Value=1)]
		BATTLE_ECTYPE = 1, //副本
		[global::ProtoBuf.ProtoEnum(Name="BATTLE_ARENA", Value=2)]
		BATTLE_ARENA = 2, //竞技场
		[global::ProtoBuf.ProtoEnum(Name="BATTLE_EVENT", Value=3)]
		BATTLE_EVENT = 3, //活动副本
		[global::ProtoBuf.ProtoEnum(Name="BATTLE_TOWER", Value=4)]
		BATTLE_TOWER = 4, //高塔
		[global::ProtoBuf.ProtoEnum(Name="BATTLE_MILITARY", Value=5)]
		BATTLE_MILITARY = 5, //军团
		/// <summary>
		/// Shares 5 with BATTLE_MILITARY, so the two compare equal, cannot both be case labels in
		/// one switch, and ToString on 5 may return either name.
		/// </summary>
		BATTLE_FORCES_WAR = 5, //势力战 (= BATTLE_MILITARY)
		/// <summary>
		/// Alias for 1, equal to BATTLE_ECTYPE in every comparison.
		/// </summary>
		Ectype = 1, //副本 (= BATTLE_ECTYPE)
		/// <summary>
		/// Alias for 3, equal to BATTLE_EVENT.
		/// </summary>
		hefuzhan = 3, //活动副本 (= BATTLE_EVENT)
		/// <summary>
		/// Value 6 is declared only here, with no ProtoEnum attribute.
		/// </summary>
		defend = 6, //防守
	}
}
