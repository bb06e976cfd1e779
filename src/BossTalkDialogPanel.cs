/*
 * Types a dialogue line out one character at a time under a speaker name. It appears beside either
 * a portrait from SetContent or a boss skeleton model loaded by SetBossContent. Once the full text
 * shows, hiding is scheduled three seconds later; a click completes the text first and hides on
 * the next click. Hiding removes the portrait only in the SetContent case, invokes clickSignal and
 * destroys the panel.
 */
using System;
using UnityEngine;

public class BossTalkDialogPanel : MonoBehaviour {
	public GameObject bg;
	public float showOneWordTime = 0.2f;
	private float showWordTime = 0f;
	public UILabel contentLabel;
	public UILabel npcNameLabel;
	private string word;
	private int wordIndex = 0;

    public Action clickSignal;
	private void Start() {
		UIEventListener.Get(bg).onClick=BtnClick;
	}
	public void SetContent(int avator,string name,string content) {
        // True marks portrait mode, so hiding also removes the current portrait unit.
        bType = true;
		this.word = content;
		this.contentLabel.text = "";
		this.npcNameLabel.text = name;
		this.wordIndex = 0;
        UILiHuiManager.Instance.SpawnJiNiangLiHui(this.gameObject, avator, UI_LiHui_Source.BossNpcDailoguePanel,false);
	}

    public GameObject goBoss = null;

    private bool bType = false;
    public void SetBossContent(int idBossDay,string content)
    {
        bType = false;
        WorldBossDetailVo vo = StaticDataPool.staticWorldBossDetailVoPool.GetVoData(idBossDay);
        if (vo != null)
        {
            string bossName = vo.boss_name;
            int BossId = vo.boss_id;

            string path = ResourcePath.Model.Boss.prePath + "/" + BossId;
            GameObject pre = HotResources.Load<GameObject>(path);
            goBoss = GameObject.Instantiate(pre);
            GameObject root = this.transform.Find("LiHuiR").gameObject;
            if (goBoss != null && root != null)
            {
                goBoss.layer = LayerMask.NameToLayer("UI");
                Transform t = goBoss.transform;
                t.parent = root.transform;
                t.localPosition = Vector3.zero;
                t.localRotation = Quaternion.identity;
                // The negative x scale mirrors the model horizontally at fifty times its size.
                t.localScale = new Vector3(-50f, 50f, 1f);
                goBoss.GetComponent<MeshRenderer>().sortingLayerName = "Default";
                goBoss.GetComponent<SkeletonAnimation>().loop = true;
                goBoss.GetComponent<SkeletonAnimation>().AnimationName = null;
            }

            this.word = content;
            this.contentLabel.text = "";
            this.npcNameLabel.text = bossName;
            this.wordIndex = 0;
        }
    }



	void Update () {
		this.showWordTime -= Time.deltaTime;
		if (this.showWordTime <= 0f) {
			// wordIndex runs from 0 up to Length inclusive, so the last step shows the whole line.
			// For "Hi" it shows "", "H", "Hi", then index 3 reaches the else branch.
			if (this.wordIndex <= this.word.Length) {
				this.contentLabel.text = this.word.Substring(0,this.wordIndex);
				this.wordIndex++;
				this.showWordTime = this.showOneWordTime;
			}else {
				// The huge timer keeps this branch from scheduling the hide again on later frames.
				this.showWordTime = 99999f;
				this.Invoke("HideBattleDialogPanel",3f);
			}

		}
	}
	private void HideBattleDialogPanel()
	{
		// When the hide comes from a click, this cancels the still pending timed call.
		this.CancelInvoke("HideBattleDialogPanel");
        if(bType)
		UILiHuiManager.Instance.RemoveCurShowUnit();

        if (clickSignal != null) clickSignal();
		NGUITools.Destroy(gameObject);
	}

    public bool IsFinishShow() {
        if (this.wordIndex < this.word.Length)
            return false;
        else
            return true;
    }

    public void SetFinishText() {
        this.contentLabel.text = this.word.Substring(0, this.word.Length);
        this.wordIndex = this.word.Length;
    }

	private void BtnClick(GameObject goObj)
	{
        if (IsFinishShow()) {
            // Unhooking first keeps a second click before destruction from hiding twice.
            UIEventListener.Get(bg).onClick -= BtnClick;
            HideBattleDialogPanel();
        } else {
            SetFinishText();
        }
	}
	
}
