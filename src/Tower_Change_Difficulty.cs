/*
 * Difficulty-change confirmation popup. Start wires the two buttons and fills the text from the
 * current TowerModel. Confirming asks TowerCtrl to reset the difficulty, and cancelling closes the
 * popup through TowerCtrl.
 */
using UnityEngine;

public class Tower_Change_Difficulty : MonoBehaviour {


    public GameObject sureBtn;
    public GameObject cancelBtn;
    public UILabel des1;
    public UILabel des2;
    public UILabel time;
    public UILabel difficultyLabel;

    void Start()
    {
        // Assigning with = replaces any existing click handler on these buttons.
        UIEventListener.Get(sureBtn).onClick = OnBtnClick;
        UIEventListener.Get(cancelBtn).onClick = OnBtnClick;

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
                    Singleton<TowerCtrl>.Instance.AskResetDifficulty();
                    break;
                }
            case "cancelBtn":
                {
                    Singleton<TowerCtrl>.Instance.CloseTowerChangeDifficultyPanel();
                    break;
                }

        }
    }


    public void FreshView()
    {
        Debug.Log("当前爬塔难度" + Singleton<TowerModel>.Instance.cur_Difficulty);
        // The nightmare difficulty uses texts 2051, 2053 and 2054. Any other difficulty uses 2052,
        // 2055 and 2056.
        if (Singleton<TowerModel>.Instance.cur_Difficulty == TowerModel.Cur_Difficulty.nightmare)
        {
            difficultyLabel.text = GameTools.GetErrCodeText(2051);
            des1.text = GameTools.GetErrCodeText(2053);
            des2.text = GameTools.GetErrCodeText(2054);
        }
        else
        {
            difficultyLabel.text = GameTools.GetErrCodeText(2052);
            des1.text = GameTools.GetErrCodeText(2055);
            des2.text = GameTools.GetErrCodeText(2056);
        }
        // Text 2057 gets "1" or "0" substituted, depending on canResetDiff.
        time.text = GameTools.GetReplaceStriing(GameTools.GetErrCodeText(2057), Singleton<TowerModel>.Instance.canResetDiff ? "1" : "0");
    }
}
