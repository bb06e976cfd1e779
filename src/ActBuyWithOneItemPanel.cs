/*
 * Shows one discounted offer. SetActDataVo takes a StaticActBuyWithOneVo, fills the original and
 * current price labels and currency icons from its old_cost and cost rewards, and records the
 * currency type and current price. Start then draws the outcome rewards into the grid. The
 * "duihuanB" button runs OnBuyBtn, which checks the player's balance against the stored price.
 * SetActDataVo must be called before Start, since Start reads actDataVo.
 */
using UnityEngine;

public class ActBuyWithOneItemPanel : MonoBehaviour
{
    public UIGrid outcomeGrid;

    public UIButton btnBuy;
    public UILabel labBuyedNum;

    public UISprite sprMask;
    public UILabel labCostPrice;
    public UILabel labCurPrice;
    public UISprite duesprite;
    public UISprite completesprite;
    public UILabel labMaskText;
    public UISprite daysprite;
    public UISprite sprCostMoney;
    public UISprite sprCurMoney;

    public GameObject goButtonGroup;


    private StaticActBuyWithOneVo actDataVo;
    private enum MoneyType
    {
        zijin = 1,
        zuanshi = 2,
    }
    /// <summary>
    /// Stays at its default of 0, which matches neither member, if old_cost has neither diamond nor
    /// gold; OnBuyBtn then takes the diamond branch.
    /// </summary>
    private MoneyType moneyType;

    void Awake()
    {
        goButtonGroup.SetActive(false);
        GameTools.RegisterBtn(transform, "duihuanB", OnBuyBtn);
    }

    void Start()
    {
        if (!string.IsNullOrEmpty(actDataVo.outcome))
        {
            var reward = GameTools.ParseReward(actDataVo.outcome);
            GameTools.ShowCommonReward(outcomeGrid, reward);
        }
    }

    /// <summary>
    /// Holds the current price in whichever currency cost has, whatever its name; for example, cost
    /// with gold 300 and no diamond sets it to 300.
    /// </summary>
    int nDiamond = 0;
    int nLeftSingleNum = 0;
    public void OnBuyBtn()
    {
        if (moneyType == MoneyType.zijin)
        {
            if (Singleton<DataPool>.Instance.roleInfo.gold < nDiamond)
            {
                Singleton<SceneMgr>.Instance.CreateTip(
                    GameTools.GetErrCodeText(8084, Singleton<DataPool>.Instance.roleInfo.gold.ToString()));
                return;
            }
        }
        else
        {
            if (Singleton<DataPool>.Instance.roleInfo.diamond < nDiamond)
            {
                Singleton<SceneMgr>.Instance.CreateTip(
                    GameTools.GetErrCodeText(8085, Singleton<DataPool>.Instance.roleInfo.diamond.ToString()));
                return;
            }
        }
        // Reached only when the balance check passed, since both shortfall branches return first.
        if (nLeftSingleNum == 0)
        {
            Singleton<SceneMgr>.Instance.CreateTip(
                GameTools.GetErrCodeText(8086));

        }
    }

    public void SetActDataVo(StaticActBuyWithOneVo vo)
    {
        actDataVo = vo;
        var rewardOriginal = GameTools.ParseReward(actDataVo.old_cost);
        // Diamond takes precedence: if old_cost carries both diamond and gold, only the diamond
        // amount and the zuanshi icons are used.
        if (rewardOriginal.diamond != 0)
        {
            labCostPrice.text = rewardOriginal.diamond.ToString();
            sprCostMoney.spriteName = "zuanshi"; 
            sprCurMoney.spriteName = "zuanshi"; 
            moneyType = MoneyType.zuanshi;
        }
        else if (rewardOriginal.gold != 0)
        {
            labCostPrice.text = rewardOriginal.gold.ToString();
            sprCostMoney.spriteName = "zijin";
            sprCurMoney.spriteName = "zijin";
            moneyType = MoneyType.zijin;
        }

        var rewardPreferential = GameTools.ParseReward(actDataVo.cost);
        
        if (rewardPreferential.diamond != 0)
        {
            labCurPrice.text = rewardPreferential.diamond.ToString();
            nDiamond = rewardPreferential.diamond;
        }
        else if (rewardPreferential.gold != 0)
        {
            labCurPrice.text = rewardPreferential.gold.ToString();
            nDiamond = rewardPreferential.gold;
        }
    }

}
