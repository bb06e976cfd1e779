/*
 * Holds the fixed battle layout numbers and converts between server positions, grid cells and
 * world points. The grid sizes are public static fields, so every conversion follows their current
 * values.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    /// <summary>
    /// 战斗的固定配置：站位网格和母舰技能。
    /// </summary>
    public static class GlobalFightConfig
    {
        /// <summary>
        /// 当前带进战斗的母舰技能 id。
        /// </summary>
        public static List<int> curUseMotherShipSkills = SystemDataContant.curUseMotherShipSkills;

        /// <summary>
        /// 普通战斗的站位网格：左边 GRID_SIDE_COLUMN_NUM 列是自己，中间空 GRID_EMPTY_COLUMN_NUM 列，右边同样多列是敌人。
        /// 服务器位置按列排：pos = 列 * GRID_ROW_NUM + 行，第 0 列在最后面；右边左右镜像。
        /// </summary>
        public static class MapConfig
        {
            public static int GRID_ROW_NUM = 3;
            public static int GRID_SIDE_COLUMN_NUM = 3;
            public static int GRID_EMPTY_COLUMN_NUM = 2;

            public static float GRID_WIDTH = 2f;
            public static float GRID_HEIGHT = 1.5f;

            public static int LocalPos_To_ServerPos(int row, int column)
            {
                // Inverse of ServerPos_To_LocalPos for the left side: row 2, column 1 gives 5.
                return column * GRID_ROW_NUM + row;
            }

            /// <summary>
            /// 右边的列号是整张地图上的列号(从 GRID_SIDE_COLUMN_NUM + GRID_EMPTY_COLUMN_NUM 开始)。
            /// </summary>
            public static void ServerPos_To_LocalPos(int pos, SideType side, ref int row, ref int column)
            {
                // With the defaults, pos 5 gives row 2 and side column 1. On the right that column
                // becomes 3 + 2 + (3 - 1 - 1) = 6, so the rightmost map column 7 holds side column
                // 0.
                row = pos % GRID_ROW_NUM;
                int c = pos / GRID_ROW_NUM;
                if (side == SideType.left)
                    column = c;
                else
                    column = GRID_SIDE_COLUMN_NUM + GRID_EMPTY_COLUMN_NUM + (GRID_SIDE_COLUMN_NUM - 1 - c);
            }

            /// <summary>
            /// 格子的世界坐标：地图中线在 x = 0，第 0 行在最下面。
            /// </summary>
            public static Vector3 GetNodePosition_FromGird(int gridRow, int gridColumn)
            {
                float allColumn = GRID_SIDE_COLUMN_NUM * 2 + GRID_EMPTY_COLUMN_NUM;
                // With 8 columns the center is 3.5: column 6, row 2 lands at (5, 3), and columns 0
                // and 7 sit at x = -7 and 7.
                return new Vector3((gridColumn - (allColumn - 1) / 2f) * GRID_WIDTH, gridRow * GRID_HEIGHT, 0);
            }
        }

        /// <summary>
        /// 联盟资源战的横向战场：x 从 START_ROW 到 WAR_MAX_RANG，每行高 GRID_HEIGHT。
        /// </summary>
        public static class GuildResWarMapConfig
        {
            /// <summary>
            /// These values are separate from MapConfig's, so changing one grid does not change the
            /// other.
            /// </summary>
            public static int GRID_ROW_NUM = 3;
            public static int GRID_SIDE_COLUMN_NUM = 3;
            public static int GRID_EMPTY_COLUMN_NUM = 2;
            public static int GRID_HEIGHT = 2;
            public static int col_offset = -2;
            public static float START_ROW = 0f;
            public static float WAR_MAX_RANG = 30f;
        }
    }
}
