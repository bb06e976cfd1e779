/*
 * Keeps a list of RoleBuy entries for the level reward screen, starting empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 等级奖励模块的数据模型
/// </summary>
public class LevelRewardModel {

    public List<com.torlebex.xxjn.proto.RoleBuy> listLevelReward = new List<com.torlebex.xxjn.proto.RoleBuy>();
   

}
