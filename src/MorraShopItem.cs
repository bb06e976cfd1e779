using Audio;
using UnityEngine;

public class MorraShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        // Handles the buy button for a store priced in the role's fist_money balance. When stock
        // remains and the balance is strictly above the price, a confirmation panel plays the clip
        // and then sends the purchase. Otherwise the clip follows stock, and the purchase is sent
        // at once.
        CurLevelResPool.Instance.InitMusic();
        AudioClip clip = null;
        if (storeVo.leftNum > 0 && Singleton<DataPool>.Instance.roleInfo.fist_money > storeVo.price)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (data) =>
            {
                // The clip is loaded inside the callback, so cancelling the panel plays nothing.
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3142, new string[] { }));
                if (clip != null)
                {
                    AudioManagerV2.Instance.PlaySound(clip);
                }
                BuyFistStorePacket pack = new BuyFistStorePacket();
                pack.data.pos = storeVo.index;
                GameMain.Instance.Send(pack);
            });
        }
        else
        {
            if (storeVo.leftNum > 0)
            {
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3144, new string[] { }));
            }
            else clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3143, new string[] { }));
            if (clip != null) AudioManagerV2.Instance.PlaySound(clip);
            // Both fallback cases, no stock or too little fist_money, send the request without
            // confirmation.
            BuyFistStorePacket packet = new BuyFistStorePacket();
            packet.data.pos = storeVo.index;
            GameMain.Instance.Send(packet);
        }
    }
}
