using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Jobs 26-28 of issue 22: mail, chat and friends from the hub.
public class SocialJobsTests
{
    const string Mail = "MainScene/MainScene_MailPanel(Clone)/";

    static GetMailListResponse ThreeMails()
    {
        GetMailListResponse mails = new GetMailListResponse();
        mails.unit.Add(new Mail() { id = 301, subject = "Welcome aboard", content = "Your fleet is ready.", tm = 1767200000, gold = 500 });
        mails.unit.Add(new Mail() { id = 302, subject = "Upkeep done", content = "The harbor is open again.", tm = 1767150000, state = 1 });
        mails.unit.Add(new Mail() { id = 303, subject = "Supply crate", content = "Diamonds for the voyage.", tm = 1767100000, diamond = 50 });
        return mails;
    }

    // Job 26: the list shows one item per mail, newest first; a picked mail is read (111), its attachment claimed
    // (112) and taken off the list; claim-all asks for every mail with an attachment and lists them; a mail with
    // none is deleted (113), and the last one gone closes the panel.
    [Fact]
    public void MailIsReadClaimedOneOrAllAndDeleted()
    {
        EnterMainScene();
        UICamera.Click(HubButton("mailB"));
        ReadRequest(110);
        Reply(2110, ThreeMails());
        Player.Step(2);
        Assert.Equal(301, ReadRequest<ReadMailRequest>(111).id);
        MailPanel panel = Panel(PANEL_ID.MainScene_MailPanel).mRoot.GetComponent<MailPanel>();
        Assert.Equal(new[] { "Welcome aboard", "Upkeep done", "Supply crate" },
            new[] { Subject(0), Subject(1), Subject(2) });
        Assert.False(panel.grid.transform.GetChild(3).gameObject.activeSelf);

        Click(Mail + "scrollView/grid/mail2");
        Assert.Equal(303, ReadRequest<ReadMailRequest>(111).id);
        Assert.Equal("Diamonds for the voyage.", panel.labCurrMailContent.text);
        Assert.True(panel.btnGet.activeSelf);
        Reply(2111, new ReadMailResponse());
        Assert.Equal(4, Singleton<DataPool>.Instance.mailModel.mailProto[2].state);

        Click(Mail + "tiquB");
        Assert.Equal(new long[] { 303 }, ReadRequest<RecMailRewardRequest>(112).ids.ToArray());
        Reply(2112, new RecMailRewardResponse());
        Assert.Equal("2/60", panel.labMailNum.text);
        Assert.Equal("The harbor is open again.", panel.labCurrMailContent.text);
        Assert.True(panel.btnDelete.activeSelf);
        Player.Step();
        Assert.Equal("50", Program.Find("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property").GetComponent<UILabel>().text);

        Click(Mail + "yijiantiquB");
        Assert.Equal(new long[] { 301 }, ReadRequest<RecMailRewardRequest>(112).ids.ToArray());
        Reply(2112, new RecMailRewardResponse());
        Player.Step(2);
        MailGetAllAttachItem claimed = Panel(PANEL_ID.MainScene_MailGetAllAttachPanel).mRoot.GetComponentInChildren<MailGetAllAttachItem>();
        Assert.Equal("Welcome aboard", claimed.mailTitle.text);
        Click("MainScene/MainScene_MailGetAllAttach(Clone)/quedingB");
        Assert.Equal("1/60", panel.labMailNum.text);
        Assert.Empty(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto);

        // Nothing left to claim: the tip, and no request.
        Click(Mail + "yijiantiquB");
        Assert.Equal("Notice #3115", LastTip());

        Click(Mail + "delB");
        Assert.Equal(302, ReadRequest<RemoveNoRewardMailRequest>(113).id);
        Reply(2113, new RemoveNoRewardMailResponse());
        Assert.Empty(Singleton<DataPool>.Instance.mailModel.mailProto);
        Assert.False(Panel(PANEL_ID.MainScene_MailPanel).isVisable);
        Assert.Equal("Notice #3029", LastTip());
        Close();
    }

    static string Subject(int i)
    {
        return Panel(PANEL_ID.MainScene_MailPanel).mRoot.transform.Find("scrollView/grid").GetChild(i).GetComponent<MailItem>().subJect.text;
    }
}
