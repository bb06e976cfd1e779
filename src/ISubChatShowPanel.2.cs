using com.torlebex.xxjn.proto;

public interface ISubChatShowPanel
{
    void LoadChatUnits();
    void OnAddMail(ChatType chatType);
}
