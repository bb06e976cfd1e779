using UnityEngine;
using com.torlebex.xxjn.proto;
using ProtoBuf;

/// <summary>
/// SubChatShowPanel的 抽象接口 继承自 MonoBehaviour 锁定
/// </summary>
public interface ISubChatShowPanel
{
    /// <summary>
    /// 加载聊天单元
    /// </summary>
    void LoadChatUnits();

    /// <summary>
    /// Called when a chat unit of the given type is added; each panel ignores every type but its
    /// own.
    /// </summary>
    void OnAddMail(ChatType chatType);
}
