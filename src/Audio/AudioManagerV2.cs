/*
 * Plays looping background music and one-shot sound effects through two AudioSources that Awake
 * adds to the same object. The music and sound on/off flags are read from and written to
 * GameDataManager's gameData: while gameData is null, both read as enabled and writes are dropped.
 * Volumes come from GameDataManager's bMusicValue and bSoundValue. bgPaused records whether a
 * pause left a clip that ReplayBackgroundSound can resume.
 */
using UnityEngine;

namespace Audio
{
    /// <summary>
    /// 背景音乐和音效。音乐/音效开关和音量来自 GameDataManager；暂停的背景音乐可以接着放。
    /// </summary>
    public class AudioManagerV2 : UnitySingleton<AudioManagerV2>
    {
        public AudioClip bgClip;
        private AudioSource bgSource;
        private AudioSource effectSource;
        private bool bgPaused;

        public bool PlayOrStop
        {
            get { return GameDataManager.Instance.gameData == null || GameDataManager.Instance.gameData.bMusicEnable; }
            set { if (GameDataManager.Instance.gameData != null) GameDataManager.Instance.gameData.bMusicEnable = value; }
        }

        public bool PlayOrStopEffect
        {
            get { return GameDataManager.Instance.gameData == null || GameDataManager.Instance.gameData.bSoundEnable; }
            set { if (GameDataManager.Instance.gameData != null) GameDataManager.Instance.gameData.bSoundEnable = value; }
        }

        void Awake()
        {
            // Awake has to run before any play call, because the methods below use both sources
            // without null checks.
            bgSource = gameObject.AddComponent<AudioSource>();
            bgSource.loop = true;
            effectSource = gameObject.AddComponent<AudioSource>();
        }

        public void PlayBgAudio(string path)
        {
            PlayBackgroundSound(HotResources.Load<AudioClip>(path));
        }

        /// <summary>换背景音乐；音乐关着时只记下来，打开时再放。</summary>
        public void PlayBackgroundSound(AudioClip clip)
        {
            bgClip = clip;
            // Resetting bgPaused here means ReplayBackgroundSound returns false until the next
            // StopBackgroundSound.
            bgPaused = false;
            bgSource.Stop();
            bgSource.clip = clip;
            if (!PlayOrStop || clip == null)
                return;
            bgSource.volume = GameDataManager.Instance.bMusicValue;
            bgSource.Play();
        }

        public void StopBackgroundSound()
        {
            // A clip counts as resumable only when one is loaded: after PlayBackgroundSound(null),
            // ReplayBackgroundSound returns false.
            bgPaused = bgSource.clip != null;
            bgSource.Pause();
        }

        /// <summary>接着放暂停的背景音乐；没有可接着放的返回 false。</summary>
        public bool ReplayBackgroundSound()
        {
            if (!bgPaused || !PlayOrStop)
                return false;
            bgPaused = false;
            bgSource.Play();
            return true;
        }

        public void BackgroundSoundChange()
        {
            bgSource.volume = GameDataManager.Instance.bMusicValue;
        }

        public void PlaySound(AudioClip clip)
        {
            if (clip != null && PlayOrStopEffect)
                effectSource.PlayOneShot(clip, GameDataManager.Instance.bSoundValue);
        }
    }
}
