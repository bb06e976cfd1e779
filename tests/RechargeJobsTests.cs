using com.torlebex.xxjn.proto;
using UnityEngine;
using Xunit;
using static TestGame;

// Recharge, VIP, activities.
public class RechargeJobsTests
{
    const string Vip = "MainScene/VIPPanel(Clone)/";

    // The recharge button opens the mall on the VIP panel's store, one row per cfg_recharge_store package, and
    // asks which packages are still first purchases (151); a listed one shows its first-purchase text. A package's
    // click goes to the SDK stand-in, which never pays: no purchase request reaches the server. Were the server to
    // report a charge (2150), a package of days shows its days and counts as the first recharge. The VIP tab shows the progress to VIP 4.
    [Fact]
    public void StoreListsPackagesAndTheUnpaidPurchaseSendsNothing()
    {
        EnterMainScene();
        UICamera.Click(HubButton("chongzhiB"));
        ReadRequest(151);
        Player.Step(3);  // the reply comes a few frames later, after the first rows are spawned
        GetVIPFirstResponse first = new GetVIPFirstResponse();
        first.vipfirst.Add(new VIPFirstUnit() { id = 1, is_First = 1 });
        first.vipfirst.Add(new VIPFirstUnit() { id = 2, is_First = 0 });
        Reply(2151, first);
        Player.Step(3);
        VipItem[] rows = Program.Find(Vip + "chargePanel/chongZhiItem").GetComponentsInChildren<VipItem>();
        Assert.Equal(StaticDataPool.configRechargeStorePool.GetCfgRechargeStoreList().Count, rows.Length);
        Assert.Equal("1.99NG", rows[0].cost.text);
        Assert.Equal(rows[0].storeVo.desc, rows[0].desc.text);
        Assert.Equal(rows[1].storeVo.desc_common, rows[1].desc.text);

        UICamera.Click(rows[0].gameObject);
        Click(Vip + "vipBtn");
        Assert.Null(Program.Find(Vip + "chargePanel"));
        Click(Vip + "chargeBtn");
        byte[] body;
        Assert.Equal(151, NextRequest(out body));

        Reply(2150, new BuyRechargeResponse());
        Assert.Equal("Notice #8054: " + rows[0].storeVo.days, LastTip());
        Assert.Equal(1, Singleton<DataPool>.Instance.acountInfo.is_first_recharge);

        Click(Vip + "vipBtn");
        VIPPanel panel = (VIPPanel)Panel(PANEL_ID.MainScene_VIPPanel);
        Assert.Equal("Pre vip #8161: 4", panel.vipLabel.text);
        Assert.Equal("500/1400", panel.progressLabel.text);
        Close();
    }
    // The VIP tab pages through the privilege pages, one per cfg_vip_rightDes_c row, centred on the role's
    // VIP 3 with its gift's prices; the gift of a level above the role's is shut (its click sends nothing), the own
    // level's gift is bought with diamonds (121) and, once the reply (2121) comes, is marked bought and shut.
    [Fact]
    public void VipPagesShowPrivilegesAndTheOwnLevelsGiftIsBoughtOnce()
    {
        EnterMainScene(new CacheUnit() { optType = 1, roler = new CacheRoler() { level = 12, vipLv = 3, diamond = 300 } });
        UICamera.Click(HubButton("vipbtn"));
        ReadRequest(151);
        Player.Step(3);
        Click(Vip + "vipBtn");
        Player.Step(5);
        VipSubPanel sub = Program.Find(Vip + "panel/vipSub").GetComponent<VipSubPanel>();
        Assert.Equal(5, sub.shipGrids.Count);
        Assert.Equal(3, sub.curVipId);
        Assert.Equal(new[] { "400", "200" }, new[] { sub.vip_gift_old_price.text, sub.vip_gift_price.text });

        Click(Vip + "panel/vipSub/youjiantou");
        Assert.Equal(4, sub.curVipId);
        Assert.False(sub.button_state.GetComponent<UIButton>().isEnabled);
        Click(Vip + "panel/vipSub/goumaiB");
        Click(Vip + "panel/vipSub/zuojiantou");
        Assert.Equal(3, sub.curVipId);
        Assert.True(sub.button_state.GetComponent<UIButton>().isEnabled);
        Click(Vip + "panel/vipSub/goumaiB");
        byte[] body;
        Assert.Equal(121, NextRequest(out body));
        Assert.Equal(3, ProtoBuf.Serializer.Deserialize<BuyVipGiftRequest>(new System.IO.MemoryStream(body)).vipLv);
        Reply(2121, new BuyVipGiftResponse());
        Assert.Contains("3", Singleton<DataPool>.Instance.acountInfo.vipGiftBought.Split(','));
        Assert.False(sub.button_state.GetComponent<UIButton>().isEnabled);
        Close();
    }
}
