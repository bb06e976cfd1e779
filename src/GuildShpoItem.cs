/*
 * Draws a guild-store entry and handles its purchase against the role's union_money balance.
 * ShowView shows a lock badge until the guild level reaches the unlock level. OnBuyBtnClick
 * confirms before sending when stock remains and the balance is above the price. In every other
 * case it plays a sound chosen by stock and sends the purchase at once.
 */
using Audio;
using UnityEngine;

public class GuildShpoItem : BaseShopItem
{
    public override void ShowView()
    {
        base.ShowView();
        // The unlock test reads guildLevel from storeVo itself, not from the role info.
        if (storeVo.guildLevel >= storeVo.unLockLevel)
        {
            transform.Find("SpriteVip").gameObject.SetActive(false);
            return;
        }
        transform.Find("SpriteVip").gameObject.SetActive(true);
        // The badge label is filled from text 2207 with the unlock level.
        transform.Find("SpriteVip/Label").GetComponent<UILabel>().text = GameTools.GetErrCodeText(2207, new string[] { storeVo.unLockLevel.ToString() });
    }

    public override void OnBuyBtnClick(GameObject btn)
    {
        CurLevelResPool.Instance.InitMusic();
        AudioClip clip = null;
        // The balance must be strictly greater than the price, so equal amounts fall to the else
        // branch.
        if (storeVo.leftNum > 0 && Singleton<DataPool>.Instance.roleInfo.union_money > storeVo.price)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (data) =>
            {
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3142, new string[] { }));
                // In this store the sound plays before the packet is sent.
                if (clip != null)
                {
                    AudioManagerV2.Instance.PlaySound(clip);
                }
                BuyGuildStorePacket pack = new BuyGuildStorePacket();
                pack.data.pos = storeVo.index;
                GameMain.Instance.Send(pack);
            });
        }
        else
        {
            // This branch also sends the purchase request, without asking for confirmation.
            if (storeVo.leftNum > 0)
            {
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3144, new string[] { }));
            }
            else clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3143, new string[] { }));
            if (clip != null) AudioManagerV2.Instance.PlaySound(clip);
            BuyGuildStorePacket packet = new BuyGuildStorePacket();
            packet.data.pos = storeVo.index;
            GameMain.Instance.Send(packet);
        }
    }
}
