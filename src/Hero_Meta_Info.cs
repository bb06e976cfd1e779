/*
 * Stores the serialized collider boxes and name-label placement for a hero model.
 */
using UnityEngine;

/// <summary>
/// 机娘模型的碰撞框(2D/3D)和头顶名字的位置、缩放，跟模型预设一起配置。
/// </summary>
[System.Serializable]
public class Hero_Meta_Info
{
    public Vector2 boxCenter;
    /// <summary>
    /// Sizes default to 1×1, so an unset entry still has a box.
    /// </summary>
    public Vector2 boxSize = new Vector2(1, 1);
    public Vector2 box3Center;
    public Vector2 box3Size = new Vector2(1, 1);
    public Vector3 localTopNameLablelPos;
    public Vector3 localTopNameLablelScale = Vector3.one;
}
