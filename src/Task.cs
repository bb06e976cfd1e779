/*
 * Runs an enumerator as a coroutine on the shared EnumCoroutine host by stepping it inside
 * Wrapper. Stop sets a flag that Wrapper checks before each step, so the routine halts at its next
 * resume, not at once.
 */
using System.Collections;

/// <summary>
/// 跑在共用协程宿主(EnumCoroutine)上的一个协程，可以查询是否还在跑、中途停止。
/// </summary>
public class Task
{
    public bool Running { get; private set; }
    private bool stopped;
    private IEnumerator routine;

    public Task(IEnumerator routine, bool autoStart = true)
    {
        this.routine = routine;
        if (autoStart)
            Start();
    }

    void Start()
    {
        Running = true;
        EnumCoroutine.Instance.StartCoroutine(Wrapper());
    }

    public void Stop()
    {
        stopped = true;
        Running = false;
    }

    IEnumerator Wrapper()
    {
        while (!stopped && routine.MoveNext())
            yield return routine.Current;
        Running = false;
    }
}
