/*
 * Moves the currency grid to one of three fixed x offsets and replays its TweenPosition in
 * response to the two money-bar signals and panel-show notifications. The listeners exist only
 * while the component is enabled, since OnEnable adds them and OnDisable removes them.
 */
using UnityEngine;

public class MoneyTweenSlot : MonoBehaviour {
    private GameObject m_grid;
    public TweenPosition tween;

    void Awake() {
        m_grid = TransformHelper.FindChild(transform, "Grid");
    }

    /// <summary>
    /// DataPool's initMoneyPanel flag is shared, so only the first slot to start forces the right
    /// position; later ones keep their current position.
    /// </summary>
    void Start() {
        if (!DataPool.Instance.initMoneyPanel) {
            DataPool.Instance.initMoneyPanel = true;
            SetPostion(PositionType.Right);
        }
    }

    void OnEnable() {
        Messenger.AddListener(NotiConst.top_money_tweenSignal.ToString(), test);
        Messenger.AddListener(NotiConst.top_money_tweenSignal_left.ToString(), ShowLeft);
        Messenger.AddListener<PANEL_ID>(NotiConst.gameView_panel_show_signal.ToString(), OnPanelEnable);
    }

    void OnDisable() {
        Messenger.RemoveListener(NotiConst.top_money_tweenSignal.ToString(), test);
        Messenger.RemoveListener(NotiConst.top_money_tweenSignal_left.ToString(), ShowLeft);
        Messenger.RemoveListener<PANEL_ID>(NotiConst.gameView_panel_show_signal.ToString(), OnPanelEnable);
    }

    /// <summary>
    /// Centers the grid and restarts the tween from its beginning.
    /// </summary>
    void test() {
        SetPostion(PositionType.Middel);
        tween.ResetToBeginning();
        tween.PlayForward();
    }
    void ShowLeft() {
        SetPostion(PositionType.Left);
        tween.ResetToBeginning();
        tween.PlayForward();
    }

    /// <summary>
    /// RankPanel centers the grid with the tween, MainUI2 moves it right and the seven listed
    /// panels move it left without the tween; any other panel leaves it where it is.
    /// </summary>
    void OnPanelEnable(PANEL_ID curPanel_Id) {
        switch (curPanel_Id) {
        case PANEL_ID.RankPanel:
            test();
            break;
        case PANEL_ID.MainUI2:
            SetPostion(PositionType.Right);
            break;
        case PANEL_ID.MainScene_ArenaPanel:
        case PANEL_ID.FightDoorPanel:
        case PANEL_ID.FuBenInitShowPanel:
        case PANEL_ID.TowerInitShowPanel:
        case PANEL_ID.ExpeditionPanel:
        case PANEL_ID.MilitaryMainPanel:
        case PANEL_ID.EventChallengPanel1:
            SetPostion(PositionType.Left);
            break;
        }
    }

    public void SetPostion(PositionType posType) {
        if (posType == PositionType.Middel) {
            // Only x differs between positions, while y stays at -39; a value outside the three
            // enum members leaves the position unchanged.
            m_grid.transform.localPosition = new Vector3(-20, -39, 0);
        } else if (posType == PositionType.Right) {
            m_grid.transform.localPosition = new Vector3(170, -39, 0);
        } else if (posType == PositionType.Left) {
            m_grid.transform.localPosition = new Vector3(-386, -39, 0);
        }

    }

    public enum PositionType
    {
        Middel = 0,
        Right = 1,
        Left = 2,
    }
}
