/*
 * Handles the buy button for a store priced in the role's gundamMetal balance. When stock remains
 * and the balance is strictly above the price, a confirmation panel plays the clip and then sends
 * the purchase. Otherwise a clip is chosen by whether stock remains, and the purchase is sent
 * right away.
 */
using Audio;

public class HeJinShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(UnityEngine.GameObject btn)
    {
        CurLevelResPool.Instance.InitMusic();
        UnityEngine.AudioClip clip = null;
        if (storeVo.leftNum > 0 && Singleton<DataPool>.Instance.roleInfo.gundamMetal > storeVo.price)
        {
            Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (data) =>
            {
                // The clip name comes from the text for code 3142 and is loaded only when the
                // player confirms.
                clip = CurLevelResPool.Instance.LoadMusicRes(musicType.ui, GameTools.GetErrCodeText(3142, new string[] { }));
                if (clip != null)
                {
                    AudioManagerV2.Instance.PlaySound(clip);
                }
                BuyGundamMetalStorePacket pack = new BuyGundamMetalStorePacket();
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
            // The packet carries only the store index, the same as in the confirmed path.
            BuyGundamMetalStorePacket packet = new BuyGundamMetalStorePacket();
            packet.data.pos = storeVo.index;
            GameMain.Instance.Send(packet);
        }
    }
}
