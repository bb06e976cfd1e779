// Stand-in for NGUI's events and controls (the UI plug-in is not rebuilt here): real delegates, and controls that keep their
// state; input comes only from UICamera.Click and UICamera.Drag, which send what NGUI's camera sends on a click and a drag.
using System;
using System.Collections.Generic;
using UnityEngine;

public class EventDelegate
{
    public delegate void Callback();

    private Callback mCallback;

    public bool oneShot;

    // A delegate a prefab holds: the script and the name of its method (Instantiate points it at the copy's script).
    public MonoBehaviour target;
    public string methodName;

    public EventDelegate(Callback call)
    {
        mCallback = call;
    }

    public EventDelegate(MonoBehaviour target, string methodName)
    {
        this.target = target;
        this.methodName = methodName;
    }

    public bool Execute()
    {
        if (mCallback == null && target != null)
            target.GetType().GetMethod(methodName, Type.EmptyTypes).Invoke(target, null);
        if (mCallback == null)
            return target != null;
        mCallback();
        return true;
    }

    /// <summary>Runs every delegate of the list; one-shot ones are removed first.</summary>
    public static void Execute(List<EventDelegate> list)
    {
        if (list == null)
            return;
        foreach (EventDelegate del in list.ToArray())
        {
            if (del == null)
                continue;
            if (del.oneShot)
                list.Remove(del);
            del.Execute();
        }
    }

    public static EventDelegate Add(List<EventDelegate> list, Callback callback)
    {
        return Add(list, callback, false);
    }

    /// <summary>Adds the callback unless the list holds it already.</summary>
    public static EventDelegate Add(List<EventDelegate> list, Callback callback, bool oneShot)
    {
        if (list == null)
            return null;
        foreach (EventDelegate del in list)
        {
            if (del != null && del.mCallback == callback)
                return del;
        }
        EventDelegate ed = new EventDelegate(callback);
        ed.oneShot = oneShot;
        list.Add(ed);
        return ed;
    }

    public static void Set(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
            return;
        list.Clear();
        list.Add(new EventDelegate(callback));
    }

    public static bool Remove(List<EventDelegate> list, Callback callback)
    {
        if (list == null)
            return false;
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i] != null && list[i].mCallback == callback)
            {
                list.RemoveAt(i);
                return true;
            }
        }
        return false;
    }
}

/// <summary>Forwards the messages NGUI's camera sends to an object to delegates. The handlers are plain Actions: the game's
/// scripts assign `new Action<GameObject>(...)` to onClick.</summary>
public class UIEventListener : MonoBehaviour
{
    public object parameter;

    public Action<GameObject> onClick;
    public Action<GameObject, bool> onHover;
    public Action<GameObject, bool> onPress;
    public Action<GameObject, bool> onSelect;
    public Action<GameObject, Vector2> onDrag;
    public Action<GameObject, GameObject> onDrop;

