// The host: does what Unity does at start. It loads the first scene (the GameMain object), runs the frames at about
// 30 a second, and takes commands from stdin: frames N, click PATH, drag PATH > PATH, input PATH TEXT, show [PATH], quit.
// PATH is the object path from the scene root, e.g. ReadyLinkPtScene/btns[3]; name#k is the k-th child of that name.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    // The scene table: per Unity scene, the first-commit components its objects hold for the code to go on (each on
    // an object of its own; the art of the scene is missing, so each object is a placeholder). PlatformScene holds
    // the GameMain object; Main, fight_LogicV2 and startPlot the UI root 2DUI, which the code finds by name ("name=type")
    // and a plot hides; Main also the UI camera a drag goes by; fight_LogicV2 also holds the UI camera the end state
    // turns back on and a UI root (the formation finds its camera under it); BossScene_Logic the boss camera, 2D root
    // and boss stand the boss code finds by name and the UI root of its camera.
    static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>()
    {
        { "PreLoadScene", new[] { "LoadingPanelV2" } },
        { "Main", new[] { "TriggerGameState", "2DUI=UnityEngine.Transform", "UICamera" } },
        { "fight_LogicV2", new[] { "TriggerGameState", "2DUI=UnityEngine.Transform", "com.lorlatra.battlemodule.CurLevelManager", "UnityEngine.Camera", "UIRoot" } },
        { "startPlot", new[] { "TriggerGameState", "2DUI=UnityEngine.Transform", "CurNewBattleGuideManager" } },
        { "BossScene_Logic", new[] { "TriggerGameState", "MainView=UnityEngine.Camera", "2DUI=UnityEngine.Transform", "BossP&S=UnityEngine.Transform", "UIRoot", "com.lorlatra.battlemodule.CurBossManager" } },
        { "guild_fight", new[] { "TriggerGameState", "com.lorlatra.battlemodule.CurGuildFightManager" } },
    };

    static readonly Queue<string> commands = new Queue<string>();

    public static void LoadScene(string scene)
    {
        if (scene == "PlatformScene")
        {
            GameObject main = new GameObject("GameMain");
            main.AddComponent<DebugManager>();
            main.AddComponent<GameMain>();
            return;
        }
        string[] list;
        if (!scenes.TryGetValue(scene, out list)) return;
        foreach (string entry in list)
        {
            // "name=type": an object the code finds by its name.
            string[] named = entry.Split('=');
            string typeName = named[named.Length - 1];
            Type type = typeof(GameMain).Assembly.GetType(typeName) ?? typeof(Camera).Assembly.GetType(typeName);
            if (type == null)
            {
                Debug.LogError("scene " + scene + ": " + typeName + " is not in the build");
                continue;
            }
            Component c = (Component)UnityEngine.Object.Instantiate(Resources.Load(scene + "/" + type.Name, type));
            c.gameObject.name = named.Length > 1 ? named[0] : type.Name;
            TriggerGameState trigger = c as TriggerGameState;
            if (trigger != null) trigger.levelName = scene;
        }
    }

    public static void Main()
    {
        Player.SceneLoader = LoadScene;
        SceneManager.LoadScene("PlatformScene");
        Thread reader = new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lock (commands) commands.Enqueue(line);
            lock (commands) commands.Enqueue("quit");
        });
        reader.IsBackground = true;
        reader.Start();
        while (!Application.quitRequested)
        {
            string command = null;
            lock (commands) if (commands.Count > 0) command = commands.Dequeue();
            bool go = true;
            // A tap or a keystroke is handled inside the next frame, as NGUI's camera does in its Update.
            // A drag runs two frames of its own (UICamera.Drag): the press, then the move and the release.
            if (command != null && (command.StartsWith("click") || command.StartsWith("input")))
            {
                string tap = command;
                command = null;
                Frame(() => go = RunSafe(tap));
            }
            else
                Frame(null);
            if (command != null) go = RunSafe(command);
            if (!go) return;
        }
    }

    static bool RunSafe(string command)
    {
        try
        {
            return Run(command.Trim());
        }
        catch (Exception e)
        {
            Console.WriteLine(e);
            return true;
        }
    }

    static void Frame(Action input)
    {
        Player.Step(input);
        Thread.Sleep((int)(Player.frameSeconds * 1000));
    }

    static bool Run(string command)
    {
        string[] parts = command.Split(new[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length == 0) return true;
        // click and show take the rest of the line as PATH: some names hold spaces.
        GameObject go = parts.Length > 1 ? Find(parts[0] == "input" ? parts[1] : command.Substring(parts[0].Length).Trim()) : null;
        switch (parts[0])
        {
            case "quit":
                return false;
            case "frames":
                for (int i = int.Parse(parts[1]); i > 0; i--) Frame(null);
                Console.WriteLine("frame " + Time.frameCount);
                break;
            case "click":
            case "input":
                if (go == null)
                    Console.WriteLine("no active object " + (parts.Length > 1 ? parts[1] : ""));
                else if (parts[0] == "click")
                    UICamera.Click(go);
                else
                {
                    // Typing shows the text in the input's own label too.
                    string text = parts.Length > 2 ? parts[2] : "";
                    foreach (UIInput input in go.GetComponents<UIInput>()) input.value = text;
                    foreach (UILabel label in go.GetComponents<UILabel>()) label.text = text;
                }
                break;
            case "drag":
                // drag FROM > TO: a touch that presses FROM and is let go over TO (paths may hold spaces).
                string[] ends = command.Substring(4).Split(new[] { " > " }, StringSplitOptions.None);
                GameObject from = Find(ends[0].Trim()), to = ends.Length > 1 ? Find(ends[1].Trim()) : null;
                if (from == null || to == null)
                    Console.WriteLine("no active object " + (from == null ? ends[0] : ends.Length > 1 ? ends[1] : "").Trim());
                else
                    UICamera.Drag(from, to);
                break;
            case "show":
                if (parts.Length > 1)
                    Console.Write(go != null ? Show(go.transform, 0) : "");
                else
                    foreach (Transform root in Roots()) Console.Write(Show(root, 0));
                Console.WriteLine("--");
                break;
            default:
                Console.WriteLine("commands: frames N, click PATH, drag PATH > PATH, input PATH TEXT, show [PATH], quit");
                break;
        }
        return true;
    }

    static List<Transform> Roots()
    {
        List<Transform> roots = new List<Transform>();
        foreach (Transform t in UnityEngine.Object.FindObjectsOfType<Transform>())
            if (t.parent == null) roots.Add(t);
        return roots;
    }

    // By name, child by child, so that nothing is made up on a placeholder.
    public static GameObject Find(string path)
    {
        string[] names = path.Trim('/').Split('/');
        foreach (Transform root in Roots())
        {
            if (root.name != names[0]) continue;
            Transform t = root;
            for (int i = 1; i < names.Length && t != null; i++)
            {
                // name#k: the k-th (from 0) active child of that name, for the items a list spawns from one prefab.
                string[] nk = names[i].Split('#');
                int k = nk.Length > 1 ? int.Parse(nk[1]) : 0;
                Transform next = null;
                foreach (Transform child in t)
                    if (next == null && child.name == nk[0] && child.gameObject.activeSelf && k-- == 0) next = child;
                t = next;
            }
            if (t != null) return t.gameObject;
        }
        return null;
    }

    // The active objects under t that show something (texts, sprites, toggles, sliders, inputs, click handlers),
    // with the objects on the way to them; null when nothing. Runs of alike siblings x[0], x[1]... (the arrays a
    // panel script holds) are written as one line x[0..n].
    static string Show(Transform t, int depth)
    {
        if (!t.gameObject.activeSelf) return null;
        StringBuilder line = new StringBuilder();
        foreach (UILabel label in t.GetComponents<UILabel>())
            if (label.text != "") line.Append(" \"" + label.text + "\"");
        foreach (UnityEngine.UI.Text text in t.GetComponents<UnityEngine.UI.Text>())
            if (text.text != "") line.Append(" \"" + text.text + "\"");
        foreach (UISprite sprite in t.GetComponents<UISprite>())
            if (!string.IsNullOrEmpty(sprite.spriteName)) line.Append(" sprite=" + sprite.spriteName);
        foreach (UIToggle toggle in t.GetComponents<UIToggle>())
            line.Append(" toggle=" + (toggle.value ? "on" : "off"));
        foreach (UIProgressBar bar in t.GetComponents<UIProgressBar>())
            line.Append(" value=" + bar.value);
        foreach (UIInput input in t.GetComponents<UIInput>())
            line.Append(" input=\"" + input.value + "\"");
        bool click = t.GetComponents<UIButton>().Length > 0 || t.GetComponents<UnityEngine.UI.Button>().Length > 0;
        foreach (UIEventListener listener in t.GetComponents<UIEventListener>())
            click |= listener.onClick != null;
        if (click) line.Append(" [click]");

        StringBuilder children = new StringBuilder();
        string run = null, last = null;
        int first = 0, count = 0;
        foreach (Transform child in t)
        {
            string shown = Show(child, depth + 1);
            if (shown == null) continue;
            Match m = Regex.Match(shown, @"^( *)(.*?)\[(\d+)\](.*)\n$");
            string key = m.Success ? m.Groups[1].Value + m.Groups[2].Value + "[]" + m.Groups[4].Value : null;
            if (key != null && key == run && int.Parse(m.Groups[3].Value) == first + count)
            {
                count++;
                continue;
            }
            Flush(children, last, run, first, count);
            run = key;
            last = shown;
            first = m.Success ? int.Parse(m.Groups[3].Value) : 0;
            count = 1;
        }
        Flush(children, last, run, first, count);
        if (children.Length == 0 && line.Length == 0 && depth > 0) return null;
        return new string(' ', depth * 2) + t.name + line + "\n" + children;
    }

    static void Flush(StringBuilder children, string last, string run, int first, int count)
    {
        if (last == null) return;
        if (count == 1) children.Append(last);
        else children.Append(run.Replace("[]", "[" + first + ".." + (first + count - 1) + "]") + "\n");
    }
}
