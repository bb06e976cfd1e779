/*
 * Shows and drives an intimacy panel for the model chosen in DataPool.dataManager. It reads level
 * and exp from model.heroVo and per-level exp thresholds, buffs and unlock costs from the
 * soul-open config. It draws the exp bar, four consumable item slots, six level slots, a spine
 * prefab with its background, and a random dialog line. Button clicks reach BtnClick by GameObject
 * name and send use or unlock requests through GGameMsgProcess. Useritemback and Lockitemback
 * apply the replies to heroVo and the UI. Awake caches the child objects that OnEnable and every
 * later method rely on, and the fields hold state that all these methods share.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using Core;
using System.Linq;
using com.torlebex.xxjn.proto;

public class BookDataPanel : MonoBehaviour {
    /// <summary>
    /// Playback speed handed to spineanim. ChangeIndex sets it from speeds.
    /// </summary>
    float spinespeed = 1;
    bool isauto = false;
    int currentlevel=1;
    int selectlevel=1;
    /// <summary>
    /// Indexed by the select group id minus one. Id 1 gives 1 with isauto off; id 4 gives 2. The
    /// defaults spinespeed 1 and isauto false match what id 1 sets.
    /// </summary>
    float[] speeds = { 1, 0.5f, 1, 2 };
    /// <summary>
    /// Index i holds the exp threshold at level i+1. At level 3 the bar compares has_exp with
    /// uplevelexp[2]. Levels 6 and above count as max and never read it.
    /// </summary>
    int[] uplevelexp = new int[5];
    /// <summary>
    /// Unlock item count per step, parsed from the count half of each cost_item entry. It is read
    /// at target level minus two.
    /// </summary>
    int[] uplevelitemnum = new int[6];

    /// <summary>
    /// Item count the pending unlock needs. It is set when the unlock popup opens and checked by
    /// the "useritem" click.
    /// </summary>
    int jiesuoneednum = 1;
    /// <summary>
    /// Unlock item id per step. Index is target level minus two, the same as uplevelitemnum.
    /// </summary>
    int[] levelids = new int[5];
    /// <summary>
    /// Numbers formatted into the tip labels. Entry i belongs to the tip for level i+2.
    /// </summary>
    int[] buffs = new int[5];
    /// <summary>
    /// True once has_exp reaches the current level's threshold. It blocks further item use and
    /// allows unlocking the next level.
    /// </summary>
    bool iscanup = false;
    bool ismax = false;
    bool showui = true;

    /// <summary>
    /// Comes from DataPool.dataManager.currselecttype. When false, the item bar is hidden and
    /// clicks on locked levels do nothing.
    /// </summary>
    bool isselectyuehui = true;
    /// <summary>
    /// Guards the Messenger listener so repeated refreshes register it once.
    /// </summary>
    bool dialoglistened = false;
    /// <summary>
    /// Target level sent with the unlock request, set when the unlock popup opens.
    /// </summary>
    int jiesuolevel = 2;
    Transform levelitems;
    public SoulModel model;

    GameObject addtipparent;
    GameObject closehpobj;
    GameObject jiesuoobj;
    GameObject leftui;
    GameObject rightui;
	public GameObject[] btns;
	public SelectGroup selectgroup;
	UILabel levellabel;
	UILabel Explabel;
    UI2DSprite expslider;
    GameObject itemsbg;
    UILabel dialogLabel;

    /// <summary>
    /// Rebuilt on each refresh as four base ids plus heroVo.type. Index i matches
    /// itemparentitems[i] and the button "item" + (i+1).
    /// </summary>
    int[] itemids;

    int userjiesuoid;

    List<string> dialogstrs;
    Coroutine dialogator;
    LiHuiShowUnit showUnit;
    GameObject LiHui;
    Yuehuispineanim spineanim;
    GameObject useallobj;
    UISlider use_slider;
    UILabel exchangeNumlabel;

	/// <summary>
	/// Mirrors model.heroVo.tntimacy as an int.
	/// </summary>
	int has_exp;

    /// <summary>
    /// Bounds of the multi-use popup. Every path that changes usecurrent keeps it within 1..usemax.
    /// </summary>
    int usemax = 1;
    int usecurrent = 1;

    int adduseitemid;

    /// <summary>
    /// Exp shown in the floating "+ n" label. It is set before a use request goes out, because
    /// Useritemback reads it when the reply arrives.
    /// </summary>
    int nowaddexp = 0;
    UITexture bgTexture;
    int oneaddexp;

    /// <summary>
    /// Item slot the floating label is parented under, taken from the last clicked item button.
    /// </summary>
    int selectitemindex = 0;

    /// <summary>
    /// Non-null while the exp bar animation runs. Its OnComplete sets it back to null.
    /// </summary>
    Tween sliderTween;

    public void InitView() {

	}
    Font font;
    Transform itemparent;
    Transform[] itemparentitems;
    Transform[] levelparentitems;
    /// <summary>
    /// Caches UI children by hierarchy path. useallobj must be found before the slider and label
    /// that are looked up under it.
    /// </summary>
    void Awake() {
        font = HotResources.Load("Font/zaoziheiti") as Font;
        // Every button routes to BtnClick, which switches on the GameObject name, so those names
        // are the contract.
        for (int i = 0; i < this.btns.Length; i++) {
               UIEventListener.Get(this.btns[i]).onClick = this.BtnClick;
        }
		leftui = TransformHelper.FindChild (this.gameObject.transform, "LeftPanel");
		rightui= TransformHelper.FindChild (this.gameObject.transform, "RightPanel");
		levellabel=TransformHelper.FindChild<UILabel> (this.gameObject.transform, "LeftPanel/sliderbg/leveltext");
		expslider=TransformHelper.FindChild<UI2DSprite> (this.gameObject.transform, "LeftPanel/sliderbg/jindutiao");
		Explabel=TransformHelper.FindChild<UILabel> (this.gameObject.transform, "LeftPanel/sliderbg/Label_Score");
        itemsbg = TransformHelper.FindChild(this.gameObject.transform, "LeftPanel/itembg");
        addtipparent = TransformHelper.FindChild(this.gameObject.transform, "closehp/bg/tipparent");

        dialogLabel=TransformHelper.FindChild<UILabel>(this.gameObject.transform, "LeftPanel/levelbg/dialog/dialogLabel");
        closehpobj = TransformHelper.FindChild(this.gameObject.transform, "closehp");
        jiesuoobj = TransformHelper.FindChild(this.gameObject.transform, "jiesuo");
        useallobj = TransformHelper.FindChild(this.gameObject.transform, "useall");
        use_slider = TransformHelper.FindChild<UISlider>(useallobj.transform, "panelFrameBg/exchangeStrip/useSlider");
        exchangeNumlabel = TransformHelper.FindChild<UILabel>(useallobj.transform, "panelFrameBg/exchangeStrip/exchangeNum");
        itemparent = TransformHelper.FindChild<Transform>(this.gameObject.transform, "LeftPanel/itembg/itemparent");
        // Children are stored in sibling order, so index i stands for item i+1 and level i+1.
        itemparentitems = new Transform[itemparent.childCount];
        for (int i = 0; i < itemparent.childCount; i++) {
            itemparentitems[i] = itemparent.transform.GetChild(i);
        }
        levelitems = TransformHelper.FindChild<Transform>(this.gameObject.transform, "LeftPanel/levelbg/levelparent");
        levelparentitems = new Transform[levelitems.childCount];
        for (int i = 0; i < levelitems.childCount; i++) {
            levelparentitems[i] =levelitems.transform.GetChild(i);
        }
        EventDelegate.Add(use_slider.onChange, SliderScrollChange);
        // Removed again in OnDestroy.
        GameMain.Instance.evt.AddListener(NotiConst.CLOSEPANEL, ClosePanel);
        selectgroup.SetIndex(1);
        selectgroup.callBack = ChangeIndex;
        dialogstrs = new List<string>();
        LiHui = TransformHelper.FindChild(this.gameObject.transform, "LiHui");
        bgTexture = TransformHelper.FindChild<UITexture>(this.gameObject.transform, "BG");
    }

    /// <summary>
    /// Awake has already run, so the cached references exist. Each enable reloads whichever model
    /// is current and refreshes everything.
    /// </summary>
    void OnEnable() {
        model = DataPool.dataManager.currentmodel;
        Updatedataui(DataPool.dataManager.currselecttype);
    }

    /// <summary>
    /// Maps the slider's 0..1 value to a count. Example: usemax 5 and value 0.5 give
    /// Mathf.RoundToInt(2.5) = 2, because halves round to even. Value 0 gives 0, which is raised to
    /// 1, and the slider snaps to 0.2.
    /// </summary>
    void SliderScrollChange() {
        usecurrent = Mathf.RoundToInt(use_slider.value * usemax);
        if (usecurrent <= 0) {
            usecurrent = 1;
            use_slider.value = usecurrent*1.0f / usemax;
        }
        exchangeNumlabel.text = usecurrent + "";
    }

    /// <summary>
    /// Any id other than 1 turns auto mode on. The speed comes from speeds[id-1], and a loaded
    /// spine receives both values at once.
    /// </summary>
    void ChangeIndex(int id) {
        isauto = id != 1;
        spinespeed = speeds[id-1];
        if (spineanim != null) {
            spineanim.SetData(spinespeed,isauto);
        }
    }

    /// <summary>
    /// Reply to an item use; result 1 means success. Intimacy comes from the reply, while the level
    /// is re-read from heroVo, which this reply does not touch. The method then animates the bar,
    /// recomputes iscanup, refreshes the four owned counts and floats a "+ nowaddexp" label.
    /// </summary>
    public void Useritemback(UseIntimacyItemResponse res) {
        if (res.result == 1) {
            model.heroVo.tntimacy = res.intimacy;
            int oldexp = has_exp;
            has_exp = (int)model.heroVo.tntimacy;
            currentlevel = (int)model.heroVo.appointment_lv;
            DataPool.dataManager.UpdateData(model.heroVo.id,currentlevel,has_exp);
            UpdateExp(oldexp,has_exp);
            // Once this is true, Useitemname refuses further items until the next level is
            // unlocked.
            iscanup = has_exp >= uplevelexp[currentlevel - 1];
            itemids = new[] { 32100, 32200, 32300, 32400 };
            for (int i = 0; i < itemids.Length; i++) {
                itemids[i] += model.heroVo.type;
                CacheItem mitem = Singleton<PackageModel>.Instance.GetItemByItemId(itemids[i]);
                var num = mitem == null ? 0 : mitem.num;
                var numlabel = itemparentitems[i].Find("num_property").GetComponent<UILabel>();
                numlabel.text = num + "";
            }

            // Builds a throwaway NGUI label under the clicked slot. It rises 40 local units over
            // one second and is then destroyed.
            GameObject go = new GameObject();
            UILabel addexplabel=go.AddComponent<UILabel>();
            addexplabel.trueTypeFont = font;
            addexplabel.text = "+ "+nowaddexp;
            addexplabel.fontSize = 30;
            addexplabel.depth = 30;
            addexplabel.applyGradient = false;
            addexplabel.effectStyle = UILabel.Effect.Outline;
            addexplabel.transform.SetParent(itemparentitems[selectitemindex]);
            addexplabel.transform.localScale = Vector3.one;
            addexplabel.transform.localPosition = new Vector3(0,0,0);
            addexplabel.width = 150;
            addexplabel.height = 50;
            addexplabel.transform.DOLocalMoveY(40, 1).OnComplete(()=> {
                GameObject.Destroy(go);
            });
        } else {
            Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtFailedIntimacy"), 0);
        }
    }

    /// <summary>
    /// Reply to an unlock. The server sends the new level and intimacy. The method redraws the bar,
    /// level slots and tip gradients as Updatedataui does, but keeps the selected level highlighted
    /// and leaves the spine and dialog alone.
    /// </summary>
    public void Lockitemback(UnLockIntimacyLvResponse res) {
        if (res.result == 1) {
            model.heroVo.appointment_lv = res.intimacy_lv;
            model.heroVo.tntimacy = res.intimacy;
            has_exp = (int)model.heroVo.tntimacy;
            currentlevel = (int)model.heroVo.appointment_lv;
            DataPool.dataManager.UpdateData(model.heroVo.id,currentlevel,has_exp);
            // Level 6 is the top: the bar is full, the label reads "Max Level", and nothing can be
            // raised.
            if (currentlevel >= 6) {
                ismax = true;
                expslider.fillAmount = 1;
                Explabel.text = "Max Level";
                iscanup = false;
            } else {
                expslider.fillAmount = has_exp*1.0f/uplevelexp[currentlevel-1];
                Explabel.text = has_exp + "/" + uplevelexp[currentlevel - 1];
                iscanup = has_exp >= uplevelexp[currentlevel - 1];
                ismax = false;
            }
            levellabel.text = LanguageMgr.Get("txtIntimacyLevel")+" "+currentlevel;
            for (int i = 0; i < levelparentitems.Length; i++) {
                Transform t = levelparentitems[i];
                // Slot i is locked while currentlevel < i+1. At level 3, slots 0 to 2 are open and
                // slots 3 to 5 are locked.
                t.Find("lock").gameObject.SetActive(currentlevel < i + 1);
                t.Find("noselect").gameObject.SetActive(true);
            }
            levelparentitems[selectlevel - 1].Find("noselect").gameObject.SetActive(false);
            jiesuoobj.SetActive(false);

            for (int i = 0; i < addtipparent.transform.childCount; i++) {
                UILabel tiplabel = addtipparent.transform.GetChild(i).GetComponent<UILabel>();
                // Tip i describes level i+2 and keeps the gradient until that level is reached. At
                // level 3, tips 0 and 1 are plain and the rest use the gradient.
                tiplabel.applyGradient = currentlevel < i + 2;
            }
            Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtunlocked"), 0);
        } else {
            Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtUnlockFailure"), 0);
        }
    }


    /// <summary>
    /// If a bar animation is running, it is paused and the bar jumps straight to newexp. Otherwise
    /// the bar tweens from oldexp to newexp over one second.
    /// </summary>
    void UpdateExp(float oldexp, int newexp) {
        if (sliderTween != null) {
            sliderTween.Pause();
            Explabel.text = newexp + "/" + uplevelexp[currentlevel - 1];
            expslider.fillAmount = newexp * 1.0f / uplevelexp[currentlevel - 1];
        } else {
            sliderTween = DOTween.To(() => { return oldexp; },x => {
                Explabel.text = (int)x + "/" + uplevelexp[currentlevel - 1];
                // The threshold is read from currentlevel on every tween step.
                expslider.fillAmount = x/uplevelexp[currentlevel-1];
            },newexp,1).OnComplete(()=> {
                sliderTween = null;
            });
        }
    }

    /// <summary>
    /// Coroutine for one dialog line. The first comma-separated field is parsed as an id and looked
    /// up in configErrorCodePool, whose msg_cn is shown. The label fades in over 0.2s, stays for
    /// one second, then fades out.
    /// </summary>
    IEnumerator ShowDialog(string str) {

        yield return new WaitForSeconds(0.1f);

        string[] strs = str.Split(',');
        
        // An id with no entry logs an error and shows empty text. A non-numeric field makes
        // int.Parse throw and ends the coroutine.
        if(StaticDataPool.configErrorCodePool.GetErrorVo(int.Parse(strs[0]))==null){
            Debug.LogError("配置表中没有找到对白id:"+strs[0]);
            dialogLabel.text = "";
        } else {
            dialogLabel.text = StaticDataPool.configErrorCodePool.GetErrorVo(int.Parse(strs[0])).msg_cn;
        }
        dialogLabel.gameObject.SetActive(true);
        DOTween.To(() => { return 0f; }, x => dialogLabel.alpha = x, 1f, 0.2f);
        yield return new WaitForSeconds(1f);
        DOTween.To(() => { return 1f; },x => dialogLabel.alpha = x,0f,0.2f).OnComplete(()=>
        {
            dialogLabel.gameObject.SetActive(false);
        });

        // Cleared as soon as the fade-out starts, so JiNiangdialog sees no running dialog from
        // then on.
        dialogator = null;
    }

    /// <summary>
    /// Sets the background for selectlevel, then instantiates the spine prefab named by strname
    /// under LiHui. It copies the prefab's local position, rotation, scale and LiHui's layer.
    /// Callers call OnRemove on any previous showUnit first.
    /// </summary>
    void LoadSpine(string strname) {
        LoadSpinebg(selectlevel);
        showUnit = new LiHuiShowUnit();
        showUnit.soulId  = model.heroVo.id;
        showUnit.isBreak = false;
        string str = ResourcePath.Model.data_spine;
        string str2 = FixTool.GetArrStringToString(str, "/", strname);
        GameObject gameObject = HotResources.Load<GameObject>(str2);
        GameObject gameObject2 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
        spineanim = null;
        spineanim = gameObject2.GetComponent<Yuehuispineanim>();
        showUnit.liHui = gameObject2;
        showUnit.resPrefabUnit = gameObject;
        showUnit.liHui.transform.parent = this.LiHui.transform;
        showUnit.liHui.gameObject.layer = this.LiHui.layer;
        GameObject resPrefabUnit = showUnit.resPrefabUnit;
        showUnit.liHui.transform.localPosition = resPrefabUnit.transform.localPosition;
        showUnit.liHui.transform.localRotation = resPrefabUnit.transform.localRotation;
        showUnit.liHui.transform.localScale = resPrefabUnit.transform.localScale;
        showUnit.isDynamic = true;

        UIPanel uIPanel = NGUITools.FindInParents<UIPanel>(showUnit.liHui);
        // Takes the first Transform named "BG" anywhere under the enclosing UIPanel. Its widget
        // anchors the spine's render queue.
        Transform transform =(from t in uIPanel.GetComponentsInChildren<Transform>()
        select t).ToList<Transform>().Find((Transform t) => t.name == "BG");
        UIWidget componentInChildren = transform.GetComponent<UIWidget>();

        showUnit.liHui.GetComponent<RenderQueueModifier>().Set(uIPanel, componentInChildren, true);
    }

    /// <summary>
    /// Full refresh. It reads heroVo, loads this soul's config row, then draws the bar, item icons
    /// and counts, level slots and tips. Finally it resets the selection to the current level and
    /// reloads the spine and dialog.
    /// </summary>
    public void Updatedataui(bool isyuehui) {
        isselectyuehui = isyuehui;
        has_exp = (int)model.heroVo.tntimacy;
        currentlevel = (int)model.heroVo.appointment_lv;

        List<CfgDataOpentimeVo> datalist = StaticDataPool.configDataSoulopenPool.Getpool();
        // Takes the first row whose soul_id matches, then stops. If no row matches, the arrays
        // keep their earlier values.
        for (int j = 0; j < datalist.Count; j++) {
            if (datalist[j].soul_id == model.heroVo.id) {
                // lv_exp and buff are split on '|' and parsed in step, so buff needs at least as
                // many parts as lv_exp. Example: lv_exp "500|1200" gives uplevelexp[0]=500 and
                // uplevelexp[1]=1200.
                string[] strs = datalist[j].lv_exp.Split('|');
                string[] strs2 = datalist[j].buff.Split('|');
                string[] strs3 = datalist[j].cost_item.Split('|');
                for (int i = 0; i < strs.Length; i++) {
                    uplevelexp[i] = int.Parse(strs[i]);
                    buffs[i] = int.Parse(strs2[i]);
                }
                for (int i = 0; i < strs3.Length; i++) {
                    // Each cost_item part has the form id:count. The id goes to levelids and the
                    // count to uplevelitemnum.
                    string[] exps = strs3[i].Split(':');
                    levelids[i] = int.Parse(exps[0]);
                    uplevelitemnum[i]= int.Parse(exps[1]);
                }
                break;
            }
        }
        if (currentlevel >= 6) {
			ismax = true;
			expslider.fillAmount = 1;
			Explabel.text = "Max Level";
			iscanup=false;
		} else {
			// Example: has_exp 300 with threshold 500 gives fill 0.6, label "300/500" and iscanup
			// false.
			expslider.fillAmount = has_exp * 1.0f / uplevelexp [currentlevel-1];
            Explabel.text = has_exp + "/" + uplevelexp [currentlevel-1];
            iscanup = has_exp >= uplevelexp[currentlevel-1];
            ismax = false;
		}
        levellabel.text = LanguageMgr.Get("txtIntimacyLevel") + " " + currentlevel;
        itemids = new[] { 32100, 32200, 32300, 32400 };
        for (int i = 0; i < itemids.Length; i++) {
            itemids[i] += model.heroVo.type;
            itemparentitems[i].Find("icon_property").GetComponent<UI2DSprite>().sprite2D = GameTools.LoadSpriteByItemID(itemids[i]);
            CacheItem mitem = Singleton<PackageModel>.Instance.GetItemByItemId(itemids[i]);
            var num = mitem == null ? 0 : mitem.num;
            var numlabel = itemparentitems[i].Find("num_property").GetComponent<UILabel>();
            numlabel.text = num + "";
        }
        itemsbg.SetActive(isselectyuehui);

        for (int i = 0; i < levelparentitems.Length; i++) {
            Transform t = levelparentitems[i];
            t.Find("lock").gameObject.SetActive(currentlevel < i + 1);
            t.Find("noselect").gameObject.SetActive(true);
        }
        // Highlights the slot for the current level by hiding its "noselect" overlay.
        levelparentitems[currentlevel - 1].Find("noselect").gameObject.SetActive(false);

        for (int i = 0; i < addtipparent.transform.childCount; i++) {
            UILabel tiplabel = addtipparent.transform.GetChild(i).GetComponent<UILabel>();
            // Tip i reads "LV- " + (i+2), then the hero name and that level's buff.
            tiplabel.text = "LV- "+(i+2) + model.heroVo.name+string.Format(LanguageMgr.Get("txtIncreasesHealth"), buffs[i]);
            tiplabel.applyGradient = currentlevel < i + 2;
        }
        // Each refresh moves the selection back to the highest unlocked level.
        selectlevel = currentlevel;
        if (showUnit != null) {
            showUnit.OnRemove();
            showUnit = null;
        }
        LoadSpine(model.heroVo.id + "_data" + selectlevel);
        JiNiangdialog(selectlevel);
        // Updatedataui runs on every OnEnable, so this listener is added only the first time;
        // OnDestroy removes it once.
        if (!dialoglistened) {
            // Each signal picks a new random line for the selected level.
            Messenger.AddListener(NotiConst.uiLogiv_yuehuiclick_Signal.ToString(), ClickShowDialog);
            dialoglistened = true;
        }
    }

    /// <summary>
    /// The texture changes only if one loads; otherwise the previous background stays.
    /// </summary>
    void LoadSpinebg(int level) {
        var bgTex = HotResources.Load<Texture>("Data_bg/"+model.heroVo.id+"_databg" + level);
        if (bgTex != null) bgTexture.mainTexture = bgTex;
    }

    void ClickShowDialog() {
        JiNiangdialog(selectlevel);
    }


    /// <summary>
    /// Takes the dialog_video field for the given level, splits it on '|' and drops empty entries.
    /// One entry is chosen with Random.Range, whose upper bound is exclusive. Example: "a||b|"
    /// leaves a and b, and ran is 0 or 1. Levels outside 1..6 add nothing to dialogstrs.
    /// </summary>
    void JiNiangdialog(int dialoglevel) {
        dialogstrs.Clear();
        var dialoggroup = StaticDataPool.configDataDialogPool.Getbysoulid(model.heroVo.id);
        switch (dialoglevel) {
            case 1:
                dialogstrs.Add(dialoggroup.dialog_video_1);
                break;
            case 2:
                dialogstrs.Add(dialoggroup.dialog_video_2);
                break;
            case 3:
                dialogstrs.Add(dialoggroup.dialog_video_3);
                break;
            case 4:
                dialogstrs.Add(dialoggroup.dialog_video_4);
                break;
            case 5:
                dialogstrs.Add(dialoggroup.dialog_video_5);
                break;
            case 6:
                dialogstrs.Add(dialoggroup.dialog_video_6);
                break;
        }
        List<string> templist = new List<string>();
        string[] stras = dialogstrs[0].Split('|');
        for(int i=0;i<stras.Length;i++){
            if (stras[i] != "") {
                templist.Add(stras[i]);
            }
        }
        int ran = UnityEngine.Random.Range(0,templist.Count);
        // Stops the running line first, so its coroutine cannot later hide the label or clear
        // dialogator. It also fades the current label out.
        if(dialogator!=null){
            StopCoroutine(dialogator);
            dialogator = null;
            DOTween.To(() => { return 1f; }, x => dialogLabel.alpha = x, 0f, 0.2f).OnComplete(()=>
            {
                dialogLabel.gameObject.SetActive(false);
            });
        }
        dialogator = StartCoroutine(ShowDialog(templist[ran]));
    }

    /// <summary>
    /// Dispatches on the clicked object's name. The item and level buttons share Useitemname.
    /// </summary>
    void BtnClick(GameObject goObj) {
		switch(goObj.name){
		case "fanghuiB":
			GameTools.ClosePanelIDManage(PANEL_ID.BookDataDetailPanel);
			break;
        case "ShowUI":
            showui = !showui;
            UIstate(showui);
            break;
        case "item1":
        case "item2":
        case "item3":
        case "item4":
        case "level1":
        case "level2":
        case "level3":
        case "level4":
        case "level5":
        case "level6":
            Useitemname(goObj.name);
            break;
        case "addhp":
            closehpobj.SetActive(true);
            break;
        case "closehp":
            closehpobj.SetActive(false);
            break;
        case "closehpbtn":
            closehpobj.SetActive(false);
            break;
        case "closejiesuo":
            jiesuoobj.SetActive(false);
            break;
        // Confirm in the unlock popup. It sends the unlock for jiesuolevel only when the owned
        // count is at least jiesuoneednum; otherwise it offers the shop.
        case "useritem":
                CacheItem mitem = Singleton<PackageModel>.Instance.GetItemByItemId(userjiesuoid);
                var num = mitem == null ? 0 : mitem.num;
                if (num > 0) {
                    if (jiesuoneednum <= num) {
                        GGameMsgProcess.GetInstance().SendDatalockitemInfo(model.heroVo.id,jiesuolevel);
                    } else {
                        Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("txtGoToShop"), GoToMall, null);
                    }
                } else {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("txtGoToShop"), GoToMall, null);
                }
            break;
        // The add and reduce buttons clamp usecurrent to 1..usemax, then sync the slider and the
        // label.
        case "addNumBtn":
            usecurrent++;
            if (usecurrent >= usemax) {
                usecurrent = usemax;
            }
            use_slider.value = usecurrent*1.0f / usemax;
            exchangeNumlabel.text = usecurrent + "";
            break;
        case "reduceNumBtn":
            usecurrent--;
            if (usecurrent <= 0) {
                usecurrent = 1;
            }
            use_slider.value = usecurrent * 1.0f / usemax;
            exchangeNumlabel.text = usecurrent + "";
            break;
        case "cancelBtn":
            useallobj.SetActive(false);
            break;
        case "useritemBtn":
            useallobj.SetActive(false);
            // Example: 3 items at 50 exp each set nowaddexp to 150, so the reply shows "+ 150".
            nowaddexp = usecurrent * oneaddexp;
            GGameMsgProcess.GetInstance().SendDatauseritemInfo(model.heroVo.id, adduseitemid, usecurrent);
            break;
        }
    }

    /// <summary>
    /// The last character of the name is the slot or level number. Item clicks are refused at max
    /// level or when exp is already full. Level clicks select an unlocked level, open the unlock
    /// popup for the next one, or show a tip for levels beyond it.
    /// </summary>
    public void Useitemname(string name) {
        string str = name.Substring(name.Length - 1, 1);
        if (name.Contains("item")) {
            if (ismax) {
                Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtIntimacyfull"), 0);
            } else if(iscanup) {
                Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtFullExp"), 0);
            } else {
                adduseitemid = itemids[int.Parse(str) - 1];
                selectitemindex= int.Parse(str) - 1;
                CacheItem mitem = Singleton<PackageModel>.Instance.GetItemByItemId(adduseitemid);
                var num = mitem == null ? 0 : mitem.num;
                if (num> 0) {
                    int lackexp = uplevelexp[currentlevel - 1] - has_exp;
                    ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo(adduseitemid);
                    // A single owned item is used at once with no popup.
                    if (num == 1) {
                        nowaddexp = configItemVo.value1;
                        GGameMsgProcess.GetInstance().SendDatauseritemInfo(model.heroVo.id,adduseitemid,1);
                    } else {
                        oneaddexp = configItemVo.value1;
                        // usemax is the smaller of the owned count and the items needed to fill
                        // the bar. Example: threshold 500 and has_exp 320 leave 180 missing; at 50
                        // per item that is 3.6, rounded up to 4. Owning 10 gives 4; owning 2 gives
                        // 2.
                        float maxnum = (lackexp*1.0f)/(oneaddexp);
                        double ceilnum = Math.Ceiling(maxnum);
                        if (num >= ceilnum) {
                            usemax = (int)ceilnum;
                        } else {
                            usemax = num;
                        }
                        usecurrent = usemax;
                        exchangeNumlabel.text = usecurrent + "";
                        use_slider.value = usecurrent*1.0f/usemax;
                        useallobj.transform.Find("panelFrameBg/exchangeItemR/icon_property").GetComponent<UI2DSprite>().sprite2D = GameTools.LoadSpriteByItemID(adduseitemid);
                        useallobj.SetActive(true);
                    }
                } else {
                    Singleton<SceneMgr>.Instance.CreateConfirmPanel(LanguageMgr.Get("txtGoToShop"), GoToMall, null);
                }
            }
        } else {
            if (currentlevel >= int.Parse(str)) {
                // Clears the highlight on every unlocked slot, then highlights the chosen one.
                for (int i = 0; i < currentlevel; i++) {
                    levelparentitems[i].Find("noselect").gameObject.SetActive(true);
                }
                levelparentitems[int.Parse(str) - 1].Find("noselect").gameObject.SetActive(false);
                selectlevel = int.Parse(str);
                if (showUnit != null ) {
                    showUnit.OnRemove();
                    showUnit = null;
                }
                LoadSpine(model.heroVo.id + "_data" + selectlevel);
                selectgroup.SetIndex(1);
                JiNiangdialog(int.Parse(str));
            } else if(currentlevel+1 == int.Parse(str)) {
                if (isselectyuehui) {
                    if (iscanup) {
                        // The step index is the target level minus two, so target level 3 reads
                        // index 1 of levelids and uplevelitemnum.
                        userjiesuoid = levelids[int.Parse(str)-2];
                        jiesuoneednum = uplevelitemnum[int.Parse(str)-2];
                        CacheItem mitem = Singleton<PackageModel>.Instance.GetItemByItemId(userjiesuoid);
                        ConfigItemVo configItemVo = StaticDataPool.configItemPool.GetConfigItemVo(userjiesuoid);
                        var num = mitem == null ? 0 : mitem.num;
                        jiesuoobj.transform.Find("bg/itemname").GetComponent<UILabel>().text = configItemVo.name;
                        jiesuoobj.transform.Find("bg/hasnum").GetComponent<UILabel>().text = LanguageMgr.Get("txtown") + num;
                        jiesuoobj.transform.Find("bg/tiptxt").GetComponent<UILabel>().text = "Use " + configItemVo.name + "x" + jiesuoneednum+" Unlock intimate actions "+str;
                        jiesuoobj.transform.Find("bg/itembg/itemicon").GetComponent<UI2DSprite>().sprite2D = GameTools.LoadSpriteByItemID(userjiesuoid);
                        jiesuoobj.transform.Find("bg/itembg/costNum").GetComponent<UILabel>().text = "x"+jiesuoneednum;
                        jiesuoobj.SetActive(true);
                        jiesuolevel = int.Parse(str);
                    } else {
                        Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtLackExp"), 0);
                    }
                }
            } else {
                if (isselectyuehui) {
                    Singleton<SceneMgr>.Instance.CreateTip(LanguageMgr.Get("txtunlockprevious"), 0);
                }
            }
        }
    }

    /// <summary>
    /// Confirm-panel callback that opens the mall sub-panel. obj is not used.
    /// </summary>
    void GoToMall(object obj) {
		GameTools.Open_SubPanel (PANEL_ID.MainScene_MallPanel,PANEL_ID.UpgradeGiftActivityPanel);
    }

    void UIstate(bool state) {
        leftui.SetActive(state);
        rightui.SetActive(state);
    }

     /// <summary>
     /// Handler for the CLOSEPANEL event registered in Awake.
     /// </summary>
     void ClosePanel(object obj) {
         GameTools.ClosePanelIDManage(PANEL_ID.BookDataDetailPanel);
    }

    /// <summary>
    /// Releases the spine unit and unregisters both listeners added in Awake and Updatedataui.
    /// </summary>
    void OnDestroy() {
        if (showUnit != null) {
            showUnit.OnRemove();
            showUnit = null;
        }
        GameMain.Instance.evt.RemoveListener(NotiConst.CLOSEPANEL, ClosePanel);
        Messenger.RemoveListener(NotiConst.uiLogiv_yuehuiclick_Signal.ToString(), ClickShowDialog);
    }
}