    private void OnClick() { if (onClick != null) onClick(gameObject); }
    private void OnHover(bool isOver) { if (onHover != null) onHover(gameObject, isOver); }
    private void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    private void OnSelect(bool selected) { if (onSelect != null) onSelect(gameObject, selected); }
    private void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }
    private void OnDrop(GameObject go) { if (onDrop != null) onDrop(gameObject, go); }

    /// <summary>The object's listener, added on first use.</summary>
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null)
            listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 totalDelta;
        public GameObject current;
        public GameObject dragged;
    }

    /// <summary>The UI camera handling the event being sent, with its touch; both are set only while it is sent.</summary>
    public static UICamera current;
    public static Camera currentCamera;
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static Vector3 lastWorldPosition;

    /// <summary>Sends a message to every script on the object, as NGUI does for its events.</summary>
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go != null && go.activeInHierarchy)
            go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>Stand-in only: a click on the object, as the camera makes it from a touch that lands on it and is let go
    /// (OnPress true, OnPress false, then OnClick).</summary>
    public static void Click(GameObject go)
    {
        if (!go.activeInHierarchy || !Touchable(go))
            return;
        Touch(go);
        // A tap: the touch presses the object, is let go on it, then clicks it.
        Notify(go, "OnPress", true);
        Notify(go, "OnPress", false);
        Notify(go, "OnClick", null);
        currentTouch = null;
        current = null;
    }

    /// <summary>Stand-in only: a drag, as the camera makes it from a touch that presses `from` in one frame (OnPress true), and
    /// in the next has moved up, so the drag starts, and is let go over `to` (OnDragStart on `from`; OnDrag and OnDragEnd on
    /// the dragged object; OnDrop on `to`; OnPress false on `from`). Runs those two frames; called between frames.</summary>
    public static void Drag(GameObject from, GameObject to)
    {
        if (!from.activeInHierarchy || !Touchable(from))
            return;
        Player.Step(() =>
        {
            Touch(from);
            Notify(from, "OnPress", true);
            currentTouch = null;
            current = null;
        });
        Player.Step(() =>
        {
            Touch(from);
            currentTouch.totalDelta = new Vector2(0f, 100f);
            Notify(from, "OnDragStart", null);
            // The object the touch drags: the pressed one, unless its handler handed the touch to another.
            GameObject dragged = currentTouch.dragged != null ? currentTouch.dragged : from;
            Notify(dragged, "OnDrag", currentTouch.totalDelta);
            hoveredObject = to;
            lastWorldPosition = to.transform.position;
            Notify(dragged, "OnDragEnd", null);
            Notify(to, "OnDrop", dragged);
            Notify(from, "OnPress", false);
            currentTouch = null;
            current = null;
        });
    }

    /// <summary>A new touch on the object, sent by the scene's UI camera.</summary>
    private static void Touch(GameObject go)
    {
        current = FindObjectOfType<UICamera>();
        currentCamera = current != null ? current.GetComponent<Camera>() : null;
        currentTouch = new MouseOrTouch();
        currentTouch.current = go;
        hoveredObject = go;
        lastWorldPosition = go.transform.position;
    }

    /// <summary>The camera hits only objects with a collider on. An object without any stands for a prefab's collider,
    /// which a disabled button on the object has switched off, unless its view says the prefab gives it none.</summary>
    private static bool Touchable(GameObject go)
    {
        Collider[] colliders = go.GetComponents<Collider>();
        foreach (Collider c in colliders)
        {
            if (c.enabled)
                return true;
        }
        if (colliders.Length > 0 || go.noCollider)
            return false;
        foreach (UIButton button in go.GetComponents<UIButton>())
        {
            if (!button.isEnabled)
                return false;
        }
        return true;
    }
}

public class UIButtonColor : MonoBehaviour
{
    public enum State { Normal, Hover, Pressed, Disabled }

    private Color mDefaultColor = Color.white;
    private State mState = State.Normal;

    public Color hover = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public Color pressed = new Color(183f / 255f, 163f / 255f, 123f / 255f, 1f);
    public Color disabledColor = Color.grey;

    public State state { get { return mState; } set { SetState(value, false); } }

    public Color defaultColor
    {
        get { return mDefaultColor; }
        set
        {
            mDefaultColor = value;
            if (mState == State.Normal)
                ApplyColor();
        }
    }

    public virtual bool isEnabled
    {
        get { return enabled; }
        set { enabled = value; }
    }

    /// <summary>Takes the state and gives the widget on this object the state's colour.</summary>
    public virtual void SetState(State state, bool instant)
    {
        mState = state;
        ApplyColor();
    }

