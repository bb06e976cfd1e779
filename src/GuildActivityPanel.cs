using UnityEngine;
using Core;

/// <summary>
/// 公会活动
/// </summary>
public class GuildActivityPanel : BaseGuildPanel
{
}
