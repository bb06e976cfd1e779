using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 50-53 of issue 28: recharge-driven activities, operational activities, dials, carnival.
public class ActivityJobsTests
{
    static TimeExchangeItem Entry(int id, int day, int cost, int reward, int max)
    {
        return new TimeExchangeItem() { id = id, day = day, cost1 = cost, cost_num1 = 5, reward1 = reward, reward_num1 = 2, max_num = max };
    }

    // Job 51: the activity button opens the activity hub, which asks for the activity states (173); the time exchange
    // alone is on, so its tab alone shows and opens the exchange page, which asks for its entries (174). The page lists
    // today's entries only (the window began on the server's day before, an hour before its midnight, so today is
    // day 1), with the exchanges left. A used-up entry's button takes no click; an open one asks to confirm, then
    // sends its id (175); the reply's success counts one more exchange and shows the reward.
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
}
