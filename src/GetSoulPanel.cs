/*
 * Shows a panel for one obtained soul. Show fills the name, type and hint labels from the hero
 * config, passes the panel to UILiHuiManager, and loads a base animator and texture chosen by
 * quality. Clicks on bg do nothing until the callback scheduled in Start hides no_touch and sets
 * isFinishPlay. After that, a click destroys the panel, calls destorySignal and broadcasts the
 * finish message. OnDisable releases the unit shown through UILiHuiManager.
 */
using UnityEngine;
using System;
using Hotfix_Project.UILogic.UILiHui;
using ConfigData;

public class GetSoulPanel : MonoBehaviour
{
    public GameObject bg;
    public Action destorySignal;

    public UILabel nameText;
    public UILabel nameText2;
    public UILabel leixingText;
    public UILabel tishiText;
    public GameObject no_touch;

    public int quality;
    /// <summary>
    /// 底板材质资源
    /// </summary>
    public Animator animDiBan;
    /// <summary>
    /// 底板图片资源
    /// </summary>
    public UITexture spr2DDiBan;
    [Header("特效必须播放完毕的时间")]
    public float delayTime = 5f;

    /// <summary>
    /// Close gate: stays false until delayTime has passed, so clicks during the effect are ignored.
    /// </summary>
    bool isFinishPlay = false;

    void Start()
    {
        UIEventListener.Get(bg).onClick += Test;
        isFinishPlay = false;
        vp_Timer.In(delayTime, () =>
        {
            no_touch.SetActive(false);
            isFinishPlay = true;
        });
    }

    void Test(GameObject btn)
    {
        if (isFinishPlay)
        {
            NGUITools.Destroy(gameObject);
            if (destorySignal != null)
            {
                destorySignal();
            }
            //显示商店界面
            Messenger.Broadcast(NotiConst.showGetSoulFinish_signal.ToString());
        }


    }

    public void Show(int soulId, Action destorySignal, int quality)
    {
        // Quality only selects asset names; e.g. quality 3 loads UI.GetSoulPath +
        // "/soul_had_animator_3" and UI.GetSoulPath + "/soul_had_bg_3".
        this.quality = quality;
        this.destorySignal = destorySignal;

        updateItem(soulId);
        UILiHuiManager.Instance.ShowGetSoul(gameObject, soulId);
        string tempPath = FixTool.GetArrStringToString(new string[] { "soul_had_animator_", quality.ToString() });
        string tempStr = FixTool.GetArrStringToString(new string[] { UI.GetSoulPath, "/", tempPath });

        RuntimeAnimatorController tempAnim = HotResources.Load<RuntimeAnimatorController>(tempStr);
        // If the animator fails to load, animDiBan keeps the one it already has, while the texture
        // below is assigned even when its load returns null.
        if (tempAnim != null)
            animDiBan.runtimeAnimatorController = tempAnim;

        tempPath = FixTool.GetArrStringToString(new string[] { "soul_had_bg_", quality.ToString() });
        tempStr = FixTool.GetArrStringToString(new string[] { UI.GetSoulPath, "/", tempPath });
        spr2DDiBan.mainTexture = HotResources.Load<Texture>(tempStr);
    }

    public void updateItem(int soulId)
    {
        ConfigHeroVo staticHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soulId);
        Debug.Log("soulId "+ soulId +" staticHeroVo.name "+ staticHeroVo.name);
        nameText.text = staticHeroVo.name;
        nameText2.text = staticHeroVo.name;
        //use_item (1输出，2辅助，3控制，4坦克，5射手，6刺客)	
        switch (staticHeroVo.type)
        {
            //英雄类型 : 输出 
            case 1:
                // Each type value 1 to 6 takes its own text code through GetErrCodeText; any other
                // type matches no case and leaves leixingText unchanged.
                leixingText.text = GameTools.GetErrCodeText(8067);
                break;
            //英雄类型 : 辅助      
            case 2:
                leixingText.text = GameTools.GetErrCodeText(8068);
                break;
            //英雄类型 : 控制      
            case 3:
                leixingText.text = GameTools.GetErrCodeText(8069);
                break;
            //英雄类型 : 坦克      
            case 4:
                leixingText.text = GameTools.GetErrCodeText(8070);
                break;
            //英雄类型 : 射手      
            case 5:
                leixingText.text = GameTools.GetErrCodeText(8071);
                break;
            //英雄类型 : 刺客
            case 6:
                leixingText.text = GameTools.GetErrCodeText(8072);
                break;



        }
        tishiText.text = staticHeroVo.manu_word;
    }

    void OnDisable()
    {
        // Pairs with the ShowGetSoul call in Show and releases the unit that call displayed.
        UILiHuiManager.Instance.RemoveCurShowUnit();
    }
}
