using LitJson;
using UnityEngine;

/// <summary>
/// Settings of this build, read once from Resources/GameMainConfig (JSON, one key per field).
/// Instance is null when the file is missing. Addresses are settings: they point at 127.0.0.1.
/// </summary>
public class GameMainConfig
{
    private static GameMainConfig _instance;

    public static GameMainConfig Instance
    {
        get
        {
            if (_instance == null)
            {
                TextAsset text = HotResources.Load<TextAsset>("GameMainConfig");
                if (text != null)
                    _instance = JsonMapper.ToObject<GameMainConfig>(text.text);
            }
            return _instance;
        }
    }

    public string accountIp;
    public string serverListIp;
    /// <summary>
    /// True asks the server list for the internal servers (getservers2).
    /// </summary>
    public bool InternalServer;
    /// <summary>
    /// Version name the platform SDK reports; a four-part name ending in 4 is a public version.
    /// </summary>
    public string versionName;
    public PLATFORM_TYPE platform_type;
    public Countries_Version countries_version;
    public bool isUnameDebugServer;
    public bool isopenworld;
    public int chatStartLevel;
    public bool needCloseVIP;
    public bool needNewGuideCombat;
    public bool needNewGuideSolider;
    public float playGameCounselTime;
}
