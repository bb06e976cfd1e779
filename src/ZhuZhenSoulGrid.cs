/*
 * A draggable hero cell that takes a SimpleSoulUnit from the first slot of an object array. It
 * fills power, level, strengthening badge, portrait, stars and quality frame from that unit.
 */
using com.torlebex.xxjn.proto;
using UnityEngine;

public class ZhuZhenSoulGrid : DragItemPanel
{
    public SimpleSoulUnit unit;
    public starManager starMgr;
    public UILabel battlePowerLabel;
    public UILabel levelLabel;
    public UI2DSprite avator;
    public UI2DSprite quality;
    public UILabel labStrengtheningLcv;//机神强化等级

    public override void InitModel(object curargs)
    {
        object[] param = curargs as object[];
        unit = (SimpleSoulUnit)param[0];
        InitView();
    }

    public void InitView()
    {
        battlePowerLabel.text = "" + unit.battlePower;
        levelLabel.text = unit.level.ToString();
        // A strength of zero or less clears the label rather than hiding it. A strength of 3
        // passes "+" and "3" to FixTool.
        labStrengtheningLcv.text=unit.strength>0?FixTool.GetArrStringToString("+",unit.strength.ToString()):"";
        GameTools.ShowSoulQIcon(avator, unit.soulId);
        GameTools.ShowSoulStar(starMgr, unit.soulId, unit.refactor_num);
        GameTools.ShowQualityIcon(quality, unit.quality);
    }
}
