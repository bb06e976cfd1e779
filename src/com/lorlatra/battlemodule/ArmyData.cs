/*
 * Builds one army's spawn record and works out its starting grid cell once, in the constructor,
 * from the server position and side.
 */
namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 一支部队(一个机娘和她的士兵)的出场数据：服务器站位、阵营、机娘 id，和由站位算出的网格行列。
    /// index 就是服务器站位，也是 leftHeros/leftSoliders 等字典的键。
    /// </summary>
    public class ArmyData
    {
        public int index;
        public int netPos;
        public int soulId;
        public SideType sideType;
        public int init_rowIndex;
        public int init_columnIndex;

        public ArmyData(int index, SideType sideType, int soulId)
        {
            this.index = index;
            this.netPos = index;
            this.sideType = sideType;
            this.soulId = soulId;
            // With the default 3-row grid, index 5 on the right gives row 2, column 6.
            GlobalFightConfig.MapConfig.ServerPos_To_LocalPos(index, sideType, ref init_rowIndex, ref init_columnIndex);
        }
    }
}