    private void ApplyColor()
    {
        UIWidget w = GetComponent<UIWidget>();
        if (w == null)
            return;
        switch (mState)
        {
            case State.Hover: w.color = hover; break;
            case State.Pressed: w.color = pressed; break;
            case State.Disabled: w.color = disabledColor; break;
            default: w.color = mDefaultColor; break;
        }
    }
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    /// <summary>Whether the button takes clicks: its collider is on (a button without one counts its component's enabled
    /// flag only). Setting it switches the collider (or the component) and shows the normal or disabled colour.</summary>
    public override bool isEnabled
    {
        get
        {
            if (!enabled)
                return false;
            Collider[] colliders = GetComponents<Collider>();
            bool on = colliders.Length == 0;
            foreach (Collider c in colliders)
                on |= c.enabled;
            return on;
        }
        set
        {
            if (isEnabled == value)
                return;
            Collider[] colliders = GetComponents<Collider>();
            foreach (Collider c in colliders)
                c.enabled = value;
            if (colliders.Length == 0)
                enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    private void OnClick()
    {
        if (current == null && isEnabled)
        {
            current = this;
            EventDelegate.Execute(onClick);
            current = null;
        }
    }
}

/// <summary>A prefab's button that turns its target on or off when clicked (a tab that shows its own page).</summary>
public class UIButtonActivate : MonoBehaviour
{
    public GameObject target;
    public bool state = true;

    private void OnClick()
    {
        if (target != null)
            NGUITools.SetActive(target, state);
    }
}

public class UIToggle : MonoBehaviour
{
    private static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    /// <summary>Toggles sharing a group number other than 0: switching one on switches the others off.</summary>
    public int group;
    public bool startsActive;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    private bool mIsActive = true;
    private bool mStarted;

    /// <summary>Before Start this only sets startsActive, as NGUI does.</summary>
    public bool value
    {
        get { return mStarted ? mIsActive : startsActive; }
        set
        {
            if (!mStarted)
                startsActive = value;
            else if (group == 0 || value)
                Set(value);
        }
    }

    private void OnEnable()
    {
        list.Add(this);
    }

    private void OnDisable()
    {
        list.Remove(this);
    }

    private void Start()
    {
        if (mStarted)
            return;
        mIsActive = !startsActive;
        mStarted = true;
        Set(startsActive);
    }

    private void OnClick()
    {
        if (enabled)
            value = !value;
    }

    private void Set(bool state)
    {
        if (!mStarted)
        {
            mIsActive = state;
            startsActive = state;
            return;
        }
        if (mIsActive == state)
            return;
        if (group != 0 && state)
        {
            foreach (UIToggle tog in list.ToArray())
            {
                if (tog != this && tog.group == group)
                    tog.Set(false);
            }
        }
        mIsActive = state;
        UIToggle before = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = before;
    }
}

public class UIProgressBar : MonoBehaviour
{
    private float mValue = 1f;

    private UIWidget mForeground;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    /// <summary>A bar left without its fill takes the widget of its "Foreground" child, where NGUI's bar prefabs keep it
    /// (also before the bar's first activation).</summary>
    public UIWidget foregroundWidget
    {
        get
        {
            if (mForeground == null)
            {
                Transform fg = transform.Find("Foreground");
                if (fg != null)
                    mForeground = fg.GetComponent<UIWidget>();
            }
            return mForeground;
        }
        set { mForeground = value; }
    }

    /// <summary>0..1; a change runs onChange.</summary>
    public float value
    {
        get { return mValue; }
        set
        {
            float val = Mathf.Clamp01(value);
            if (mValue == val)
                return;
            mValue = val;
            EventDelegate.Execute(onChange);
        }
    }
}

public class UISlider : UIProgressBar
{
}

public class UIInput : MonoBehaviour
{
    /// <summary>What typing may enter; JHM is the game's own rule for activation codes.</summary>
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename, JHM }

    private string mValue = "";

    public Validation validation = Validation.None;
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    /// <summary>The text; a change shows it on the input's label (on the object or under it) and runs onChange.</summary>
    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null)
                value = "";
            if (mValue == value)
                return;
            mValue = value;
            UILabel label = GetComponentInChildren<UILabel>();
            if (label != null)
                label.text = value;
            EventDelegate.Execute(onChange);
        }
    }

    /// <summary>Enter: runs onSubmit.</summary>
    public void Submit()
    {
        EventDelegate.Execute(onSubmit);
    }
}
