//-----------------------------------------------------parameter------------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//-----------------------------------------enum:ChatResult.枚举聊天结果--------------------------------------
	[global::ProtoBuf.ProtoContract(Name="ChatResult")]
	public enum ChatResult
	{
		/// <summary>
		/// Only code 0 is named, and it is also default(ChatResult), so an unassigned result
		/// compares equal to CHAT_SUCCESS; other numbers match no member.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="CHAT_SUCCESS", Value=0)]
		CHAT_SUCCESS = 0, ///成功
	}
	//---------------------------------------------------------------------------------
}
