using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Recharge-driven activities, operational activities, dials, carnival.
public class ActivityJobsTests
{
    static TimeExchangeItem Entry(int id, int day, int cost, int reward, int max)
    {
        return new TimeExchangeItem() { id = id, day = day, cost1 = cost, cost_num1 = 5, reward1 = reward, reward_num1 = 2, max_num = max };
    }

    // The mask (claim button) of the k-th score reward, on the k-th item of the score grid that holds one.
    static GameObject ScoreMask(int k)
    {
        foreach (Transform t in Program.Find("MainScene/DiamondDialPanel(Clone)/zhuanpang/RightPanel/Grid").transform)
            if (t.Find("ScoreItem(Clone)") != null && k-- == 0) return t.Find("ScoreItem(Clone)/Mask").gameObject;
        return null;
    }

    // The activity button opens the activity hub, which asks for the activity states (173); the time exchange
    // alone is on, so its tab alone shows and opens the exchange page, which asks for its entries (174). The page lists
    // today's entries only (the window began on the server's day before, an hour before its midnight, so today is
    // day 1), with the exchanges left. A used-up entry's button (and its row) takes no click; an open one asks to
    // confirm, then sends its id (175); the reply's success counts one more exchange and shows the reward.
    [Fact]
    public void ActivityHubOpensTheTimeExchangeOfTodayAndExchangesOnce()
    {
        EnterMainScene();
        UICamera.Click(HubButton("btnActivity"));
        Player.Step(2);
        ReadRequest(173);
        Reply(2173, new GetAllActStateResponse() { TimeExchange = 1 });
        ReadRequest(174);
        GetTimeExchangeResponse res = new GetTimeExchangeResponse() { start = 1767222000, end = 1767826800 };
        res.entrys.Add(Entry(1, 1, 10107, 10102, 3));
        res.entrys.Add(Entry(2, 2, 10107, 24301, 1));
        res.entrys.Add(Entry(3, 1, 10107, 24401, 1));
        res.entrys.Add(Entry(4, 1, 10107, 24402, 2));
        for (int id = 1; id <= 3; id++) res.nums.Add(new RoleNum() { entry_id = id, num = id == 2 ? 0 : 1 });
        Reply(2174, res);
        Player.Step(3);

        SelectBtn[] tabs = Program.Find("MainScene/huodongPanel(Clone)/tabs").GetComponent<SelectGroup>().selects;
        Assert.Equal(new[] { "timeExchange" }, System.Array.ConvertAll(System.Array.FindAll(tabs, t => t.gameObject.activeSelf), t => t.name));
        TimeExchangePanel[] rows = Program.Find("MainScene/xianshiduihuanPanel(Clone)/scrollView/grid").GetComponentsInChildren<TimeExchangePanel>();
        // Entry 2 is tomorrow's, entry 4 has no count of the role's: neither shows.
        Assert.Equal(new[] { 1, 3 }, System.Array.ConvertAll(rows, r => r.timeExchangeItem.id));
        Assert.Equal(new[] { "2", "0" }, System.Array.ConvertAll(rows, r => r.labExchangeNum.text));

        UICamera.Click(rows[1].btnExchange);
        UICamera.Click(rows[1].gameObject);  // the row itself has no collider: its button takes the taps
        Assert.Null(Last<ConfirmPanel>());
        UICamera.Click(rows[0].btnExchange);
        Player.Step(2);
        UICamera.Click(Last<ConfirmPanel>().btnOK);
        Assert.Equal(1, ReadRequest<TimeExchangeItemRequest>(175).entry_id);
        Reply(2175, new TimeExchangeItemResponse());
        Player.Step(2);
        Assert.Equal("1", rows[0].labExchangeNum.text);
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));
        Close();
    }

    // With the dial running (the role's end time lies ahead), the mall's wheel tab opens the diamond dial and
    // asks for its state (393); the reply lays out the dial's prizes, the score rewards and the score. Ten spins cost
    // more stones than the role holds: the buy tip shows and nothing is sent. One spin sends 394; its reward (2394)
    // adds one to the score. A score reward above the score sends nothing; the one reached sends its place (395), and
    // once its reward (2395) comes it is claimed: a second click sends nothing.
    [Fact]
    public void DiamondDialSpinsOnceWithinTheStonesAndClaimsTheScoreRewardReached()
    {
        EnterMainScene(new CacheUnit() { optType = 1, item = new CacheItem() { id = 91, itemId = 10107, num = 5 } });
        Singleton<DataPool>.Instance.acountInfo.is_diamond_dial = 1767830400;  // as the role's reply (2010) gives it
        UICamera.Click(HubButton("shangdianB"));
        Player.Step(5);
        Click("MainScene/MallPanel(Clone)/wheelBtn/btnbg");
        ReadRequest(393);
        SC_DiamondDialInfo info = new SC_DiamondDialInfo() { score = 12, endTime = 1767830400, itemID = 10107, oneConsume = 1, tenConsume = 9 };
        foreach (int id in new[] { 10102, 12502, 24301, 10107 }) info.itemList.Add(new ItemDrop() { itemId = id, num = 1 });
        info.scoreItems.Add(new ItemDrop() { itemId = 24401, num = 1 });
        info.scoreItems.Add(new ItemDrop() { itemId = 24402, num = 1 });
        info.scoreNums.AddRange(new[] { 10, 50 });
        info.scoreItemStates.AddRange(new[] { 0, 0 });
        Reply(2393, info);
        Player.Step(5);
        const string Dial = "MainScene/DiamondDialPanel(Clone)/zhuanpang/";
        Assert.Equal(4, Program.Find(Dial + "LeftPanel/DialItems").transform.childCount);
        Assert.Equal("5", Program.Find(Dial + "LeftPanel/ConsumItem/Label_Num").GetComponent<UILabel>().text);

        Click(Dial + "LeftPanel/Btn_Ten");
        Assert.Equal("Lack of props!", Last<ConfirmPanel>().txtDesc.text);
        Click(Dial + "LeftPanel/Btn_One");
        Assert.Equal(1, ReadRequest<CS_DiamondDial>(394).num);
        SC_DiamondDial spin = new SC_DiamondDial();
        spin.itemList.Add(new ItemDrop() { itemId = 12502, num = 1 });
        spin.pos.Add(1);
        Reply(2394, spin);
        Player.Step(300);  // the cell runs two or three turns round the dial, then rests a second
        Assert.Equal("13", Program.Find(Dial + "RightPanel/times/timelabel").GetComponent<UILabel>().text);
        Assert.NotNull(Program.Find("MainScene/huodewupinjiemian(Clone)"));

        UICamera.Click(ScoreMask(1));
        UICamera.Click(ScoreMask(0));
        byte[] body = ReadRequest(395);
        Assert.Equal(0, ProtoBuf.Serializer.Deserialize<CS_DiamondDialScoreGet>(new System.IO.MemoryStream(body)).pos);
        Reply(2395, new SC_DiamondDial());
        UICamera.Click(ScoreMask(0));
        Click(Dial + "LeftPanel/Btn_One");
        Assert.Equal(394, NextRequest());  // the next request is the spin's, no claim
        Close();
    }
}
