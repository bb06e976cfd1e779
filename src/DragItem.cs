/// <summary>
/// 列表项预设的路径，和 UI.DragItem 是同一张表：不写 UI. 前缀的调用从这里取到同样的静态路径。
/// </summary>
public class DragItem : UI.DragItem
{
}
