/// <summary>
/// 母舰属性。前五个依次是母舰属性界面 propGrid 的下标；后面的是战斗里的叫法，同一属性的名字值相同。
/// </summary>
public enum ShipProp
{
    AtkShipPower = 0, AttackValue = 0, SHIP_ATTACK = 0, backup = 0,   // 舰载火力(母舰对轰)
    AtkPower = 1,                                                     // 对机娘攻击
    ECM = 2, ECMValue = 2, ecm = 2,                                   // 电子战
    ResistECM = 3, ECMAntiValue = 3, anti = 3,                        // 抗干扰
    Recover = 4,                                                      // 士气回复
}
