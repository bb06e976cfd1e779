/*
 * Each track is a singleton that holds the scene objects it draws into, and these must be assigned
 * before the first Play. Play shows a clip's content, Stop clears what the track holds, and
 * IsPlaying is what the segment waits on. The aside keeps a flag that Play sets. The dialog and
 * audio tracks work the flag out from the objects they still hold. The shot and Spine tracks never
 * block: both run onFinish inside Play, before it returns.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AldenexPlotData;

// 剧情(JggPlotPanel)里各条轨道的播放：旁白、对话、声音、镜头、Spine 人物。PlotNodeManager 在片段的时刻到了时调 Play，
// 跳到下一片段或结束时调 Stop；一个片段要等各轨道都不在播放(IsPlaying 为假)才算播完。

/// <summary>旁白：显示旁白框，直到跳到下一片段。</summary>
public class AsidePlotOper : Singleton<AsidePlotOper>
{
    public GameObject asideDi;
    public bool IsPlaying { get; private set; }
    public bool IsPlayEffect { get; private set; }

    public void Play(OneAside value)
    {
        // asideDi is not null-checked here, unlike in Stop, so it must be assigned before the
        // first aside plays.
        asideDi.SetActive(true);
        TransformHelper.FindChild<UnityEngine.UI.Text>(asideDi.transform, "Text").text = value.content;
        IsPlaying = true;
    }

    public void SkipEffect()
    {
        IsPlayEffect = false;
    }

    public void Stop()
    {
        if (asideDi != null)
            asideDi.SetActive(false);
        // Only Stop clears the flag, so a segment with an aside keeps waiting until it is skipped
        // to the next one.
        IsPlaying = false;
        IsPlayEffect = false;
    }
}

/// <summary>对话：在 Dialogs 下放一个对话框(说话人和台词)，直到跳到下一片段。</summary>
public class DialogPlotOper : Singleton<DialogPlotOper>
{
    public Transform Dialogs;
    public GameObject dialog_LeftPrefab;
    public GameObject dialog_RightPrefab;
    public bool IsPlayEffect { get; private set; }
    private List<GameObject> shown = new List<GameObject>();

    public void Play(OneDialog value)
    {
        // Picks the right-side or left-side prefab by value.isRight and parents the copy under
        // Dialogs.
        GameObject go = UnityEngine.Object.Instantiate(value.isRight ? dialog_RightPrefab : dialog_LeftPrefab, Dialogs);
        go.SetActive(true);
        TransformHelper.FindChild<UnityEngine.UI.Text>(go.transform, "Name").text = value.name;
        TransformHelper.FindChild<UnityEngine.UI.Text>(go.transform, "Content").text = value.content;
        // Boxes pile up within a segment: two Play calls leave two boxes, and Stop destroys them
        // together.
        shown.Add(go);
    }

    public bool IsPlaying()
    {
        // Stays true until Stop runs, so, like the aside, a shown dialog holds the segment open.
        return shown.Count > 0;
    }

    public void SkipEffect()
    {
        IsPlayEffect = false;
    }

    public void Stop()
    {
        foreach (GameObject go in shown)
            if (go != null)
                UnityEngine.Object.Destroy(go);
        shown.Clear();
        IsPlayEffect = false;
    }
}

/// <summary>声音：每个声音一个带 AudioSource 的子物体(放在 Audios 下)，按名字记着。背景音乐跨片段不停。</summary>
public class AudioPlotOper : Singleton<AudioPlotOper>
{
    public class AudioGo
    {
        public GameObject go;
        public AudioSource source;
        public bool isBg;
    }

    public Transform Audios;
    public Dictionary<string, AudioGo> dicAudioGo = new Dictionary<string, AudioGo>();

    public void Play(OneAudio value, bool isBg)
    {
        // Playing a name again first removes the old object, so one name never has two sources.
        Stop(value.name);
        GameObject go = new GameObject(value.name);
        go.transform.SetParent(Audios, false);
        AudioGo audio = new AudioGo() { go = go, source = go.AddComponent<AudioSource>(), isBg = isBg };
        audio.source.clip = HotResources.Load<AudioClip>("JggPlot/Audio/" + value.name);
        audio.source.loop = isBg;
        audio.source.volume = GameDataManager.Instance.bSoundValue;
        // If no clip is found or effects are switched off, the object is still recorded but stays
        // silent, so it never holds the segment open.
        if (audio.source.clip != null && Audio.AudioManagerV2.Instance.PlayOrStopEffect)
            audio.source.Play();
        dicAudioGo[value.name] = audio;
    }

    /// <summary>有不循环的声音还在放。</summary>
    public bool IsPlaying()
    {
        foreach (AudioGo audio in dicAudioGo.Values)
            if (!audio.isBg && audio.source.isPlaying)
                return true;
        return false;
    }

    public void Stop(string audioName)
    {
        AudioGo audio;
        if (!dicAudioGo.TryGetValue(audioName, out audio))
            return;
        UnityEngine.Object.Destroy(audio.go);
        dicAudioGo.Remove(audioName);
    }

    public void Stop()
    {
        // Walks a copy of the keys because Stop(name) removes entries, and changing a dictionary
        // while enumerating it throws.
        foreach (string name in new List<string>(dicAudioGo.Keys))
            Stop(name);
    }
}

/// <summary>镜头：镜头(SpineControl)的移动，动完回调。</summary>
public class ShotPlotOper : Singleton<ShotPlotOper>
{
    public Transform SpineControl;
    public bool IsPlaying { get; private set; }

    public void Play(OneShot data, Action onFinish)
    {
        // Finishes at once: the flag stays false and onFinish runs before Play returns.
        IsPlaying = false;
        if (onFinish != null)
            onFinish();
    }

    public void Stop()
    {
        IsPlaying = false;
    }
}

/// <summary>Spine 人物：人物模型放在 SpineFix 下，按模型名和动作名记着正在播的动作。</summary>
public class SpinePlotOper : Singleton<SpinePlotOper>
{
    public class PlayState
    {
        public string spineModel;
        public string animaName;
    }

    public Transform SpineFix;
    public Dictionary<string, Dictionary<string, PlayState>> playStateDic = new Dictionary<string, Dictionary<string, PlayState>>();
    private Dictionary<string, GameObject> models = new Dictionary<string, GameObject>();

    public void Play(OneSpine value, Action onFinish)
    {
        GameObject model;
        if (!models.TryGetValue(value.spineModel, out model))
        {
            model = UnityEngine.Object.Instantiate(HotResources.Load<GameObject>("JggPlot/Spine/" + value.spineModel), SpineFix);
            models[value.spineModel] = model;
            playStateDic[value.spineModel] = new Dictionary<string, PlayState>();
        }
        // Reactivated because Stop(spineModel, animaName) may have hidden it.
        model.SetActive(true);
        SkeletonAnimation anim = model.GetComponent<SkeletonAnimation>();
        anim.loop = true;
        anim.AnimationName = value.animaName;
        // There is one entry per model and animation, and playing the same pair again replaces it.
        playStateDic[value.spineModel][value.animaName] = new PlayState() { spineModel = value.spineModel, animaName = value.animaName };
        if (onFinish != null)
            onFinish();
    }

    public void PlayFace(OneSpineFace value)
    {
    }

    /// <summary>人物的动作都是循环的，不挡片段结束。</summary>
    public bool IsPlaying()
    {
        return false;
    }

    public void Stop(string spineModel, string animaName)
    {
        Dictionary<string, PlayState> states;
        // Hides the model only when its last recorded animation is removed. After playing A and B
        // on model M, Stop(M, A) leaves M shown and Stop(M, B) hides it. Unknown names return with
        // no effect.
        if (!playStateDic.TryGetValue(spineModel, out states) || !states.Remove(animaName) || states.Count > 0)
            return;
        // The lookup succeeds because every key in playStateDic was added together with the same
        // key in models.
        models[spineModel].SetActive(false);
    }

    public void Stop()
    {
        // Destroys the models rather than hiding them, so the next Play instantiates them again.
        foreach (GameObject model in models.Values)
            if (model != null)
                UnityEngine.Object.Destroy(model);
        models.Clear();
        playStateDic.Clear();
    }
}
