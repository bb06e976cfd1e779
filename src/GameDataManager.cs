/*
 * Keeps local game settings in PlayerPrefs. Init starts from GameData defaults and overwrites each
 * public field that has a stored "GameData.<name>" int. Save writes every field back the same way,
 * plus the two volume floats under their own keys. Init must run before Save, because Save reads
 * gameData.
 */
using System;
using System.Reflection;
using UnityEngine;

/// <summary>
/// 本机的游戏设置(音乐、音效、推送开关、战斗速度、母舰自动/手动)，存在 PlayerPrefs 里。
/// </summary>
public class GameDataManager
{
    public enum CurMotherShipMode { Hand, Auto }

    public enum SpeedRate { one = 1, two = 2 }

    public class GameData
    {
        public bool bMusicEnable = true;
        public bool bSoundEnable = true;
        public bool bNoticeBossEnable = true;
        public bool bNoticeBuildFreeEnable = true;
        public bool bNoticeEnergyFullEnable = true;
        public bool bNoticeEnergySupplyEnable = true;
        public bool bNoticeExpeditionCompleteEnable = true;
        public bool bNoticeStoreRefreshEnable = true;
        public SpeedRate bSpeedRate = SpeedRate.one;
        public CurMotherShipMode bAutoPlay = CurMotherShipMode.Hand;
    }

    private static GameDataManager _instance;
    public static GameDataManager Instance
    {
        get
        {
            if (_instance == null)
                _instance = new GameDataManager();
            return _instance;
        }
    }

    public GameData gameData;
    public float bMusicValue = 1f;
    public float bSoundValue = 1f;

    public void Init()
    {
        gameData = new GameData();
        foreach (FieldInfo f in typeof(GameData).GetFields())
        {
            string key = "GameData." + f.Name;
            if (!PlayerPrefs.HasKey(key))
                continue;
            int v = PlayerPrefs.GetInt(key);
            // Reflection only handles bool and enum fields: bools are stored as 0 or 1 and enums
            // as their number, such as 2 for SpeedRate.two. A field of any other type makes
            // Enum.ToObject throw.
            f.SetValue(gameData, f.FieldType == typeof(bool) ? (object)(v != 0) : Enum.ToObject(f.FieldType, v));
        }
        // A missing volume key falls back to full volume, 1.
        bMusicValue = PlayerPrefs.GetFloat("bMusicValue", 1f);
        bSoundValue = PlayerPrefs.GetFloat("bSoundValue", 1f);
    }

    public void Save()
    {
        foreach (FieldInfo f in typeof(GameData).GetFields())
            PlayerPrefs.SetInt("GameData." + f.Name, Convert.ToInt32(f.GetValue(gameData)));
        PlayerPrefs.SetFloat("bMusicValue", bMusicValue);
        PlayerPrefs.SetFloat("bSoundValue", bSoundValue);
    }
}
