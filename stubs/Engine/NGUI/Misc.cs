// Stand-in for NGUI's smaller parts (the UI plug-in is not rebuilt here): BetterList, RealTime, the atlas and the sprite animations.
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>A growable list with a public size.</summary>
public class BetterList<T> : IEnumerable<T>
{
    private List<T> mList = new List<T>();

    public int size { get { return mList.Count; } }

    public T this[int i] { get { return mList[i]; } }

    public void Add(T item)
    {
        mList.Add(item);
    }

    public IEnumerator<T> GetEnumerator()
    {
        return mList.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return mList.GetEnumerator();
    }
}

/// <summary>Time that a timeScale of 0 does not stop.</summary>
public static class RealTime
{
    public static float time { get { return Time.realtimeSinceStartup; } }

    public static float deltaTime { get { return Time.unscaledDeltaTime; } }
}

public class UIAtlas : MonoBehaviour
{
}

/// <summary>Shows the frames on the object's UI2DSprite at framerate frames a second.</summary>
public class UI2DSpriteAnimation : MonoBehaviour
{
    public int framerate = 20;
    public bool loop = true;
    public Sprite[] frames;
    /// <summary>The game's addition: called once when the frames have all been shown for the first time since enabled.</summary>
    public Action firstFinishSignal;

    private float mTime;
    private bool mFinished;

    private void OnEnable()
    {
        mTime = 0f;
        mFinished = false;
    }

    private void Update()
    {
        int count = frames != null ? frames.Length : 0;
        mTime += RealTime.deltaTime;
        int frame = framerate > 0 ? (int)(mTime * framerate) : 0;
        if (count > 0)
        {
            UI2DSprite sprite = GetComponent<UI2DSprite>();
            if (sprite != null)
                sprite.sprite2D = frames[loop ? frame % count : Math.Min(frame, count - 1)];
        }
        if (!mFinished && frame >= count)
        {
            mFinished = true;
            if (!loop)
                enabled = false;
            if (firstFinishSignal != null)
                firstFinishSignal();
        }
    }
}

public class UISpriteAnimation : MonoBehaviour
{
}
