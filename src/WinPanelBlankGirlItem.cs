/*
 * Writes a tip into labTips for the slot index passed through InitModel; the text depends on the
 * index and, for slots 3 to 5, on the role's level.
 */
using UnityEngine;

public class WinPanelBlankGirlItem : DragItemPanel {
    private int indexItem;


    public UILabel labTips;
    public override void InitModel(object curargs) {

        object[] args = (object[])curargs;
        indexItem = (int)args[0];
        InitLabel(indexItem);
    }

    void InitLabel(int index) {
        string str=null;
        switch (index) {
            case 0:
            case 1:
            case 2:
                str = GameTools.GetErrCodeText(3136);
                break;
            case 3:
                str = GetErrcodeString(GameTools.GetConstForClientValue(68));
                break;
            case 4:
                str = GetErrcodeString(GameTools.GetConstForClientValue(69));
                break;
            case 5:
                str = GetErrcodeString(GameTools.GetConstForClientValue(70));
                break;
        }
        if (str != null)
            labTips.text = str;
    }
    /// <summary>
    /// A level strictly above the threshold gives text 3136; an equal or lower level gives text
    /// 3137 filled with the threshold, so a threshold of 30 at level 30 still shows 3137. Indexes 0
    /// to 2 always use 3136, and any other index leaves the label unchanged.
    /// </summary>
    string GetErrcodeString(int soulBattleLevel) {
        if (Singleton<DataPool>.Instance.roleInfo.level > soulBattleLevel)
            return GameTools.GetErrCodeText(3136);
        else
            return GameTools.GetErrCodeText(3137, soulBattleLevel.ToString());
    }
}
