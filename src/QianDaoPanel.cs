/*
 * Drives the monthly sign-in page. On enable it reads the sign-in counts from RoleModel, fills the
 * labels and the sign/make-up button, and binds each grid child to one SignInVo for the server
 * month. It then subscribes to RoleModel's three sign-in signals. Any of those signals re-runs the
 * whole refresh through ResponseView, which also opens Vip_QianDaoPanel with the reward of the
 * latest signed day. The UIhuanrao highlight is moved under whichever SignItem asks for it.
 */
using System.Collections.Generic;
using System.Linq;
using Core;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using com.torlebex.xxjn.proto;

public class QianDaoPanel : MonoBehaviour
{
	public UIGrid grid;
	public GameObject btnRetroact;
    public UILabel labTodayStatus;
    public UILabel labMonthStatus;
    public UILabel labRetroactNum;
    public UILabel labRetroactTip;
    public UILabel labResetTip;
    public UILabel btnName;
	public SignItem item = null;

    private int signDay = 0; // 签到天数
    private int retroactDay = 0; // 补签天数

	private List<SignItem> signInItems = new List<SignItem>(); 

	private float awakeTime = 0f;
	private float updateTime = 0f;
	private bool istime = true;

    public void OnEnable()
    {
        // All three signals share ResponseView; OnDisable removes the same three handlers, so
        // repeated enabling does not stack them.
        RoleModel.Instance.signInDaysChangeSignal += ResponseView;
        RoleModel.Instance.signInedChangeSignal += ResponseView;
        RoleModel.Instance.signInBuDaysChangeSignal += ResponseView;
	    // Assigning with = replaces any earlier click handler instead of adding another one.
	    UIEventListener.Get(btnRetroact).onClick = BtnClick;
	    InitData();
	    InitLabel();
	    InitBtnState();
	    // awakeTime and the istime flag let Update log, once per enable, how long it took from
	    // enabling to the first frame.
	    awakeTime = Time.realtimeSinceStartup;
	    InitView();
	    istime = true;
    }
	public GameObject UIhuanrao;
    /// <summary>
    /// Reparents the shared highlight under the given item with a fixed offset and scale; when
    /// hiding, it is only deactivated and left where it is.
    /// </summary>
    public void SetUIHuanraoView(bool bShow, GameObject go)
    {
	    if (bShow)
	    {
		    UIhuanrao.transform.parent = go.transform;
		    UIhuanrao.transform.localPosition = new Vector3(0f, -11f, 0f);
		    UIhuanrao.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
	    }
		UIhuanrao.SetActive(bShow);
    }

    public void OnDisable()
    {
        RoleModel.Instance.signInDaysChangeSignal -= ResponseView;
        RoleModel.Instance.signInedChangeSignal -= ResponseView;
        RoleModel.Instance.signInBuDaysChangeSignal -= ResponseView;
    }

	public void Update()
	{
		if (istime)
		{
			updateTime = Time.realtimeSinceStartup;
			istime = false;
			Debug.Log("界面打开耗费时间为：" + (updateTime - awakeTime).ToString());
		}
	}

	/// <summary>
	/// 初始化界面
	/// </summary>
	private void InitView()
	{
		signInItems.Clear();
		UIhuanrao.SetActive(false);
		int time = DataPool.Instance.GetServerTime();
		MyDateTime dt = new MyDateTime(time);
		// dayCount holds the month number of the server time; only config rows for that month are
		// kept.
		int dayCount = dt.time.Month;
		List<SignInVo> signInVoList = new List<SignInVo>();

		foreach (var cfgVo in StaticDataPool.configSignInPool.getList())
		{
			if (cfgVo.month == dayCount)         
			{
				SignInVo vo = new SignInVo();
				vo.cfgSign = cfgVo;
				signInVoList.Add(vo);
			}
		}

		// Sorted by the day property, which is config day minus one, so index 0 is the first day
		// of the month.
		signInVos = signInVoList.OrderBy(t => t.day).ToArray();

		// Grid children are matched to sorted rows by position, and child i shows day i+1; the
		// month needs at least as many rows as the grid has children.
		for (int i = 0; i < grid.transform.childCount; i++)
		{
			SignItem ss = grid.transform.GetChild(i).GetComponent<SignItem>();
			ss.InitModel(new object[] { this, signInVos[i], i + 1 });
			signInItems.Add(ss);
		}

	    grid.Reposition();

	}

	/// <summary>
	/// 根据回馈重新初始化界面
	/// </summary>
	/// <param name="obj"></param>
    private void resp_signIn(object obj)
    {
	    Debug.Log(" signInDays " + RoleModel.Instance.signInDays);
	    Debug.Log(" signIned " + RoleModel.Instance.signIned.ToString());

	
	    UIhuanrao.SetActive(false);
    }


