/*
 * Reset popup that lets the player pick a difficulty before confirming. curDiff starts from
 * TowerModel's difficulty and changes with the normal and difficulty buttons. Confirming passes it
 * to TowerCtrl.AskReset.
 */
using com.lorlatra.battlemodule;
using UnityEngine;

public class Tower_Reset : MonoBehaviour {

    public GameObject sureBtn;
    public GameObject cancel;
    public UILabel tipLab;
    public GameObject difficulty_btn;
    public GameObject normal_btn;
    public selectManager _selectMgr;
    public TowerModel.Cur_Difficulty curDiff;

    void Start()
    {
        UIEventListener.Get(sureBtn).onClick = OnBtnClick;
        // The switch matches GameObject names, so this object must be named "cancelBtn" for its
        // case to run.
        UIEventListener.Get(cancel).onClick = OnBtnClick;
        UIEventListener.Get(difficulty_btn).onClick = OnBtnClick;
        UIEventListener.Get(normal_btn).onClick = OnBtnClick;
        curDiff = Singleton<TowerModel>.Instance.cur_Difficulty;
        FreshView();
    }

    /// <summary>
    /// 点击事件
    /// </summary>
    /// <param name="btn">Button.</param>
    public void OnBtnClick(GameObject btn)
    {
        switch (btn.name)
        {
            case "sureBtn":
                {
                    Singleton<TowerCtrl>.Instance.AskReset(curDiff);
                    break;
                }
            case "cancelBtn":
                {
                    Singleton<TowerCtrl>.Instance.CloseTowerResetPanel();
                    break;
                }
            case "normal_btn":
                {
                    curDiff = TowerModel.Cur_Difficulty.simple;
                    FreshView();
                    break;
                }
            case "difficulty_btn":
                {
                    curDiff = TowerModel.Cur_Difficulty.nightmare;
                    FreshView();
                    break;
                }
        }
    }

    public void FreshView()
    {
        // Below the level in constant 43, the nightmare button is disabled and blackened and the
        // tip is shown.
        if (Singleton<DataPool>.Instance.roleInfo.level < StaticDataPool.configConstPool.GetCfgConstVo(43).value)
        {
            difficulty_btn.GetComponent<BoxCollider>().enabled = false;
            difficulty_btn.GetComponent<UISprite>().color = new Color(0, 0, 0);
            tipLab.gameObject.SetActive(true);
        }
        else {
            tipLab.gameObject.SetActive (false);
        }
        // Simple maps to 0 and any other difficulty maps to 1. The value is passed to SetStar to
        // mark the current choice.
        int bit = (int)curDiff == 0 ? 0 : 1;
        _selectMgr.SetStar (bit);
    }
}
