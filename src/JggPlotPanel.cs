/*
 * Runs the UI for a scripted story scene: a camera-rendered character rig, dialog bubbles, an
 * aside box and a list of branch choices. A lazily created singleton panel caches its children
 * once in InitUI and forwards taps to PlotNodeManager, AsidePlotOper and DialogPlotOper. Each
 * frame, Update projects the rig's control point into canvas space so the dialog bubbles follow
 * the character. Enabling the panel stops the background music and raises an input mask; disabling
 * it restores the music and drops the mask.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;




public class JggPlotPanel : MonoBehaviour
{
    /// <summary>
    /// Uses Unity's object-to-bool conversion, so a destroyed panel reads as false even while the
    /// static field still holds it.
    /// </summary>
    public static bool Exists
    {
        get { return s_instance; }
    }
    private static JggPlotPanel s_instance;
    /// <summary>
    /// Unity's == null is also true for a destroyed panel, so a later access finds or loads a fresh
    /// one. The lookup tries the scene first and falls back to instantiating the prefab; the InitUI
    /// call is a no-op when Awake already ran.
    /// </summary>
    public static JggPlotPanel Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = GameObject.FindObjectOfType<JggPlotPanel>();
                if (s_instance == null)
                {
                    GameObject asset = HotResources.Load<GameObject>("JggPlot/UI/JggPlotPanel");
                    GameObject go = Instantiate(asset);
                    s_instance = go.GetComponent<JggPlotPanel>();
                }
                s_instance.InitUI();
            }
            return s_instance;
        }
    }
    /// <summary>
    /// Guards InitUI so child lookups and listener binding happen once, whether it is reached from
    /// Awake or from Instance.
    /// </summary>
    private bool isInit = false;

    [HideInInspector]
    public Transform SpineFix;
    [HideInInspector]
    public Transform SpineControl;

    Camera spineCamera;
    [HideInInspector]
    public GameObject asideDi;

    [HideInInspector]
    public GameObject dialog_RightPrefab;
    [HideInInspector]
    public GameObject dialog_LeftPrefab;

    [HideInInspector]
    public Transform Dialogs;
    [HideInInspector]
    public Transform Audios;

    Transform NodeSelectPanel;
    Transform selects;
    GameObject Btn_ReplayGo;
    GameObject MaskGo;

    bool curShowHideState = true;

    float canvasWidth;
    float canvasHeight;

    void Awake()
    {
        InitUI();
    }

    /// <summary>
    /// Sets s_instance itself, so a panel that wakes up in a scene becomes the singleton without
    /// going through Instance.
    /// </summary>
    void InitUI()
    {
        if (isInit)
            return;

        isInit = true;
        s_instance = this;
        MaskGo = TransformHelper.FindChild(transform, "Mask");
        spineCamera = TransformHelper.FindChild<Camera>(transform, "Camera");
        SpineFix = TransformHelper.FindChild<Transform>(transform, "Camera/Control/Fix");
        SpineControl = TransformHelper.FindChild<Transform>(transform, "Camera/Control");
        asideDi = TransformHelper.FindChild(transform, "Aside");

        Dialogs = TransformHelper.FindChild<Transform>(transform, "Dialogs");
        dialog_RightPrefab = TransformHelper.FindChild(transform, "Dialog_Right");
        dialog_LeftPrefab = TransformHelper.FindChild(transform, "Dialog_Left");

        Audios = TransformHelper.FindChild<Transform>(transform, "Audios");
        NodeSelectPanel = TransformHelper.FindChild<Transform>(transform, "NodeSelectPanel");
        selects = TransformHelper.FindChild<Transform>(transform, "Frame/Selects");
        Btn_ReplayGo = TransformHelper.FindChild(transform, "Btn_Replay");
        Btn_ReplayGo.SetActive(false);
        TransformHelper.FindChild<Toggle>(transform, "Toggle_AutoPlay").onValueChanged.AddListener(AudoOnToggle);

        NodeSelectPanel.gameObject.SetActive(false);
        asideDi.SetActive(false);


        TransformHelper.FindChild<Button>(transform, "Btn_ShowHide").onClick.AddListener(ShowHideOnClick);
        TransformHelper.FindChild<Button>(transform, "di").onClick.AddListener(BgOnClick);
        TransformHelper.FindChild<Button>(transform, "Btn_Close").onClick.AddListener(CloseOnClick);
        Btn_ReplayGo.GetComponent<Button>().onClick.AddListener(ReplayOnClick);

        // The canvas size is read once; Update maps viewport points with these values, so a later
        // resize of this RectTransform is not picked up.
        RectTransform windowTransform = gameObject.GetComponent<RectTransform>();
        canvasWidth = windowTransform.sizeDelta.x;
        canvasHeight = windowTransform.sizeDelta.y;
    }

    /// <summary>
    /// Puts the rig back at its default place and scale, pulls the control node back to z = 200
    /// (the depth where Update's dialog scale factor is 1) and hides the aside box.
    /// </summary>
    public void ResetUI()
    {
        SpineFix.localPosition = new Vector3(-26.0f, -309.0f, 355.62f);
        SpineFix.localScale = new Vector3(47.6244f, 47.6244f, 1.0f);

        asideDi.SetActive(false);

        SpineControl.localPosition = new Vector3(0.0f, 0.0f, 200.0f);
    }




    private void OnEnable()
    {
        Audio.AudioManagerV2.Instance.StopBackgroundSound();
        NGUI_TriggerMask.Mask();
    }

    /// <summary>
    /// ReplayBackgroundSound's result decides whether the default bgClip is started from scratch
    /// instead.
    /// </summary>
    private void OnDisable()
    {
        bool res = Audio.AudioManagerV2.Instance.ReplayBackgroundSound();
        if (!res)
        {
            Audio.AudioManagerV2.Instance.PlayBackgroundSound(Audio.AudioManagerV2.Instance.bgClip);
        }

        NGUI_TriggerMask.Cannel();
    }

    void Update()
    {
        // The mask shows only while no character is parented under the fixed rig node.
        MaskGo.SetActive(SpineFix.childCount == 0);

        //Move Dialogs to Target Position
        Vector3 posDialog = SpineControl.position;
        // The control node is projected at the fixed node's depth to viewport coordinates (0..1),
        // which are then centered on the canvas. With a 1280x720 canvas and viewport point (0.75,
        // 0.5), the Dialogs root goes to (320, 0).
        posDialog.z = SpineFix.position.z;
        Vector3 point = spineCamera.WorldToViewportPoint(posDialog);
        Vector3 pos = new Vector3(canvasWidth * point.x - canvasWidth * 0.5f, canvasHeight * point.y - canvasHeight * 0.5f, 0.0f);
        Dialogs.localPosition = pos;

        //Scale Dialogs
        float val = 1 / ((500.0f + SpineControl.position.z) * 1.0f / 700);
        for (int index = 0; index < Dialogs.childCount; index++)
        {
            Transform dialog = Dialogs.GetChild(index);
            Vector3 dPos = dialog.localPosition;
            dPos *= val;
            Vector3 offsetPos = dPos - dialog.localPosition;
            dialog.GetChild(0).localPosition = offsetPos;
        }
    }

    /// <summary>
    /// 显示剧情选择节点
    /// </summary>
    /// <param name="overNode"></param>
    public void ShowSelectNode(JggPlotData.OnePlotNode overNode)
    {
        // Clones the hidden template once per choice into the Selects container. Clones are only
        // added here; SelectPlotNodeOnClick removes them.
        NodeSelectPanel.gameObject.SetActive(true);

        GameObject itemGo = TransformHelper.FindChild(NodeSelectPanel, "Frame/Sel_Btn");
        TransformHelper.FindChild<UnityEngine.UI.Text>(transform, "Text_Content").text = overNode.selectDes;
        for (int index = 0; index < overNode.selectNodes.Count; ++index)
        {
            // plotID is declared inside the loop, so each button's lambda keeps its own id rather
            // than the last one.
            int plotID = overNode.selectNodes[index].id;
            GameObject go = GameObject.Instantiate(itemGo, selects);
            go.SetActive(true);

            JggPlotData.OnePlotNode onePlotNode = PlotNodeManager.Instance.GetPlotNode(plotID);
            go.GetComponent<Text>().text = onePlotNode.name;

            TransformHelper.FindChild<Button>(go, "Button").onClick.AddListener(() => SelectPlotNodeOnClick(plotID));
        }
    }

    void ShowHideOnClick()
    {
        curShowHideState = !curShowHideState;
        TransformHelper.FindChild(transform, "UIContent").SetActive(curShowHideState);
    }

    /// <summary>
    /// A single tap either finishes the running aside or dialog effects, or, if none are running,
    /// advances to the next fragment while a task is active; it never does both.
    /// </summary>
    void BgOnClick()
    {
        //先处理是否播放特效 如果正在播放  就跳过特效播放
        if (!AsidePlotOper.Instance.IsPlayEffect && !DialogPlotOper.Instance.IsPlayEffect)
        {
            if (PlotNodeManager.Instance.IsTask())
                PlotNodeManager.Instance.NextFragment();
        }
        else
        {
            if (AsidePlotOper.Instance.IsPlayEffect)
                AsidePlotOper.Instance.SkipEffect();

            if (DialogPlotOper.Instance.IsPlayEffect)
                DialogPlotOper.Instance.SkipEffect();
        }
    }

    void CloseOnClick()
    {
        if (PlotNodeManager.Instance.IsTask())
            PlotNodeManager.Instance.Stop();

        // Destroy takes effect at the end of the frame, so the music restore and OnOver below
        // still run on this live component.
        GameObject.Destroy(gameObject);

        bool res = Audio.AudioManagerV2.Instance.ReplayBackgroundSound();
        if (!res)
        {
            Audio.AudioManagerV2.Instance.PlayBackgroundSound(Audio.AudioManagerV2.Instance.bgClip);
        }

        PlotNodeManager.Instance.OnOver();
    }

    void ReplayOnClick()
    {
        PlotNodeManager.Instance.Replay();
    }

    void AudoOnToggle(bool v)
    {
        PlotNodeManager.Instance.isAudoPlay = v;
    }


    /// <summary>
    /// Removes every choice clone, so the next ShowSelectNode starts from an empty list. Then it
    /// hides the chooser and plays the chosen node.
    /// </summary>
    void SelectPlotNodeOnClick(int plotID)
    {
        for (int index = selects.childCount - 1; index >= 0; --index)
            GameObject.Destroy(selects.GetChild(index).gameObject);

        NodeSelectPanel.gameObject.SetActive(false);

        PlotNodeManager.Instance.NextPlay(plotID);
    }

}
