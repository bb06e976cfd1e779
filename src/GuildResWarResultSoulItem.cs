/*
 * Shows one hero's result after a resource war. The hero's appearance comes from the player's own
 * cached hero found by pid, and the gained experience comes from the RewardSoul.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarResultSoulItem : MonoBehaviour {

	public RewardSoul soul;
	
	public UI2DSprite goHeroIcon;
	public UI2DSprite qualityIcon;
	public starManager goHeroStar;
	public UILabel goHeroLevel;
	public UILabel goHeroExp;

	public void InitView(RewardSoul soul){
		CacheSoul _herBaseVo = Singleton<DataPool>.Instance.herosDic.ContainsKey(soul.pid)?Singleton<DataPool>.Instance.herosDic[soul.pid]:null;
		// If the pid is not in herosDic, nothing is updated and the cell keeps whatever it showed
		// before.
		if(_herBaseVo == null)return;
		GameTools.ShowSoulQIcon(goHeroIcon,_herBaseVo.soulId);
		GameTools.ShowQualityIcon(qualityIcon,_herBaseVo.quality);
		goHeroLevel.text = _herBaseVo.level.ToString();
		goHeroExp.text = soul.exp.ToString();
		GameTools.ShowSoulStar(goHeroStar,_herBaseVo.soulId,_herBaseVo.refactor_num);
	}
}
