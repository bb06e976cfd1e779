//-----------------------------------------------------parameter------------------------------------------------------
using com.torlebex.xxjn.proto;
//--------------------------------------------------------------------------------------------------------------------

namespace com.torlebex.xxjn.proto
{
	//-----------------------------------------enum:Enum_Role_Message_Type.角色消息类型--------------------------------------
	[global::ProtoBuf.ProtoContract(Name="Enum_Role_Message_Type")]
	public enum Enum_Role_Message_Type
	{
		/// <summary>
		/// Values start at 1, so default(Enum_Role_Message_Type), zero, matches no message type;
		/// each Name repeats the member name and each Value repeats its number.
		/// </summary>
		[global::ProtoBuf.ProtoEnum(Name="ROLE_MESSAGE_TYPE_1", Value=1)]
		ROLE_MESSAGE_TYPE_1 = 1, ///申请好友
        /// <summary>
        /// Wire value 2; the member and Name carry only the number, so meaning lives in the
        /// trailing comment.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name="ROLE_MESSAGE_TYPE_2", Value=2)]
        ROLE_MESSAGE_TYPE_2 = 2, ///个人消息，聊天消息
        /// <summary>
        /// Wire value 3.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROLE_MESSAGE_TYPE_3", Value = 3)]
        ROLE_MESSAGE_TYPE_3 = 3, ///FGUI测试消息
	    /// <summary>
	    /// Wire value 4.
	    /// </summary>
	    [global::ProtoBuf.ProtoEnum(Name = "ROLE_MESSAGE_TYPE_4", Value = 4)]
	    ROLE_MESSAGE_TYPE_4 = 4, ///排行榜通知消息
        /// <summary>
        /// Wire value 5.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROLE_MESSAGE_TYPE_5", Value = 5)]
        ROLE_MESSAGE_TYPE_5 = 5, ///活动通知消息
        /// <summary>
        /// Values run contiguously from 1 to 6, so the next unused number is 7.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = "ROLE_MESSAGE_TYPE_6", Value = 6)]
        ROLE_MESSAGE_TYPE_6 = 6, ///嘉年华通知消息

	}
	//--------------------------------------------------------------------------------------------------------------
}
