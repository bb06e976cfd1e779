/*
 * Closes this rule panel by destroying its GameObject when the child named "guanbiB" is clicked.
 */
using UnityEngine;
public class DiamondDialRulePanel : MonoBehaviour
{
    void Start()
    {
        GameObject buildy = TransformHelper.FindChild(transform, "guanbiB");
        UIEventListener.Get(buildy).onClick += (delegate (GameObject obj) { Destroy(gameObject); });
    }

}
