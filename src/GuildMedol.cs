/*
 * Singleton store for guild list pages keyed by int, the current page, the player's guild info,
 * member, message and random lists, and one searched guild.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Blade;

public class GuildMedol : Singleton<GuildMedol>
{
	public Dictionary<int, List<SimpleUnionUnit>> guildDic = new Dictionary<int, List<SimpleUnionUnit>>();
	public int currentPage;

	public GetUnionInfoReponse mineGuildInfo;
	public List<UnionMemberUnit> memberList;
	public List<MessageUnit> messageList;

	public List<SimpleUnionUnit> guildRandomList;

	public bool isAlreadyGetAllGuild = false;

	public SimpleUnionUnit searchedGuild;
}
