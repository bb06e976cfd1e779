/*
 * Shows one probability description and closes from its confirm button. Create enables
 * describeGold for type 0, describeSoul for 1, describeEquip for 2 and descriveSoul_Equip for 3;
 * other values show nothing. Start wires the ConfirmButton child to CloseTip, which destroys the
 * panel.
 */
using UnityEngine;

public class ProbabilityTipPanel : MonoBehaviour {
    public GameObject describeSoul;
    public GameObject describeEquip;
    public GameObject describeGold;
    public GameObject descriveSoul_Equip;
    void Start() {
        TransformHelper.FindChild<UIButton>(transform, "ConfirmButton").onClick.Add(new EventDelegate(CloseTip));
    }

    public void Create(int type) {
        switch (type) {
            case 0:
                describeGold.SetActive(true);
                break;
            case 1:
                describeSoul.SetActive(true);
                break;
            case 2:
                describeEquip.SetActive(true);
                break;
            case 3:
                descriveSoul_Equip.SetActive(true);
                break;
        }
    }

    public void CloseTip() {
        NGUITools.Destroy(gameObject);
    }

    void ConfirmButton(object obj) {
        NGUITools.Destroy(gameObject);
    }
}
