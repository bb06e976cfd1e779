/*
 * Each test drives the shared Player loop and checks what its steps trigger: Unity message order
 * on a singleton, a collider re-enabled after a timed wait, and a prefab panel that runs its
 * callback and then goes away. The tests reset Player first because the loop, clock and scene are
 * shared.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in's player loop and placeholder prefabs, driven through first-commit classes (UnitySingleton,
// Buttonenable, ConfirmPanel).
// Player is global state, so these share one collection and start from Player.Reset().
[Collection("Player")]
public class EngineTests
{
    /// <summary>
    /// Records every Unity message it receives in calls, so the tests can compare the exact order.
    /// </summary>
    public class SingletonProbe : UnitySingleton<SingletonProbe>
    {
        public List<string> calls = new List<string>();

        void Awake() { calls.Add("Awake"); }
        void OnEnable() { calls.Add("OnEnable"); }
        void Start() { calls.Add("Start"); }
        void Update() { calls.Add("Update"); }
        void OnDisable() { calls.Add("OnDisable"); }
        void OnLevelWasLoaded(int level) { calls.Add("Loaded"); }
    }

    [Fact]
    public void UnitySingletonCreatesOneInstanceThatLivesThroughTheLoop()
    {
        Player.Reset();
        // The first get creates the object and runs Awake and OnEnable at once; Start waits for
        // the first step.
        SingletonProbe s = SingletonProbe.Instance;
        Assert.Same(s, SingletonProbe.Instance);
        Assert.Equal(typeof(SingletonProbe).ToString(), s.gameObject.name);
        Assert.Equal(new[] { "Awake", "OnEnable" }, s.calls);

        // Start runs once before the first Update, then one Update per step, giving five entries.
        Player.Step(2);
        Assert.Equal(new[] { "Awake", "OnEnable", "Start", "Update", "Update" }, s.calls);

        s.gameObject.SetActive(false);
        Player.Step();
        Assert.Equal("OnDisable", s.calls[s.calls.Count - 1]);

        // Kept across a scene load (DontDestroyOnLoad on first get); another object is not.
        s.gameObject.SetActive(true);
        GameObject other = new GameObject("other");
        SceneManager.LoadScene("Next");
        Player.Step();
        Assert.True(s);
        Assert.False(other);
        Assert.Contains("Loaded", s.calls);

        // Destroy takes effect only at the step's end, so IsExist still holds until Player.Step;
        // after it, Instance builds a new object.
        Object.Destroy(s.gameObject);
        Assert.True(SingletonProbe.IsExist());
        Player.Step();
        Assert.False(SingletonProbe.IsExist());
        Assert.NotSame(s, SingletonProbe.Instance);
    }

    [Fact]
    public void ButtonenableReenablesItsColliderAfterWaitForSeconds()
    {
        Player.Reset();
        GameObject go = new GameObject("btn");
        BoxCollider box = go.AddComponent<BoxCollider>();
        go.AddComponent<Buttonenable>();
        Player.Step();

        go.SendMessage("OnClick");
        Assert.False(box.enabled);
        while (Time.time < 4.9f) Player.Step();
        Assert.False(box.enabled);
        Player.Step(5);
        Assert.True(box.enabled);
    }

    [Fact]
    public void ConfirmPanelRunsOnAPlaceholderPrefab()
    {
        Player.Reset();
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("Prefabs/ConfirmPanel"));
        ConfirmPanel panel = go.GetComponent<ConfirmPanel>();
        Assert.Equal("btnOK", panel.btnOK.name);
        Assert.Same(go.transform, panel.btnOK.transform.parent);

        object got = null;
        // The callback gets back the argument 7 given here when OK is clicked.
        panel.Create("Sure?", p => got = p, 7);
        Assert.Equal("Sure?", panel.txtDesc.text);
        Player.Step();
        UIEventListener.Get(panel.btnOK).onClick(panel.btnOK);
        Assert.Equal(7, got);
        Assert.True(go);
        // The panel is removed only after the next step, so go still exists right after the click.
        Player.Step();
        Assert.False(go);
    }
}
