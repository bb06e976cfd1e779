/*
 * Loops a hand sprite in battle from the skill grid to the enemy's on-screen position. Start hides
 * the grid's unlock child, sets the left mothership's morale and starts the first tween. Each
 * finished tween calls ShowHandEffect, which replays the effect at the target and starts the next
 * tween.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class BatteleGuideMotherShipSkillGuidePanel : MonoBehaviour
{


    public GameObject skillGrid;
    public Transform enemy;
    protected UIRoot mRoot;

    protected Transform mParent;
    public Vector3 uiPos;
    public UI2DSprite hand;
    public GameObject handEffect;



    void Start()
    {
        mParent = transform.parent;
        mRoot = NGUITools.FindInParents<UIRoot>(mParent);
        handEffect.gameObject.SetActive(false);
        ShowHandMove();
        HideLock();
        DataPool.shareFightData.leftMotherShip.curMorale = 350;  //设置显示主角技能的条件
    }

    private void HideLock()
    {
        Transform unlock = skillGrid.transform.Find("unlock");
        if (unlock)
            unlock.gameObject.SetActive(false);

    }

    public void ShowHandMove()
    {

        // The enemy's world position goes to viewport space through the main camera, then back to
        // world space through the camera that draws this layer, so the hand can reach a point on
        // the UI plane.
        Vector3 worldViewPos = Camera.main.WorldToViewportPoint(enemy.transform.position);
        Debug.Log(" worldViewPos " + worldViewPos);

        Camera c = NGUITools.FindCameraForLayer(this.gameObject.layer);
        uiPos = c.ViewportToWorldPoint(worldViewPos);
        // Flattens z to 0 so the tween stays on the UI plane.
        uiPos = new Vector3(uiPos.x, uiPos.y, 0);

        Debug.Log(" uiPos " + uiPos);
        Debug.Log(" ShowHandMove hand.transform.position " + hand.transform.position + " => " + Time.realtimeSinceStartup);
        TweenPosition twPos = TweenPosition.Begin(hand.gameObject, 1.3f, uiPos);
        twPos.from = skillGrid.transform.position; 
        twPos.ignoreTimeScale = true;
        twPos.worldSpace = true;
        // Passing true adds the callback as one-shot, so each loop adds exactly one new listener
        // instead of piling them up.
        EventDelegate.Add(twPos.onFinished, ShowHandEffect, true);
    }

    public void ShowHandEffect()
    {
        Debug.Log(" ShowHandEffect hand.transform.position " + hand.transform.position + " => " + Time.realtimeSinceStartup);
        handEffect.transform.position = uiPos;
        // Turning the effect off and then on again restarts it on every loop.
        handEffect.gameObject.SetActive(false);
        handEffect.gameObject.SetActive(true);
        ShowHandMove();
    }


}
