/// <summary>
/// Bundles one expedition's static config row, its unlock flag and the panel that hosts its list
/// item.
/// </summary>
public class ExpeditionInfo
{
    public StaticExpeditionVo vo;
    public bool isUnlock;
    public ExpeditionPanel parentExpeditionPanel;
}
