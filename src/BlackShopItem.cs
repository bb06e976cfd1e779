/*
 * Draws a black-market store entry and handles its purchase. ShowView adds the currency icon, a
 * half-price marker and a VIP lock badge. OnBuyBtnClick works out the effective price and compares
 * it with the matching currency balance. On a shortfall it opens a top-up panel for that currency;
 * otherwise it asks for confirmation before sending the purchase.
 */
using Audio;
using UnityEngine;

public class BlackShopItem : BaseShopItem
{
    public UI2DSprite moneyIcon;
    public override void ShowView()
    {
        base.ShowView();
        GameTools.ShowMoneyIcon(moneyIcon, storeVo.moneyType);
        transform.Find("Sprite").gameObject.SetActive(storeVo.isHalfPrice);
        // The lock badge hides once the VIP level reaches the unlock level. Otherwise it stays
        // visible, and its label is filled with the unlock level.
        if (Singleton<DataPool>.Instance.roleInfo.vipLv >= storeVo.unLockLevel)
        {
            transform.Find("SpriteVip").gameObject.SetActive(false);
            return;
        }
        transform.Find("SpriteVip").gameObject.SetActive(true);
        transform.Find("SpriteVip/Label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(8133, new string[] { storeVo.unLockLevel.ToString() });
    }

    public override void OnBuyBtnClick(GameObject btn)
    {
        CurLevelResPool.Instance.InitMusic();
        AudioClip clip = null;
        // Half price uses integer division, so a price of 15 becomes 7.
        int price = storeVo.isHalfPrice ? storeVo.price / 2 : storeVo.price;
        // Any money type other than gold is checked against the diamond balance.
        int money = storeVo.moneyType == MoneyType.gold ? Singleton<DataPool>.Instance.roleInfo.gold : Singleton<DataPool>.Instance.roleInfo.diamond;
        // A balance equal to the price counts as affordable here. On a shortfall no purchase
        // packet is sent.
        if (money < price)
        {
            if (storeVo.leftNum > 0)
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3144, new string[] { }));
            else
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3143, new string[] { }));
            // The top-up panel offered matches the currency the item is priced in.
            if (storeVo.moneyType == MoneyType.gold)
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041, new string[] { }), GameTools.BuyGold);
            }
            else
            {
                Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039, new string[] { }), GameTools.buyDiamond);
            }
            if (clip != null) AudioManagerV2.Instance.PlaySound(clip);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (data) =>
            {
                // Stock is read again when the confirmation fires, so the text for 3142 or 3143 is
                // chosen at that moment.
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(storeVo.leftNum > 0 ? 3142 : 3143, new string[] { }));
                BuyBlackStorePacket pack = new BuyBlackStorePacket();
                pack.data.pos = storeVo.index;
                GameMain.Instance.Send(pack);
                if (clip != null)
                {
                    AudioManagerV2.Instance.PlaySound(clip);
                }
            });
        }
    }
}
