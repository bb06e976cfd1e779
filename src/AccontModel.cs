using UnityEngine;

/// <summary>
/// 账户数据存储类
/// </summary>
public class AccontModel : Singleton<AccontModel>
{
    /// <summary>
    /// 账户名
    /// </summary>
    public string loginName = "";
    /// <summary>
    /// 密码
    /// </summary>
    public string loginPassword = "";
    /// <summary>
    /// 登录到哪组服务器
    /// </summary>
    public string loginServerId = "";
    /// <summary>
    /// 构造函数
    /// </summary>
    public AccontModel()
    {
        //登录存储

        if (PlayerPrefs.HasKey("roleData"))
        {
            string getRoleData = PlayerPrefs.GetString("roleData");
            string[] temp = getRoleData.Split('|');
            loginName = temp[0];
            loginPassword = temp[1];
            loginServerId = temp[2];
        }


    }

    /// <summary>
    /// 保存数据: name and server id; the password field stays empty, the password is not stored.
    /// </summary>
    public void SaveItSelf()
    {
        string roleData = "";
        roleData += loginName + "||" + loginServerId;
        PlayerPrefs.SetString("roleData", roleData);
    }


    /// <summary>
    /// 验证账号密码合法性
    /// </summary>
    /// <returns>The right.</returns>
    public bool checkRight()
    {
        if (loginName != "" && loginPassword != "" && loginName != "请输入用户名" && loginPassword != "请输入密码")
        {
            return true;
        }
        else
        {
            return false;
        }
    }
}
