/*
 * Shows a daily recharge gift activity with up to two packs side by side and handles buying them.
 * Start asks the server for the activity data. OnResponseActPaymentDailyRechargeGift stores the
 * pack entries and purchase records, sorts the entries by id, and fills the left side from the
 * first entry and the right side from the second. BtnCanTouch then hides the buy button of each
 * bought pack and, at most once per calendar day for each role and pack according to a PlayerPrefs
 * stamp, pops up that pack's full reward. OnClickBtnBuy tells the two buttons apart through
 * UIButton.current, starts a direct or SDK purchase, and requests the activity data again.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class ActPaymentDailyRechargeGiftPanel : MonoBehaviour
{
    /// <summary>
    /// Holds the activity's date range, written by SetStartTime.
    /// </summary>
    public UILabel labStartTime;

    public UILabel desc;

    public UILabel labCostRmbLeft;

    public UILabel labCostRmbRight;

    public UILabel labDiamondLeft;

    public UILabel labDiamondRight;

    public UIGrid gridLeft;

    public UIGrid gridRight;

    public BoxItemGrid itemPanel;

    public UIButton btnBuyLeft;

    public UIButton btnBuyRight;

    public UILabel labBuyFinishLeft;

    public UILabel labBuyFinishRight;

    /// <summary>
    /// Pack entries from the latest response, sorted by ascending id; index 0 feeds the left side
    /// and index 1 the right, and OnClickBtnBuy relies on the same order.
    /// </summary>
    private List<DailyRechargeItem> listDailyRechargeItem;

    /// <summary>
    /// Purchase records from the latest response, matched to entries by entry_id in BtnCanTouch.
    /// </summary>
    private List<RoleBuy> listRoleBuy;

    private void Awake()
    {
        // Both buttons share one handler, which tells them apart by the clicked object's name, so
        // these object names must match the cases in OnClickBtnBuy.
        GameTools.RegisterBtn(base.transform, "Container/2D Sprite/Left/2D Sprite/btnBuyLeft", new Action(this.OnClickBtnBuy));
        GameTools.RegisterBtn(base.transform, "Container/2D Sprite/Right/2D Sprite/btnBuyRight", new Action(this.OnClickBtnBuy));
    }

    public void Start()
    {
        Core.GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();
    }

    /// <summary>
    /// Formats both timestamps as year.month.day, with months and days not zero-padded, joins them
    /// with a dash and wraps the result in an NGUI colour tag.
    /// </summary>
    public void SetStartTime(int startTime, int endAt)
    {
        MyDateTime myDateTime = new MyDateTime(startTime);
        MyDateTime myDateTime2 = new MyDateTime(endAt);
        string text = string.Concat(new object[]
        {
            "[00ff2a]",
            myDateTime.time.Year,
            ".",
            myDateTime.time.Month,
            ".",
            myDateTime.time.Day,
            "-",
            myDateTime2.time.Year,
            ".",
            myDateTime2.time.Month,
            ".",
            myDateTime2.time.Day,
            "[-]"
        });
        this.labStartTime.text = text;
    }

    public void OnResponseActPaymentDailyRechargeGift(GetDailyRechargeGiftResponse res)
    {
        this.SetStartTime(res.start, res.end);
        this.listDailyRechargeItem = res.entrys;
        this.listRoleBuy = res.role_buy;
        // Sorting in place also reorders res.entrys, because the field holds a reference to the
        // same list.
        this.listDailyRechargeItem.Sort(new Comparison<DailyRechargeItem>(this.SortItemId));
        // An empty list skips the drawing; a list with only one entry draws only the left pack.
        if (res.entrys.Count <= 0)
        {
            return;
        }
        this.AddItem(this.listDailyRechargeItem[0], this.gridLeft, this.labCostRmbLeft, this.labDiamondLeft);
        if (this.listDailyRechargeItem.Count > 1)
            this.AddItem(this.listDailyRechargeItem[1], this.gridRight, this.labCostRmbRight, this.labDiamondRight);
        // BtnCanTouch reads listRoleBuy, so that field must be stored before these calls.
        this.BtnCanTouch(this.listDailyRechargeItem[0], this.btnBuyLeft, this.labBuyFinishLeft);
        if (this.listDailyRechargeItem.Count > 1)
            this.BtnCanTouch(this.listDailyRechargeItem[1], this.btnBuyRight, this.labBuyFinishRight);
    }

    /// <summary>
    /// Orders entries by ascending id; equal ids compare as 0.
    /// </summary>
    private int SortItemId(DailyRechargeItem smL, DailyRechargeItem smR)
    {
        if (smL.id > smR.id)
        {
            return 1;
        }
        if (smL.id == smR.id)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// The diamond label uses display_diamond, while the drawn reward uses diamond; diamonds, gold
    /// and items are appended to the same grid in that order, and each call passes false so it
    /// draws into the grid rather than opening a popup.
    /// </summary>
    private void AddItem(DailyRechargeItem item, UIGrid grid, UILabel labCostRmb, UILabel labDiamond)
    {
        labCostRmb.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3002, new string[0]), new string[]
        {
            item.rmb_cost.ToString()
        });
        labDiamond.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(3001, new string[0]), new string[]
        {
            item.display_diamond.ToString()
        });
        this.ShowDiamondView(item.diamond, grid, false);
        this.ShowGoldView(item.gold, grid, false);
        this.ShowRewardView(item, grid , false);
    }

    /// <summary>
    /// A zero amount draws nothing; a non-zero amount is drawn only when flag is false.
    /// </summary>
    private void ShowGoldView(int gold, UIGrid grid = null, bool flag = false)
    {
        if (gold == 0)
        {
            return;
        }
        CommonReward commonReward = new CommonReward
        {
            gold = gold
        };
        if (!flag)
            GameTools.ShowCommonReward(grid, commonReward);
    }

    /// <summary>
    /// Same rule as ShowGoldView, but the default flag here is true, so a caller has to pass false
    /// to draw.
    /// </summary>
    private void ShowDiamondView(int diamond, UIGrid grid = null, bool flag = true)
    {
        if (diamond == 0)
        {
            return;
        }
        CommonReward commonReward = new CommonReward
        {
            diamond = diamond
        };
        if (!flag)
            GameTools.ShowCommonReward(grid, commonReward);
    }

    /// <summary>
    /// Adds up to four items as drop type 0 and two equipment entries as drop type 3, skipping zero
    /// ids and clamping negative counts to 0. With flag true, gold and diamonds are added and the
    /// whole reward opens as a popup; with flag false, only these drops go into the grid, because
    /// AddItem draws gold and diamonds separately.
    /// </summary>
    private void ShowRewardView(DailyRechargeItem item, UIGrid grid = null, bool flag = true)
    {
        CommonReward commonReward = new CommonReward();
        if (item.item_1 != 0)
        {
            commonReward.item.Add(new ItemDrop
            {
                type = 0,
                itemId = item.item_1,
                num = ((item.item_num_1 >= 0) ? item.item_num_1 : 0)
            });
        }
        if (item.item_2 != 0)
        {
            commonReward.item.Add(new ItemDrop
            {
                type = 0,
                itemId = item.item_2,
                num = ((item.item_num_2 >= 0) ? item.item_num_2 : 0)
            });
        }
        if (item.item_3 != 0)
        {
            commonReward.item.Add(new ItemDrop
            {
                type = 0,
                itemId = item.item_3,
                num = ((item.item_num_3 >= 0) ? item.item_num_3 : 0)
            });
        }
        if (item.item_4 != 0)
        {
            commonReward.item.Add(new ItemDrop
            {
                type = 0,
                itemId = item.item_4,
                num = ((item.item_num_4 >= 0) ? item.item_num_4 : 0)
            });
        }
        if (item.equip_1 != 0)
        {
            commonReward.item.Add(new ItemDrop
            {
                type = 3,
                itemId = item.equip_1,
                num = ((item.equip_num_1 >= 0) ? item.equip_num_1 : 0)
            });
        }
        if (item.equip_2 != 0)
        {
            commonReward.item.Add(new ItemDrop
            {
                type = 3,
                itemId = item.equip_2,
                num = ((item.equip_num_2 >= 0) ? item.equip_num_2 : 0)
            });
        }
        if(flag == true)
        {
            if (item.gold != 0)
            {
                commonReward.gold = item.gold;
            }
            if (item.diamond != 0)
            {
                commonReward.diamond = item.diamond;
            }
            Singleton<SceneMgr>.Instance.CreateCommandPanel(commonReward, null);
        }
        else
            GameTools.ShowCommonReward(grid, commonReward);
    }

    /// <summary>
    /// Only the first record matching this pack is checked; a pack with no record, or with buy
    /// other than 1, keeps its button as it is.
    /// </summary>
    private void BtnCanTouch(DailyRechargeItem item, UIButton btnBuy, UILabel labBuyFinish)
    {
        for (int i = 0; i < this.listRoleBuy.Count; i++)
        {
            if (this.listRoleBuy[i].entry_id == item.id)
            {
                if (this.listRoleBuy[i].buy == 1)
                {
                    btnBuy.gameObject.SetActive(false);
                    labBuyFinish.gameObject.SetActive(true);
                    // The popup and the stamp go together, keyed by role id and pack id, so
                    // another response on the same day does not show the popup again.
                    if (this.isGetRewardOnce(item) == true)
                    {
                        ShowRewardView(item, null, true);
                        DateTime now = DateTime.Now;
                        PlayerPrefs.SetString("POP_ACTPAYMENT_DAILY_RECHARGE_GIFT_MARK" + Singleton<DataPool>.Instance.acountInfo.rolerId + item.id, now.ToString());
                    }
                }
                break;
            }
        }
    }

    /// <summary>
    /// Returns true when the stamp is missing or comes from a different calendar day than now; a
    /// stamp written earlier today gives false. The stamp is written with DateTime.ToString and
    /// read back with DateTime.Parse, both using the current culture.
    /// </summary>
    private bool isGetRewardOnce(DailyRechargeItem item)
    {
        string value = PlayerPrefs.GetString("POP_ACTPAYMENT_DAILY_RECHARGE_GIFT_MARK" + Singleton<DataPool>.Instance.acountInfo.rolerId + item.id);
        if (value == "")
        {
            return true;
        }
        DateTime now = DateTime.Now;
        DateTime t = DateTime.Parse(value);
        if (now.Year == t.Year && now.Month == t.Month && now.Day == t.Day)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Price and store product ids are read only on Android and iPhone players; on other platforms
    /// they stay 0 and empty, while the pack id is always taken. The right button needs a second
    /// entry in listDailyRechargeItem, and an unmatched name leaves id at 0.
    /// </summary>
    public void OnClickBtnBuy()
    {
        float price = 0f;
        string google_id = "";
        string adjustTrackToken = "";
        string ios_id = "";
        string samsung_id = "";
        int id = 0;
        switch (UIButton.current.name)
        {
            case "btnBuyLeft":
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    price = this.listDailyRechargeItem[0].rmb_cost;
                    google_id = this.listDailyRechargeItem[0].google_id;
                    adjustTrackToken = this.listDailyRechargeItem[0].adjustTrackToken;
                    ios_id = this.listDailyRechargeItem[0].ios_id;
                    samsung_id = this.listDailyRechargeItem[0].samsung_id;
                }

                id = this.listDailyRechargeItem[0].id;
            break;
            case "btnBuyRight":
                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    price = this.listDailyRechargeItem[1].rmb_cost;
                    google_id = this.listDailyRechargeItem[1].google_id;
                    adjustTrackToken = this.listDailyRechargeItem[1].adjustTrackToken;
                    ios_id = this.listDailyRechargeItem[1].ios_id;
                    samsung_id = this.listDailyRechargeItem[1].samsung_id;
                }

                id = this.listDailyRechargeItem[1].id;
                break;
        }
        // When platform_type is 0, a recharge packet with fixed order and activity values goes
        // straight to the game server; any other value goes through SDKManager.Pay with the
        // collected ids.
        if ((int)SDKManager.platform_type == 0)
        {
            BuyRechargePacket buyRechargePacket = new BuyRechargePacket();
            buyRechargePacket.data.id = id;
            buyRechargePacket.data.orderId = "1";
            buyRechargePacket.data.payment_act_id = 50;
            GameMain.Instance.Send<BuyRechargePacket>(buyRechargePacket);
        }
        else
        {
            SDKManager.Pay(new PayInfo
            {
                type = PAY_TYPE.PAYMENTACT,
                amount = price,
                roleId = Singleton<DataPool>.Instance.acountInfo.rolerId,
                roleName = Singleton<DataPool>.Instance.roleInfo.nickname,
                grade = Singleton<DataPool>.Instance.roleInfo.level,
                rechargeId = id,
                productName = GameTools.GetErrCodeText(2190),
                productDesc = GameTools.GetErrCodeText(2191),
                googleId = google_id,
                adjustTrackToken = adjustTrackToken,
                ios_id = ios_id,
                samsung_id = samsung_id,
                diamond = 1,
            });
        }
        // Activity data is requested again right after the purchase starts, so the panel redraws
        // from the next reply.
        Core.GGameMsgProcess.GetInstance().SendGetActPaymentDailyRechargeGift();
    }
}
