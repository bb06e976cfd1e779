using UnityEngine;

/// <summary>
/// Stand-in for the platform SDK (store sign-in, payment, notices, data reports), which cannot be
/// had here: nobody is ever signed in to a store and nothing is ever paid. The version name comes
/// from the settings (GameMainConfig).
/// </summary>
public class SDKManager
{
    /// <summary>
    /// Platform account name; the guest login fills it from the name input.
    /// </summary>
    public static string account = "";

    public static PLATFORM_TYPE platform_type
    {
        get { return GameMainConfig.Instance.platform_type; }
    }

    public static string getVersionName()
    {
        return GameMainConfig.Instance.versionName;
    }

    public static void Login()
    {
        Debug.Log("SDKManager: no platform SDK, not signed in");
    }

    public static void Logout()
    {
    }

    public static void Pay(PayInfo payInfo)
    {
        Debug.Log("SDKManager: no platform SDK, " + payInfo.productName + " not paid");
    }

    public static void SendData(object dataType)
    {
    }

    public static void sendNotice(bool enable, int noticeId)
    {
    }

    public static void ExitSDK()
    {
        Application.Quit();
    }
}
