/*
 * Handles the buy button for an arena-store entry. When stock remains and the arena score is above
 * the price, it asks for confirmation and only then sends the purchase. Otherwise it plays a sound
 * chosen by stock and sends the purchase straight away.
 */
using Audio;
using UnityEngine;

public class AreanShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        CurLevelResPool.Instance.InitMusic();
        AudioClip clip = null;
        // The score must be strictly greater than the price. For example, a score of 100 against a
        // price of 100 takes one of the fallback branches.
        if (storeVo.leftNum > 0 && Singleton<DataPool>.Instance.roleInfo.arenaScore > storeVo.price)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (data) =>
            {
                // The clip is loaded only once the player confirms, so a cancelled panel plays
                // nothing and sends nothing.
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3142, new string[] { }));
                BuyArenaStorePacket pack = new BuyArenaStorePacket();
                pack.data.pos = storeVo.index;
                GameMain.Instance.Send(pack);
                if (clip != null)
                {
                    AudioManagerV2.Instance.PlaySound(clip);
                }
            });
            return;
        }
        else if (storeVo.leftNum > 0)
        {
            clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3144, new string[] { }));
        }
        else
        {
            clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3143, new string[] { }));
        }
        // Both fallback branches reach here, so the purchase request goes out without a
        // confirmation panel.
        BuyArenaStorePacket packet = new BuyArenaStorePacket();
        packet.data.pos = storeVo.index;
        GameMain.Instance.Send(packet);
        if (clip != null) AudioManagerV2.Instance.PlaySound(clip);
    }
}
