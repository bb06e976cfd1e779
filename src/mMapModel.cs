/*
 * Finds the fight-map grid node nearest a point by testing every cell of the
 * GlobalFightConfig.MapConfig grid. One lazily created instance is reached through Current.
 */
using UnityEngine;
using com.lorlatra.battlemodule;

/// <summary>
/// 战斗地图上的一个格子点。
/// </summary>
public class mNode
{
    public int row;
    public int column;
    public Vector3 position;
}

/// <summary>
/// 战斗地图(GlobalFightConfig.MapConfig 的网格，两边加中间空列)：GetNode 找离某个世界坐标最近的格子点。
/// </summary>
public class mMapModel
{
    private static mMapModel _current;
    public static mMapModel Current
    {
        get
        {
            if (_current == null)
                _current = new mMapModel();
            return _current;
        }
    }

    public mNode GetNode(Vector3 worldPosition)
    {
        // Both side blocks plus the empty middle: with 4 side columns and 1 empty column, 4*2+1 =
        // 9 columns.
        int columns = GlobalFightConfig.MapConfig.GRID_SIDE_COLUMN_NUM * 2 + GlobalFightConfig.MapConfig.GRID_EMPTY_COLUMN_NUM;
        mNode nearest = null;
        float minDistance = float.MaxValue;
        for (int row = 0; row < GlobalFightConfig.MapConfig.GRID_ROW_NUM; row++)
        {
            for (int column = 0; column < columns; column++)
            {
                Vector3 position = GlobalFightConfig.MapConfig.GetNodePosition_FromGird(row, column);
                // The query's z is replaced by 0. Squared distance ranks nodes the same way as
                // true distance, without a square root.
                float distance = (position - new Vector3(worldPosition.x, worldPosition.y, 0)).sqrMagnitude;
                // Strict < keeps the first of equal candidates, so ties go to the lowest row, then
                // the lowest column.
                if (distance < minDistance)
                {
                    minDistance = distance;
                    nearest = new mNode() { row = row, column = column, position = position };
                }
            }
        }
        // Null only when the grid has no rows or no columns.
        return nearest;
    }
}
