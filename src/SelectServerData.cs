/*
 * Init(string) parses the server list JSON into the websocket and game server lists through Parse.
 * Init() empties both lists and clears the selection. getGameIndex finds a chosen server in the
 * game list by its sId.
 */
using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// 服务器列表(来自服务器列表地址返回的 JSON)和当前选中的服务器。
/// JSON: {"wsServers":[服务器...], "gameSever":[服务器...], "notice":[...]}，
/// 服务器: {"sId":1, "sName":"名字", "ip":"地址", "port":端口, "state":0, "ranking":"2"}；
/// state 1 维护、2 未开放；ranking 是逗号分隔的标签，含 "2" 的是推荐服。
/// </summary>
public class SelectServerData : Singleton<SelectServerData>
{
    public class WsServerUnit
    {
        public int sId;
        public string sName;
        public string ip;
        public int port;
        public int state;
        public string ranking;
    }

    public List<WsServerUnit> wsServers = new List<WsServerUnit>();
    public List<WsServerUnit> gameSever = new List<WsServerUnit>();
    public WsServerUnit curSelectServer;

    public void Init()
    {
        wsServers = new List<WsServerUnit>();
        gameSever = new List<WsServerUnit>();
        curSelectServer = null;
    }

    public void Init(string serverContent)
    {
        // Leaves curSelectServer as it is and ignores "notice".
        JSONNode root = JSON.Parse(serverContent);
        // A key that is absent or not an array gives an empty list, through the null check in
        // Parse.
        wsServers = Parse(root["wsServers"].AsArray);
        gameSever = Parse(root["gameSever"].AsArray);
    }

    static List<WsServerUnit> Parse(JSONArray array)
    {
        List<WsServerUnit> list = new List<WsServerUnit>();
        for (int i = 0; array != null && i < array.Count; i++)
        {
            list.Add(new WsServerUnit()
            {
                sId = array[i]["sId"].AsInt,
                sName = array[i]["sName"],
                ip = array[i]["ip"],
                port = array[i]["port"].AsInt,
                state = array[i]["state"].AsInt,
                ranking = array[i]["ranking"],
            });
        }
        return list;
    }

    /// <summary>server 在游戏服列表里的位置(按 sId 找)，没有时为 -1。</summary>
    public int getGameIndex(WsServerUnit server)
    {
        // Matches by sId rather than by reference, so a unit from an earlier parse is still found
        // after the list is reloaded.
        return server == null ? -1 : gameSever.FindIndex(t => t.sId == server.sId);
    }
}
