/*
 * Lets the player set or change their nickname. A caller sets the guide or server-merge flag right
 * after creating the panel, before Unity runs Start, which uses the flags and change_names to pick
 * the layout and depth. Confirming checks the text against the mask word pool and for surrogate
 * characters, may ask for a diamond payment, and then sendChangeName checks the UTF-8 length and
 * sends the packet. Event 2017 closes the panel.
 */
using System;
using System.Collections.Generic;
using com.torlebex.xxjn.proto;
using Core;
using UnityEngine;

public class SetNamePanel : MonoBehaviour
{
    public GameObject okBtn0;
	public GameObject okBtn1;
    public GameObject cancelBtn;
    public GameObject randomBtn;
    public UILabel nameTxt;

    public UILabel labChangeNameCost;
	public UILabel labHeFuTip;

    /// <summary>
    /// Both flags default to false, which gives the change_names-driven layout unless a setter runs
    /// before Start.
    /// </summary>
    private bool isGuide = false;
    private bool isHeFuChangeName = false;

    public GameObject goConsume;
    public void SetOpenTypePanel(bool isGuide)
    {
        this.isGuide = isGuide;
    }

    public void SetHeFuChangeName(bool isHeFu) {
        this.isHeFuChangeName = isHeFu;
    }

	void Start () 
    {
        UIEventListener.Get(okBtn0).onClick = onClick;
		UIEventListener.Get(okBtn1).onClick = onClick;
        UIEventListener.Get(cancelBtn).onClick = onClick;
        UIEventListener.Get(randomBtn).onClick = onClick;
		
		GameMain.Instance.evt.AddListener(2017, resp_changeName);

        labHeFuTip.gameObject.SetActive(false);

        // Guide and merge modes both hide the cost area and show okBtn0 with the text for code
        // 1104 at depth 1005; merge mode also shows the merge tip.
        if (isGuide)
        {
            goConsume.SetActive(false);
            okBtn0.SetActive(true);
            nameTxt.text = GameTools.GetErrCodeText(1104);
            GetComponent<UIPanel>().depth = 1005;
        }
        else if (isHeFuChangeName)
        {
            goConsume.SetActive(false);
            okBtn0.SetActive(true);
            nameTxt.text = GameTools.GetErrCodeText(1104);
            GetComponent<UIPanel>().depth = 1005;
            labHeFuTip.gameObject.SetActive(true);
        }
        else
        {
            // With two or more earlier changes, the current nickname is prefilled and the cost
            // label stays visible at depth 350; otherwise the cost label is hidden.
            if (Singleton<RoleModel>.Instance.change_names >= 2)
            {
                GetComponent<UIPanel>().depth = 350;
                nameTxt.text = Singleton<DataPool>.Instance.roleInfo.nickname;
                goConsume.SetActive(true);
                okBtn0.SetActive(false);
            }
            else
            {
                goConsume.SetActive(true);
                labChangeNameCost.gameObject.SetActive(false);
                okBtn0.SetActive(false);
                nameTxt.text = GameTools.GetErrCodeText(1104);
                GetComponent<UIPanel>().depth = 1005;
            }
        }
	}

    private void randomName() {
        List<CfgRandomNameVo> xingList = new List<CfgRandomNameVo>();
        List<CfgRandomNameVo> mingList1 = new List<CfgRandomNameVo>();
        List<CfgRandomNameVo> mingList2 = new List<CfgRandomNameVo>();


        // Splits the name pool by id. Ids up to roleNameXingMustId go to the first list, ids above
        // that up to roleNameMingMustId go to the second, and the rest go to the third.
        foreach(CfgRandomNameVo cfgRandomNameVo in StaticDataPool.configRandomNamePool.getList()){
            if(cfgRandomNameVo.id <= AppConst.roleNameXingMustId){
                xingList.Add(cfgRandomNameVo);
            }
            else if(cfgRandomNameVo.id > AppConst.roleNameXingMustId && cfgRandomNameVo.id <= AppConst.roleNameMingMustId){
                mingList1.Add(cfgRandomNameVo);
            }
            else{
                mingList2.Add(cfgRandomNameVo);
            }
        }


        System.Random system = new System.Random();
        // 这里不用0 因为传name为空
        int _xingId = system.Next(1, xingList.Count);

        System.Random system1 = new System.Random();
        int _mingId1 = system1.Next(1, mingList1.Count);

        System.Random system2 = new System.Random();
        int _mingId2 = system2.Next(1, mingList2.Count);


        // The name is the first two picks joined directly, then a middle dot, then the third pick.
        nameTxt.text = FixTool.GetArrStringToString(new string[] { xingList[_xingId].name,mingList1[_mingId1].name,"·",mingList2[_mingId2].name});
    }

    void onClick(GameObject goObj) {
        int modifyNamePrice = GameTools.GetConstForClientValue(85);
        switch(goObj.name){
            case "backBtn":
                close();
                break;
			case "okBtn0":
			case "okBtn1":
				if (StaticDataPool.configMaskWordPool.GetInMaskWordBeing(nameTxt.text))
                {
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8115), 0.0f);
                    return;
                }
				
				// \p{Cs} matches surrogate code units, so any character outside the Basic
				// Multilingual Plane, such as most emoji, is rejected with the same tip as a
				// masked word.
				bool _flag = System.Text.RegularExpressions.Regex.IsMatch(nameTxt.text, @"\p{Cs}");
				if(_flag){
                    Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(8115), 0.0f);
					return;
				}
				
					
				if(isGuide || isHeFuChangeName){
					sendChangeName(null);
				}else{
					// Only more than two earlier changes cost diamonds. With too few diamonds, a
					// confirm panel offers GameTools.buyDiamond; otherwise it shows the price and
					// calls sendChangeName on confirm.
					if (!isHeFuChangeName && Singleton<RoleModel>.Instance.change_names > 2)
					{
						if (Singleton<DataPool>.Instance.roleInfo.diamond < GameTools.GetConstForClientValue(85))
						Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039),
						   new Action<object>(GameTools.buyDiamond),null); 
						else
						Singleton<SceneMgr>.Instance.CreateConfirmPanel(
								GameTools.GetErrCodeText(8116, new string[] { modifyNamePrice.ToString() }),
								   new Action<object>(sendChangeName), null, null, null, 0);
					}
					else
					{
						sendChangeName(null);
					}
				}
				
                break;
            case "cancelBtn":
                close();
                break;
            case "randomBtn":
                randomName();
                break;
        }
    }

    void sendChangeName(object obj) {
        byte[] _str = System.Text.Encoding.UTF8.GetBytes(nameTxt.text);
        int _strL = _str.Length;

        // The limit is counted in UTF-8 bytes, three per unit of roleNameLimitLength. With a limit
        // of 6, the 18 bytes allow six 3-byte CJK characters or eighteen ASCII letters.
        if (_strL <= AppConst.roleNameLimitLength * 3)
        {
            ChangeNamePacket _vo = new ChangeNamePacket();
            _vo.data.nickname = nameTxt.text;
            GameMain.Instance.Send(_vo);
        }
        else
        {
            Singleton<SceneMgr>.Instance.CreateTip(GameTools.GetErrCodeText(2122), 0.0f, false);
        }
    }



    void resp_changeName(object obj) {
        close();
    }

    /// <summary>
    /// The panel has no OnDestroy, so the listener is removed here, and every path in this class
    /// that destroys the panel goes through this method.
    /// </summary>
    void close() {
        GameMain.Instance.evt.RemoveListener(2017, resp_changeName);

        Destroy(this.gameObject);
    }

}
