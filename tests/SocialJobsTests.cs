/*
 * Drives the hub's mail, friend and chat panels through scripted clicks and server replies. Each
 * test enters the main scene, clicks a hub button, reads each request the game sends by its code
 * and answers with that code plus 2000, then checks labels, panel visibility and the DataPool and
 * ChatModel state. The static helpers build reply data, collect friend bars once the grid has
 * rebuilt, and read mail subjects in display order. Chat differs: its channel opens its own socket
 * on the first send, so ChatLink points the login channel's port at a local listener for that one
 * click, while chat pushes go straight to ChatNetLogicHandler. Each test ends with Close.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Mail, chat and friends from the hub.
public class SocialJobsTests
{
    /// <summary>
    /// Path prefix of the mail panel's clone under MainScene; the tests append child paths to it
    /// for Click.
    /// </summary>
    const string Mail = "MainScene/MainScene_MailPanel(Clone)/";

    /// <summary>
    /// Builds three mails with falling tm values, so the shown order is 301, 302, 303. Mail 301
    /// carries gold and 303 carries diamonds, while 302 (state 1) has no attachment; the claim,
    /// claim-all and delete steps below depend on this split.
    /// </summary>
    static GetMailListResponse ThreeMails()
    {
        GetMailListResponse mails = new GetMailListResponse();
        mails.unit.Add(new Mail() { id = 301, subject = "Welcome aboard", content = "Your fleet is ready.", tm = 1767200000, gold = 500 });
        mails.unit.Add(new Mail() { id = 302, subject = "Upkeep done", content = "The harbor is open again.", tm = 1767150000, state = 1 });
        mails.unit.Add(new Mail() { id = 303, subject = "Supply crate", content = "Diamonds for the voyage.", tm = 1767100000, diamond = 50 });
        return mails;
    }

    // The list shows one item per mail, newest first; a picked mail is read (111), its attachment claimed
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
        // Opening the list already reads the first mail (111 with id 301), before any mail is
        // clicked.
        Assert.Equal(301, ReadRequest<ReadMailRequest>(111).id);
        MailPanel panel = Panel(PANEL_ID.MainScene_MailPanel).mRoot.GetComponent<MailPanel>();
        Assert.Equal(new[] { "Welcome aboard", "Upkeep done", "Supply crate" },
            new[] { Subject(0), Subject(1), Subject(2) });
        // The grid holds a fourth item; with only three mails it stays inactive.
        Assert.False(panel.grid.transform.GetChild(3).gameObject.activeSelf);

        // mail2 is the third grid item, mail 303. Its content and claim button show as soon as it
        // is clicked, before the read reply arrives.
        Click(Mail + "scrollView/grid/mail2");
        Assert.Equal(303, ReadRequest<ReadMailRequest>(111).id);
        Assert.Equal("Diamonds for the voyage.", panel.labCurrMailContent.text);
        Assert.True(panel.btnGet.activeSelf);
        Reply(2111, new ReadMailResponse());
        // Index 2 in mailProto is the clicked mail, and the read reply moves its state to 4.
        Assert.Equal(4, Singleton<DataPool>.Instance.mailModel.mailProto[2].state);

        Click(Mail + "tiquB");
        // tiquB claims only the shown mail. After the reply the count drops from 3 to 2, and the
        // view moves to 302, which has no attachment, so the delete button shows in place of the
        // claim button.
        Assert.Equal(new long[] { 303 }, ReadRequest<RecMailRewardRequest>(112).ids.ToArray());
        Reply(2112, new RecMailRewardResponse());
        Assert.Equal("2/60", panel.labMailNum.text);
        Assert.Equal("The harbor is open again.", panel.labCurrMailContent.text);
        Assert.True(panel.btnDelete.activeSelf);
        Player.Step();
        // One frame later the reward panel shows the 50 diamonds from mail 303.
        Assert.Equal("50", Program.Find("MainScene/huodewupinjiemian(Clone)/grid/DropItemGridTiny(Clone)/num_property").GetComponent<UILabel>().text);

        Click(Mail + "yijiantiquB");
        // Claim-all sends only 301, because 302 is the other mail left and it has no attachment.
        Assert.Equal(new long[] { 301 }, ReadRequest<RecMailRewardRequest>(112).ids.ToArray());
        Reply(2112, new RecMailRewardResponse());
        Player.Step(2);
        MailGetAllAttachItem claimed = Panel(PANEL_ID.MainScene_MailGetAllAttachPanel).mRoot.GetComponentInChildren<MailGetAllAttachItem>();
        Assert.Equal("Welcome aboard", claimed.mailTitle.text);
        Click("MainScene/MainScene_MailGetAllAttach(Clone)/quedingB");
        // Confirming the claimed list leaves one mail (1/60) and an empty set of mails with
        // rewards.
        Assert.Equal("1/60", panel.labMailNum.text);
        Assert.Empty(Singleton<DataPool>.Instance.mailModel.mailHasRewardProto);

        // Nothing left to claim: the tip, and no request.
        Click(Mail + "yijiantiquB");
        Assert.Equal("Notice #3115", LastTip());

        Click(Mail + "delB");
        // Deleting 302 empties the model; with no mail left the panel hides itself and shows a
        // tip.
        Assert.Equal(302, ReadRequest<RemoveNoRewardMailRequest>(113).id);
        Reply(2113, new RemoveNoRewardMailResponse());
        Assert.Empty(Singleton<DataPool>.Instance.mailModel.mailProto);
        Assert.False(Panel(PANEL_ID.MainScene_MailPanel).isVisable);
        Assert.Equal("Notice #3029", LastTip());
        Close();
    }

    /// <summary>
    /// Every friend shares avatarId 19501. Only id, name, level and battlePower vary, and
    /// battlePower sets the list order.
    /// </summary>
    static FriendInfoUnit Friend(long id, string name, int level, int power)
    {
        return new FriendInfoUnit() { id = id, avatarId = 19501, name = name, level = level, battlePower = power };
    }

    /// <summary>
    /// Steps three frames first so the grid has rebuilt after the last reply, then reads the bars
    /// under the panel's first grid.
    /// </summary>
    static FriendBar[] Bars(PANEL_ID id)
    {
        Player.Step(3);
        return Panel(id).basePanel.grid[0].GetComponentsInChildren<FriendBar>();
    }

    // The friend button opens the list tab (272), strongest first; a delete (273) takes the friend off;
    // the requests tab (274) passes one (275); the add tab (276) applies to one (271); a search sends the typed
    // name (277), not the prompt, and a search for nobody shows its tip.
    [Fact]
    public void FriendsAreListedDeletedPassedAddedAndSearched()
    {
        EnterMainScene();
        UICamera.Click(HubButton("friendB"));
        ReadRequest(272);
        GetFriendListResponse friends = new GetFriendListResponse() { friendNum = 2 };
        friends.unit.Add(Friend(20001, "Cid", 30, 9000));
        friends.unit.Add(Friend(20002, "Dee", 25, 12000));
        Reply(2272, friends);
        FriendBar[] bars = Bars(PANEL_ID.FriendPanel_FriendListPanel);
        // The list is sorted by battlePower, highest first: 12000 comes before 9000.
        Assert.Equal(new[] { "Dee", "Cid" }, System.Array.ConvertAll(bars, b => b.nameLabel.text));
        // The second label counts friends against 10, inside a colour tag.
        Assert.Equal("[00ff10]2/10[-]", Panel(PANEL_ID.FriendPanel_FriendListPanel).basePanel.label[1].text);

        // After sorting, bars[1] is the friend with id 20001, so the delete request carries that
        // id.
        UICamera.Click(bars[1].deleteBtn);
        Assert.Equal(20001L, ReadRequest<DelFriendRequest>(273).id);
        Reply(2273, new DelFriendResponse() { friendId = 20001 });
        Assert.Equal(new[] { "Dee" }, System.Array.ConvertAll(Bars(PANEL_ID.FriendPanel_FriendListPanel), b => b.nameLabel.text));
        Assert.Equal("[00ff10]1/10[-]", Panel(PANEL_ID.FriendPanel_FriendListPanel).basePanel.label[1].text);

        Click("MainScene/friendPanel(Clone)/shenqing");
        // Switching to the requests tab hides the friend list panel.
        Assert.False(Panel(PANEL_ID.FriendPanel_FriendListPanel).isVisable);
        ReadRequest(274);
        GetApplyForFriendListResponse applies = new GetApplyForFriendListResponse() { applyNum = 2 };
        applies.unit.Add(Friend(20003, "Eve", 14, 3000));
        applies.unit.Add(Friend(20004, "Fay", 9, 1500));
        Reply(2274, applies);
        Assert.Equal(2, Bars(PANEL_ID.FriendPanel_ApplyFriendPanel).Length);
        // Entry #0 is the first applicant (20003). The HY_ADD reply to the pass removes that
        // applicant from the list.
        Click("MainScene/makefriendPanel(Clone)/grid/clearList(Clone)#0/pass");
        Assert.Equal(20003L, ReadRequest<PassApplyForFriendRequest>(275).id);
        Reply(2275, new PassApplyForFriendResponse() { friendState = FriendResponS.HY_ADD, friendId = 20003 });
        Assert.Equal(new[] { "Fay" }, System.Array.ConvertAll(Bars(PANEL_ID.FriendPanel_ApplyFriendPanel), b => b.nameLabel.text));

        Click("MainScene/friendPanel(Clone)/tianjia");
        ReadRequest(276);
        GetAddFriendListResponse others = new GetAddFriendListResponse() { friendNum = 2 };
        others.unit.Add(Friend(20005, "Gus", 11, 2100));
        others.unit.Add(Friend(20006, "Hal", 13, 2600));
        Reply(2276, others);
        // The add list uses the same order, so 2600 comes before 2100; the apply button on entry
        // #0 sends 20006.
        Assert.Equal("Hal", Bars(PANEL_ID.FriendPanel_AddFriendPanel)[0].nameLabel.text);
        Click("MainScene/haoyoushengqingPanel(Clone)/grid/applicationList(Clone)#0/apply");
        Assert.Equal(20006L, ReadRequest<AddFriendRequest>(271).id);
        Reply(2271, new AddFriendResponse() { friendState = FriendResponS.HY_ADD, friendId = 20006 });
        // The count goes from 1 after the delete, to 2 after the pass, to 3 after this add.
        Assert.Equal("[00ff10]3/10[-]", Panel(PANEL_ID.FriendPanel_AddFriendPanel).basePanel.label[1].text);

        Click("MainScene/haoyoushengqingPanel(Clone)/find");
        Click("MainScene/findPanel(Clone)/confirm");
        // A confirm with only the prompt in the label sends nothing; otherwise the next read of
        // 277 would return the prompt instead of the typed name.
        Assert.Equal("Content #4014", Panel(PANEL_ID.FriendPanel_SearchFriendPanel).basePanel.label[0].text);
        Panel(PANEL_ID.FriendPanel_SearchFriendPanel).basePanel.label[0].text = "Nobody";
        Click("MainScene/findPanel(Clone)/confirm");
        Assert.Equal("Nobody", ReadRequest<SearchFriendRequest>(277).nameOrRoleId);
        // A HY_NO_ROLE reply only shows a tip.
        Reply(2277, new SearchFriendResponse() { friendState = FriendResponS.HY_NO_ROLE });
        Assert.Equal("Notice #4008", LastTip());
        Close();
    }

    // The chat channel links on its first send, to the login channel's address: a listener of its own takes it.
    static System.IO.BinaryReader ChatLink(string sendButton)
    {
        // The chat channel copies the login channel's address when it links. Port 0 lets the OS
        // pick a free port, and that port is set only for the click and then restored.
        // AcceptTcpClient blocks until the game connects; the listener stops after one client, but
        // the accepted stream stays open for reading.
        NetworkManager net = UnitySingleton<NetworkManager>.Instance;
        System.Net.Sockets.TcpListener chat = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        chat.Start();
        int port = net.login_channel_unit.port;
        net.login_channel_unit.port = ((System.Net.IPEndPoint)chat.LocalEndpoint).Port;
        Click("MainScene/liaotianjiemian(Clone)/" + sendButton);
        net.login_channel_unit.port = port;
        System.IO.BinaryReader reader = new System.IO.BinaryReader(chat.AcceptTcpClient().GetStream());
        chat.Stop();
        return reader;
    }

    static void Push(ChatUnit unit)
    {
        // Feeds a serialized push as code 2042 straight to the chat handler, without using the
        // socket.
        UnitySingleton<ChatNetLogicHandler>.Instance.HandleLogic(2042, 0, Bytes(unit));
    }

    // A world message is sent on the chat channel (41) with its bad words masked, the reply 2041 clears the
    // input and the cooldown refuses a second send; pushes (2042) fill the world list, the private unread dot and
    // the own guild only; an empty message and a private message with nobody picked show their tips.
    [Fact]
    public void ChatSendsMaskedTextAndPushesFillTheChannels()
    {
        // union_id 77 is the role's guild; guild pushes are compared against it below.
        EnterMainScene(new CacheUnit() { optType = 1, roler = new CacheRoler() { level = 12, union_id = 77 } });
        UICamera.Click(HubButton("liaotianB"));
        mChatPanel chat = (mChatPanel)Panel(PANEL_ID.ChatPanel);
        Click("MainScene/liaotianjiemian(Clone)/World_send");
        // Sending an empty input only shows a tip.
        Assert.Equal("Text #1081", LastTip());

        chat.basePanel.inputs[0].value = "hello badword1";
        System.IO.BinaryReader link = ChatLink("World_send");
        // The frame header is a 4-byte big-endian length followed by a 4-byte code. head[7] is the
        // low byte of code 41. The length counts the 4 code bytes plus the body, so the body is
        // head[3] - 4 bytes, which holds only while the length is under 256.
        byte[] head = link.ReadBytes(8);
        Assert.Equal(41, head[7]);
        ChatRequest sent = ProtoBuf.Serializer.Deserialize<ChatRequest>(new System.IO.MemoryStream(link.ReadBytes(head[3] - 4)));
        // The masked word is replaced by asterisks, one for each of its eight characters.
        Assert.Equal("hello ********", sent.message);
        UnitySingleton<ChatNetLogicHandler>.Instance.HandleLogic(2041, 0, new byte[0]);
        Assert.Equal("", chat.basePanel.inputs[0].value);
        chat.basePanel.inputs[0].value = "again";
        Click("MainScene/liaotianjiemian(Clone)/World_send");
        // A second send within the cooldown is refused with a tip.
        Assert.Equal("Text #1082", LastTip());

        Push(new ChatUnit() { type = ChatType.CHAT_WORLD, fromRole = new ChatRole() { rid = 20001, name = "Cid" }, tm = 1767230000, message = "Fair winds" });
        ChatBar line = chat.mRoot.transform.Find("shows/world").GetComponent<SubWorldChatShowPanel>().table.GetComponentInChildren<ChatBar>();
        Assert.StartsWith("Name #8050: ", line.txtName.text);
        Assert.EndsWith(" Cid Fair winds", line.txtName.text);
        // A line from another player opens that player's info (270); not yet a friend: the apply button (271).
        Player.Step();
        UICamera.Click(line.SiLiaoBtn);
        Assert.Equal(20001L, ReadRequest<GetRoleInfoRequest>(270).id);
        Reply(2270, new GetRoleInfoResponse() { unit = new FriendInfoUnit() { id = 20001, name = "Cid", level = 30, battlePower = 9000, friendState = 3 } });
        PanelUnit info = Panel(PANEL_ID.FriendPanel_FriendInfoPanel);
        Assert.Equal(new[] { "30", "Cid", "9000" }, new[] { info.basePanel.label[0].text, info.basePanel.label[1].text, info.basePanel.label[2].text });
        Assert.False(info.basePanel.label[4].gameObject.activeSelf);
        Click("MainScene/chatList(Clone)/apply");
        Assert.Equal(20001L, ReadRequest<AddFriendRequest>(271).id);
        Reply(2271, new AddFriendResponse() { friendState = FriendResponS.HY_ADD, friendId = 20001 });
        // The add reply shows a tip with the friend's name and closes the info panel.
        Assert.Equal("Notice #4002: Cid", LastTip());
        Assert.False(info.isVisable);

        Push(new ChatUnit() { type = ChatType.CHAT_PRIVATE, fromRole = new ChatRole() { rid = 20002, name = "Dee" }, message = "Hi Ann" });
        // normal_sprite[0] is the private unread dot.
        Assert.True(chat.basePanel.normal_sprite[0].gameObject.activeSelf);
        Push(new ChatUnit() { type = ChatType.CHAT_GUILD, fromRole = new ChatRole() { rid = 20003 }, union_id = 78, message = "not ours" });
        // A guild push from union 78 leaves the unread guild count at 0.
        Assert.Equal(0, Singleton<ChatModel>.Instance.notReadGuildMsgCount);
        Push(new ChatUnit() { type = ChatType.CHAT_GUILD, fromRole = new ChatRole() { rid = 20004 }, union_id = 77, message = "ours" });
        Assert.True(chat.basePanel.normal_sprite[1].gameObject.activeSelf);
        // allMag counts all four pushes, including the push from the other guild; the union check
        // only affects the guild's unread count and dot.
        Assert.Equal(4, Singleton<ChatModel>.Instance.allMag.Count);

        Click("MainScene/liaotianjiemian(Clone)/tabs/siliaoB");
        chat.basePanel.inputs[2].value = "hi";
        // With privateVo cleared no receiver is picked, so the send gives a tip. Opening the
        // private tab has already hidden its unread dot.
        Singleton<ChatModel>.Instance.privateVo = null;
        Click("MainScene/liaotianjiemian(Clone)/Private_send");
        Assert.Equal("Text #1083", LastTip());
        Assert.False(chat.basePanel.normal_sprite[0].gameObject.activeSelf);
        Close();
    }

    static string Subject(int i)
    {
        // Reads the subject label of grid child i; children are in display order.
        return Panel(PANEL_ID.MainScene_MailPanel).mRoot.transform.Find("scrollView/grid").GetChild(i).GetComponent<MailItem>().subJect.text;
    }
}
