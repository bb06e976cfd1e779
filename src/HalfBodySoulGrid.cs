/*
 * Fills a soul card from a SoulModel. InitModel stores it in model, raises initModelSignal with
 * this grid and the model, then InitView draws the portrait, quality frame, BingZhongType sprite,
 * rarity, strength, stars, level and name. heroVo supplies static data, and cacheSoul, when
 * present, supplies quality, strength, stars and level; when it is null those parts fall back to
 * hero data or are left as they were.
 */
using UnityEngine;

public class HalfBodySoulGrid : DragItemPanelV2 
{
	
	public UI2DSprite rolePic;
	public UI2DSprite roleQuality;
	public UILabel level_label;
	public UILabel name_label;

	public UISprite SoulType2;

    /// <summary>
    /// 神魂星级管理器
    /// </summary>
	public starManager hero_star_view_mgr;


	public void InitModel(SoulModel curargs)
	{

		model = curargs;

		// Listeners get the new model before the view is redrawn.
		if(initModelSignal != null)
			initModelSignal (this, model);
		InitView();
	}
	
	
	private void InitView()
	{
		SoulModel heroModel = (SoulModel)this.model;
		ConfigHeroVo vo = heroModel.heroVo;
		GameTools.ShowSoulIcon (rolePic, vo.avatar_id);

        if (heroModel.cacheSoul != null)
            GameTools.ShowQualityIcon(roleQuality, heroModel.cacheSoul.quality);
        // The sprite name is the BingZhongType name followed by "1".
        SoulType2.spriteName = FixTool.GetArrStringToString(new string[] { ((com.lorlatra.battlemodule.BingZhongType)heroModel.heroVo.type).ToString(), 1 + "" });

		UISprite ssr = transform.FindChild<UISprite>("ssr");
		// Optional child; a vo.quality of 5 selects "ssr_5".
		if(ssr)ssr.spriteName ="ssr_"+vo.quality;
		
		UILabel strength = transform.FindChild<UILabel>("strengthText");
		if(strength)
		{
			// A missing cacheSoul shows strength 0 here; the star and level lines below are
			// skipped for it.
			if(heroModel.cacheSoul != null)strength.text = heroModel.cacheSoul.strength.ToString();
			else	  strength.text = "0";
		}
		
		UISprite QualitySprite = transform.FindChild<UISprite>("Quality");
		if(QualitySprite){
			
			UISprite lineSprite = transform.FindChild<UISprite>("line");
			// With cacheSoul, both the frame and the line use the soul's quality; without it only
			// the frame falls back to the hero's quality, and line keeps its old sprite.
			if(heroModel.cacheSoul != null){
				QualitySprite.spriteName = "level"+(heroModel.cacheSoul.quality);
				lineSprite.spriteName = "line"+(heroModel.cacheSoul.quality);
			}else{
				QualitySprite.spriteName = "level"+(vo.quality);
			}
		}

        if (heroModel.cacheSoul != null)
        {
            GameTools.ShowSoulStar(hero_star_view_mgr, heroModel.cacheSoul.soulId, heroModel.cacheSoul.refactor_num);

            level_label.text = GameTools.GetErrCodeText(501, new string[] { heroModel.cacheSoul.level.ToString() });
        }

		// The name gets a "+strength" suffix only when strength is positive, so strength 3 appends
		// "+3".
		if (name_label != null)
			name_label.text = FixTool.GetArrStringToString (new string[]{ heroModel.heroVo.name, heroModel.cacheSoul != null && heroModel.cacheSoul.strength > 0 ? FixTool.GetArrStringToString (new string[]{ "+", heroModel.cacheSoul.strength.ToString () }) : "" });

	}
	
}