    public void ResponseView(RoleModel rolemodel)
    {
	    // Counts are refreshed first because the labels and button read them. ShowReward runs
	    // before InitView, so it indexes the signInVos array built by the previous InitView call.
	    InitData();
	    InitLabel();
	    InitBtnState();
	    ShowReward();
	    InitView();
    }

    /// <summary>
    /// 初始化本次获得的奖励
    /// </summary>
    private void InitData()
    {
		signDay = RoleModel.Instance.SignDay;
		retroactDay = RoleModel.Instance.signInBuDays;
    }

    /// <summary>
    /// 初始化标签
    /// </summary>
    private void InitLabel()
    {
        if (RoleModel.Instance.signIned) labTodayStatus.text = GameTools.GetErrCodeText(3056);  //本月已签 单例属性 0未 1已
        else labTodayStatus.text = GameTools.GetErrCodeText(3057);  //本月未签
        //签到天数
        labMonthStatus.text = GameTools.GetErrCodeText(3058, signDay.ToString()); //本月累计签到天数  服务器返回的签到天数
        //补签日数
        labRetroactNum.text = GameTools.GetErrCodeText(3059, retroactDay.ToString()); //本月可补签天数：  服务器返回的补签天数

        //补签消费
        labRetroactTip.text = GameTools.GetErrCodeText(3061, Formula.GetSignInBuCost(RoleModel.Instance.signInTodayBuDaysYet).ToString()); //每多补签1天，每日补
    }

    /// <summary>
    ///初始化按钮状态
    /// </summary>
    private void InitBtnState()
    {
        // Before today's sign-in the button always shows; afterwards it becomes the make-up button
        // and is hidden when no make-up days remain.
        if (!RoleModel.Instance.signIned)
        {
            btnName.text = GameTools.GetErrCodeText(3065); //今日签到
            btnRetroact.SetActive(true);
            btnName.gameObject.SetActive(true);
        }
        else
        {
            btnName.text = GameTools.GetErrCodeText(3066); //补签
            if (retroactDay > 0)
            {
                btnRetroact.SetActive(true);

                btnName.gameObject.SetActive(true);
            }
            else
            {
                btnRetroact.SetActive(false);

                btnName.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 点击签到按钮
    /// </summary>
    /// <param name="go"></param>
    private void BtnClick(GameObject go)
    {
            if (!RoleModel.Instance.signIned)
            {
                GGameMsgProcess.GetInstance().SendSignIn(0);
            }
            else
                GameTools.UseCurrencyInBattle(GameTools.CurrencyType.diamond,
                    Formula.GetSignInBuCost(RoleModel.Instance.signInTodayBuDaysYet), Core.GGameMsgProcess.GetInstance().SendSignIn,
                    1, 1084);
    }


    public void ShowReward()
    {
	    // Both guards keep signDay within 1..signInVos.Length, so signDay-1 is a valid index; for
	    // example, signDay 3 reads signInVos[2].
	    if (signDay > signInVos.Length) return;
		if ((signDay - 1 < 0)) return;
        var panel1 = Singleton<SceneMgr>.Instance.current.panels[PANEL_ID.WEALPANEL_VipQianDao] as Vip_QianDaoPanel;
        // The VIP variant is chosen only when the row needs a VIP level above zero and the role
        // meets it; otherwise needVipLevel records the row's level, which may be 0.
        if (signInVos[signDay - 1].cfgSign.vip_lv > 0 && RoleModel.Instance.vipLv >= signInVos[signDay - 1].cfgSign.vip_lv)
        {
            panel1.state = QianDao_HuoDeState.signWithVIP;
        }
        else
        {
            panel1.needVipLevel = signInVos[signDay - 1].cfgSign.vip_lv;
            panel1.state = QianDao_HuoDeState.signNoVip;
        }
	    var reward = GameTools.ParseReward(signInVos[signDay - 1].cfgSign.reward, int.MaxValue);
		var items = GameTools.ParseArrayList(reward);
		panel1.reward = items[0];
	    panel1.Show();
    }


    SignInVo[] signInVos;
}

public class SignInVo
{
	public CfgSignInVo cfgSign;

	/// <summary>
	/// Used as the sort key in QianDaoPanel.InitView.
	/// </summary>
	public int day { get { return cfgSign.day - 1; } }

	public object reward
	{
		// Parses the config reward again on every read and returns only the first parsed item.
		get
		{
			var reward = GameTools.ParseReward(cfgSign.reward, int.MaxValue);
			var items = GameTools.ParseArrayList(reward);
			return items[0];
		}
	}

	public enum State
	{
		noSign = 0,    //未签到
		Sign = 1,      //已签到
		SignButCanVip = 2, //签到 VIP可以双倍
		SignButCanNotVip = 3, //签到 VIP不能双倍
		CanNotSign = 4,     //不可补签
	}

	public enum SignInState
	{
		signIn = 0,    //刚领取的奖励
		signBu = 1,      //补签的
		signNo = 2,     //未签的
		signCan = 3,   //可领取
		signVip = 4,    //可VIP翻倍
	}
}
