/// <summary>
/// 音效资源的分类，加载时按分类找目录。
/// </summary>
public enum musicType
{
    ui,
    UIConfirm,
    Unit,
    other,
    GUILD_killFx,
}
