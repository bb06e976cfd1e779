/*
 * Fills one row of the win-streak reward list from a CfgWarWinVo: the reward's type name, its
 * amount and the win count needed for it.
 */
using UnityEngine;

public class MilitaryArrWinItemPanle : MonoBehaviour

{
    public UILabel labContinuous;

    public UILabel labMoney;

    public UILabel labGoodsTypeName;

    /// <summary>
    /// 显示面板数据
    /// </summary>
    public void SetViewPanelData(CfgWarWinVo vo)
    {

        // Only one reward kind is shown, checked in the order gold, diamond, item; a row with gold
        // 500 and diamond 20 shows only the gold. If all three are 0, the name and amount labels
        // keep their old text.
        if (vo.gold != 0)
        {

            labGoodsTypeName.text = GameTools.GetErrCodeText(1019);
            labMoney.text = vo.gold.ToString();
        }

        else if (vo.diamond != 0)
        {
            labGoodsTypeName.text = GameTools.GetErrCodeText(1018);
            labMoney.text = vo.diamond.ToString();
        }
        else if (vo.item != 0)
        {
            labGoodsTypeName.text = GameTools.GetItemName(vo.item);
            labMoney.text = vo.num.ToString();
        }

        labContinuous.text = vo.win_count.ToString();
    }

}
