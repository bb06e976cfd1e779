/*
 * Refactor modes implicitly numbered 0 to 4, so Refactor_Random is also
 * default(SoulRefactorAttributeType).
 */
using UnityEngine;
using ixrinia.fastgame;

public enum SoulRefactorAttributeType
{
    Refactor_Random,        // 随机属性快速提升到顶级属性
    Refactor_Left,          // 普通锁定剩余属性
    Refactor_Attack,        // 锁定攻击属性
    Refactor_Defense,       // 锁定防御属性
    Refactor_Light_Resistance, // 锁定光抗属性
}
