/*
 * One hero cell built from a DefenceSoul. It shows the hero's icon, quality, level, power, star
 * rating and, when the optional label is present, its strengthening level. The resource war rows
 * spawn these cells, and GuildResDefMyHero reuses the icon fields directly.
 */
using UnityEngine;
using com.torlebex.xxjn.proto;

public class GuildResWarHeroGrid : DragItemPanel {
	public DefenceSoul defSoul;
	
	public UI2DSprite goHeroIcon;
	public UI2DSprite qualityIcon;
	public starManager goHeroStar;
	public UILabel goHeroLevel;
	public UILabel goHeroPower;
    public UILabel labStrengtheningLv;//强化等级

	// Use this for initialization
	void Start () {
		
	}
	
	public override void InitModel (object curargs)
	{
		defSoul = (DefenceSoul)curargs;
		InitView();
	}
	
	public void InitView(){
		GameTools.ShowSoulQIcon(goHeroIcon,defSoul.sid);
		GameTools.ShowQualityIcon(qualityIcon,defSoul.quality);
		goHeroLevel.text = defSoul.level.ToString();
		goHeroPower.text = defSoul.battle_power.ToString();
        // The strengthening label is optional on the prefab. Strength 3 shows "+3", and strength 0
        // or less shows nothing.
        if (labStrengtheningLv != null)
        {
            labStrengtheningLv.text = defSoul.strength > 0 ? FixTool.GetArrStringToString(new string[] { "+", defSoul.strength.ToString() }) : ""; //强化等级
        }        
		GameTools.ShowSoulStar(goHeroStar,defSoul.sid,defSoul.refactor_num);
	}
}
