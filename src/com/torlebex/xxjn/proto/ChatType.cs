//-------------------------------------------------------parameter--------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//--------------------------enum:ChatType.枚举聊天类型------------------------
	[global::ProtoBuf.ProtoContract(Name="ChatType")]
	public enum ChatType
	{
		/// <summary>
		/// 0 is default(ChatType), so an unassigned chat type equals world chat.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="CHAT_WORLD", Value=0)]
		CHAT_WORLD = 0, ///世界聊天
		/// <summary>
		/// Wire value 1, with the Name matching the member name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="CHAT_GUILD", Value=1)]
		CHAT_GUILD = 1, ///公会聊天
		/// <summary>
		/// Wire value 2, with the Name matching the member name.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="CHAT_PRIVATE", Value=2)]
		CHAT_PRIVATE = 2, ///私聊
		/// <summary>
		/// Values run contiguously from 0 to 3, so the next unused number is 4.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="CHAT_NOTIFICATION", Value=3)]
		CHAT_NOTIFICATION = 3, ///系统通知
	}
	//--------------------------------------------------------------------------------
}
