/*
 * Handles a buy click on a tower shop row by playing a sound keyed by an error-code text and
 * sending BuyTowerStorePacket with the row's index. Only when stock remains and jade exceeds the
 * price does it ask for confirmation first; the other two paths send at once.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;


public class TowerShopItem : BaseShopItem
{
    public override void OnBuyBtnClick(GameObject btn)
    {
        CurLevelResPool.Instance.InitMusic();
		AudioClip audioClip = null;
        if (storeVo.leftNum > 0)
        {
		   // The comparison is strict, so jade 100 with price 100 takes the branch without
		   // confirmation.
		   if (Singleton<DataPool>.Instance.roleInfo.jade > storeVo.price)
		   {
				Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("affirmBuy"), (object o) =>
				{
					audioClip = CurLevelResPool.Instance.LoadMusicRes(musicType.UIConfirm, GameTools.GetErrCodeText(3142));
					if (audioClip != null)
					{
						Audio.AudioManagerV2.Instance.PlaySound(audioClip);
					}
					BuyTowerStorePacket packet = new BuyTowerStorePacket();
					packet.data.pos = storeVo.index;
					GameMain.Instance.Send(packet);
				}, null, null, null);
		   }
		   else
		   {
			   audioClip = CurLevelResPool.Instance.LoadMusicRes(musicType.UIConfirm, GameTools.GetErrCodeText(3144));
				if (audioClip != null) Audio.AudioManagerV2.Instance.PlaySound(audioClip);
				BuyTowerStorePacket packet = new BuyTowerStorePacket();
				packet.data.pos = storeVo.index;
				GameMain.Instance.Send(packet);
		   }

        }
        else
        {
			audioClip = CurLevelResPool.Instance.LoadMusicRes(musicType.UIConfirm, GameTools.GetErrCodeText(3143));
			if (audioClip != null) Audio.AudioManagerV2.Instance.PlaySound(audioClip);
			BuyTowerStorePacket packet = new BuyTowerStorePacket();
			packet.data.pos = storeVo.index;
			GameMain.Instance.Send(packet);

        }
    }
}
