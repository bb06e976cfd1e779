/*
 * Renders one row of the collect-all mail list: the mail's title, its send date, and a reward slot
 * for each attachment. MailGetAllAttachItemInfo is the wrapper the list passes in; InitModel
 * unwraps the Mail and fills the title, date and rewards in that order. The rewards are merged
 * into one CommonReward, turned into a list, and shown in the fixed items slots.
 */
using UnityEngine;
using System.Collections;
using System;
using com.torlebex.xxjn.proto;

public class MailGetAllAttachItemInfo
{
    public Mail mail;
}

public class MailGetAllAttachItem : DragItemPanel
{
    public UILabel date;

    public UILabel mailTitle;

    public UIGrid grid;

    public GameObject[] items;

    private Mail mail;

    public override void InitModel(object curargs)
    {
        this.mail = ((MailGetAllAttachItemInfo)curargs).mail;

        initView();
    }

    private void initView()
    {
        initMailTitle();

        initTime();

        addReward();
    }

    private void initTime()
    {
        DateTime time = GameTools.GetDateTimeFromNeedServerTime(mail.tm);
        // Year, month and day are joined with dashes and no zero padding, so month 3 and day 5
        // show as -3-5 after the year.
        date.text = FixTool.GetArrStringToString(new string[]{time.Year.ToString(),"-",
                                                                    time.Month.ToString(),"-",
                                                                    time.Day.ToString()});

    }

    private void initMailTitle()
    {
        // Type 0 shows the subject as raw text; any other type treats it as a language table
        // reference.
        if (mail.type == 0)
            mailTitle.text = mail.subject;
        else
            mailTitle.text = readMailTitle(mail.subject);
    }

    private string readMailTitle(string str)
    {
        if (str == null || str.Equals(""))
        {
            Debug.LogError("-- silent -- 数据不合法 -- ~~ ");
            return "";
        }

        // Like MailItem, the subject is split on '_' and the language table id is the first part.
        string[] parts = str.Split('_');
        // If the first part is not an integer, int.Parse throws instead of returning an empty
        // title.
        var vo = StaticDataPool.staticLanguagePool.GetStaticDataVo(int.Parse(parts[0]));
        if (vo == null)
        {
            Debug.LogError("-- silent -- vo == null   表 数据不合法 -- ~~ ");
            return "";
        }

        // Literal backslash-n sequences stored in the table become real line breaks.
        return vo.content.Replace("\\n", "\n"); ;
    }

    private void addReward()
    {
        CommonReward reward = new CommonReward();

        // Gold and diamond are copied only when nonzero. Item and equipment entries with id 0 are
        // skipped, and negative counts are clamped to 0.
        if (mail.gold != 0)
            reward.gold = mail.gold;

        if (mail.diamond != 0)
            reward.diamond = mail.diamond;

        for (int i = 0; i < mail.items.Count; i++)
        {
            if (mail.items[i].id != 0)
                reward.item.Add(new ItemDrop()
                {
                    type = (int)ItemType.ITEM_DROP_TYPE_PROP,
                    itemId = mail.items[i].id,
                    num = (mail.items[i].num < 0) ? 0 : mail.items[i].num,
                });
        }

        for (int i = 0; i < mail.ship_equips.Count; i++)
        {
            if (mail.ship_equips[i].id != 0)
                reward.item.Add(new ItemDrop()
                {
                    type = (int)ItemType.ITEM_DROP_TYPE_EQUIPMENT,
                    itemId = mail.ship_equips[i].id,
                    num = (mail.ship_equips[i].num < 0) ? 0 : mail.ship_equips[i].num,
                });
        }
        //公会结晶是不在背包物品里的,单独发的,原来属于金币的增加变量,现赋值给道具
        if (mail.guild_crystal != 0)
        {
            // Guild crystal is added as a prop whose id comes from client constant 64; its count
            // is not clamped.
            reward.item.Add(new ItemDrop()
            {
                type = (int)ItemType.ITEM_DROP_TYPE_PROP, //公会结晶就是道具
                itemId = GameTools.GetConstForClientValue(64), //单独写死
                num = mail.guild_crystal,
            });
        }

        // Every slot is hidden first, so a row reused for a mail with fewer rewards shows no old
        // entries. Each parsed entry then takes the slot at the same index, so the number of
        // entries must not exceed items.Length.
        for (int i = 0; i < items.Length; i++)
        {
            items[i].SetActive(false);
        }

        ArrayList arr = GameTools.ParseArrayList(reward);
        for (int i = 0; i < arr.Count; i++)
        {
            GameObject dragItem = items[i];
            dragItem.gameObject.SetActive(true);

            dragItem.GetComponent<DragItemPanel>().InitModel(arr[i]);
            dragItem.GetComponent<DragItemPanel>().TriggeriInitModelSignal();
        }
    }
}
