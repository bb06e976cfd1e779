/*
 * Runs coroutines on a shared singleton host for code without its own MonoBehaviour. DelayAction
 * fires an action once after a wait, and ToMove drives a linear position tween through per-frame
 * callbacks.
 */
using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// 共用的协程宿主(不随场景销毁)：给不是 MonoBehaviour 的代码跑协程、延时调用和简单的位移插值。
/// </summary>
public class EnumCoroutine : UnitySingleton<EnumCoroutine>
{
    public void DelayAction(Action action, float delay)
    {
        StartCoroutine(Delay(action, delay));
    }

    IEnumerator Delay(Action action, float delay)
    {
        yield return new WaitForSeconds(delay);
        action();
    }

    /// <summary>delay 秒后，在 time 秒内把位置从 from 匀速插值到 to，每帧回调 onMove，到了回调 onFinish。</summary>
    public Coroutine ToMove(Vector3 from, Vector3 to, float time, int delay, Action<Vector3> onMove, Action onFinish)
    {
        return StartCoroutine(Move(from, to, time, delay, onMove, onFinish));
    }

    IEnumerator Move(Vector3 from, Vector3 to, float time, int delay, Action<Vector3> onMove, Action onFinish)
    {
        if (delay > 0)
            yield return new WaitForSeconds(delay);
        // With time 1 and frames of 0.25 s, onMove gets t/time values 0, 0.25, 0.5 and 0.75, then
        // exactly `to`. If time is 0 or less, only the final call runs. onMove must not be null;
        // onFinish may be.
        for (float t = 0; t < time; t += Time.deltaTime)
        {
            onMove(Vector3.Lerp(from, to, t / time));
            yield return null;
        }
        onMove(to);
        if (onFinish != null)
            onFinish();
    }
}
