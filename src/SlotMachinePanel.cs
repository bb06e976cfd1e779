/*
 * Renders three draw pools on one Unity panel and sends a draw request when a buy button is
 * pressed. onGetManu takes a GetManuResponse and keeps it in muData. It works out each ten-draw
 * price from an optional ActBuildUnit override or from config. Then, for each ManuUnit with manuId
 * 1, 2 or 3, it fills price labels and sprites from how many of that pool's item the player holds,
 * and starts a TimeWarch countdown whose callback marks the pool free. BtnClick reads the cached
 * units, free flags and ten-draw prices to choose between a currency prompt and sending a
 * CManuPacket. OnResponseBuild re-renders from muData, so onGetManu must have run first.
 */
using com.torlebex.xxjn.proto;

public class SlotMachinePanel : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// Declaration order gives ManuNone the value 0 through ManuEquip the value 3.
	/// </summary>
	public enum ManuType
	{
		ManuNone,
		ManuGold,
		ManuDiamond,
		ManuEquip
	}

	/// <summary>
	/// Read by BtnClick's single gold draw; set by onGetManu and CommonEndTimeCallBack.
	/// </summary>
	private bool commonFree = false;

	/// <summary>
	/// Set true by AdvanceEndTimeCallBack; BtnClick skips the diamond prompt for a single pool-2
	/// draw while this is true.
	/// </summary>
	private bool advanceFree = false;

	/// <summary>
	/// Same role as advanceFree, for pool 3.
	/// </summary>
	private bool equipFree = false;

	public UILabel txtCommonOnePrice;

	public UnityEngine.GameObject goCommonOnePic;

	public UILabel txtCommonTenPrice;

	public UnityEngine.GameObject btnCommonBuyOne;

	public UnityEngine.GameObject btnCommonBuyTen;

	public TimeWarch commonTimeWarch;

	public UILabel txtAdvanceOnePrice;

	public UnityEngine.GameObject goAdvanceOnePic;

	public UILabel txtAdvanceTenPrice;

	public UILabel oneTipsLab;

	public UILabel tenTipsLab;

	public UnityEngine.GameObject eventTipsOne;

	public UnityEngine.GameObject eventTipsTwo;

	/// <summary>
	/// Compared against singleNum + 1, so with the value 1 the one-draw tip shows only when
	/// singleNum is 0.
	/// </summary>
	private static readonly int[] singleNums = new int[1]
	{
		1
	};

	/// <summary>
	/// Compared against tenNum + 1, so the alternate ten-draw tip text is used when tenNum is 0 or
	/// 1.
	/// </summary>
	private static readonly int[] tenNums = new int[2]
	{
		1,
		2
	};

	public UnityEngine.GameObject btnAdvanceBuyOne;

	public UnityEngine.GameObject btnAdvanceBuyTen;

	public UnityEngine.GameObject btnReward;

	public TimeWarch advanceTimeWarch;

	public BoxItemGrid[] cells;

	public UILabel txtVipPrice;

	public UnityEngine.GameObject btnVip;

	/// <summary>
	/// Kept so that OnResponseBuild can re-render with new overrides without a fresh response.
	/// </summary>
	private GetManuResponse muData;

	private ManuUnit commonManu;

	private ManuUnit advanceManu;

	/// <summary>
	/// Ten-draw prices: the override unit's value if one was passed to onGetManu, otherwise the
	/// config ten_cost. BtnClick compares the player's currency against these.
	/// </summary>
	private int gold10 = 0;

	private int soulDiamond10 = 0;

	private int equipDiamond10 = 0;

	public UnityEngine.GameObject OneCommonHong;

	public UnityEngine.GameObject OneAdvanceHong;

	public UI2DSprite oneGoldSprite;

	public UI2DSprite tenGoldSprite;

	public UI2DSprite oneDiamondSprite;

	public UI2DSprite tenDiamondSprite;

	public UILabel labEquipOnePrice;

	public UI2DSprite sprEquipOneDiamond;

	public UI2DSprite sprEquipTenDiamond;

	public UILabel labEquipTenPrice;

	public UnityEngine.GameObject btnEquipBuyOne;

	public UnityEngine.GameObject btnEquipBuyTen;

	public TimeWarch equipTimeWarch;

	private ManuUnit equipManu;

	public UnityEngine.GameObject OneEquipHong;

	public UILabel labEquipOneTips;

	public UILabel labEquipTenTips;

	public UnityEngine.GameObject ActGoldTenTips;

	public UnityEngine.GameObject ActSoulTenTips;

	public UnityEngine.GameObject ActEquipTenTips;

	public UILabel actSoulLabel;

	public UI2DSprite actSoulIcon;

	public UnityEngine.GameObject actSoulRoot;

	/// <summary>
	/// All eight buttons share BtnClick, which picks its branch by the GameObject's name. Renaming
	/// a button object in the scene changes or disables its action.
	/// </summary>
	private void Start()
	{
		UIEventListener.Get(btnCommonBuyOne).onClick = BtnClick;
		UIEventListener.Get(btnCommonBuyTen).onClick = BtnClick;
		UIEventListener.Get(btnAdvanceBuyOne).onClick = BtnClick;
		UIEventListener.Get(btnAdvanceBuyTen).onClick = BtnClick;
		UIEventListener.Get(btnEquipBuyOne).onClick = BtnClick;
		UIEventListener.Get(btnEquipBuyTen).onClick = BtnClick;
		UIEventListener.Get(btnVip).onClick = BtnClick;
		UIEventListener.Get(btnReward).onClick = BtnClick;
	}

	/// <summary>
	/// Re-renders only when at least one override is present. It passes the stored muData, so it
	/// depends on an earlier onGetManu call.
	/// </summary>
	public void OnResponseBuild(ActBuildUnit goldUnit, ActBuildUnit soulUnit, ActBuildUnit equipUnit, ActBuildUnit soulRateUnit)
	{
		if (goldUnit != null || soulUnit != null || equipUnit != null || soulRateUnit != null)
		{
			onGetManu(muData, goldUnit, soulUnit, equipUnit, soulRateUnit);
		}
	}

	/// <summary>
	/// Overrides default to null, which makes each ten-draw price fall back to config. Units are
	/// handled in list order, and each sets widgets only for its own pool.
	/// </summary>
	public void onGetManu(GetManuResponse vo, ActBuildUnit goldUnit = null, ActBuildUnit soulUnit = null, ActBuildUnit equipUnit = null, ActBuildUnit soulRateUnit = null)
	{
		// The hero name and icon come from config by soul_id. The whole group is hidden when no
		// rate unit is given.
		if (soulRateUnit != null)
		{
			actSoulRoot.SetActive(true);
			ConfigHeroVo configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soulRateUnit.soul_id);
			actSoulLabel.text = configHeroVo.name;
			GameTools.ShowSoulQIcon(actSoulIcon, soulRateUnit.soul_id);
		}
		else
		{
			actSoulRoot.SetActive(false);
		}
		// Single-draw prices come from config records 1, 2 and 3, matching manuId. These are shown
		// only when the player holds none of the pool's item.
		int goldCost = StaticDataPool.configManuPool.GetConfigManuVo(1).cost;
		int soulCost = StaticDataPool.configManuPool.GetConfigManuVo(2).cost;
		int equipCost = StaticDataPool.configManuPool.GetConfigManuVo(3).cost;
		// For example, if goldUnit.value is 900, gold10 becomes 900 whatever ten_cost says.
		if (goldUnit != null)
		{
			gold10 = goldUnit.value;
		}
		else
		{
			gold10 = StaticDataPool.configManuPool.GetConfigManuVo(1).ten_cost;
		}
		if (soulUnit != null)
		{
			soulDiamond10 = soulUnit.value;
		}
		else
		{
			soulDiamond10 = StaticDataPool.configManuPool.GetConfigManuVo(2).ten_cost;
		}
		if (equipUnit != null)
		{
			equipDiamond10 = equipUnit.value;
		}
		else
		{
			equipDiamond10 = StaticDataPool.configManuPool.GetConfigManuVo(3).ten_cost;
		}
		// Stored before the loop because the loop iterates this field.
		muData = vo;
		for (int i = 0; i < muData.unit.Count; i++)
		{
			ManuUnit manuUnit = muData.unit[i];
			int manuId = manuUnit.manuId;
			// manuId 1 falls past this block to the gold code below. manuId 2 takes the inner
			// else, 3 takes the equip code, and any other id is skipped by continue.
			if (manuId != 1)
			{
				if (manuId != 2)
				{
					if (manuId != 3)
					{
						continue;
					}
					// The item id comes from constant record 90; a missing item counts as 0.
					CfgConstVo equipConst = StaticDataPool.configConstPool.GetCfgConstVo(90);
					CacheItem equipItem = Singleton<PackageModel>.Instance.GetItemByItemId(equipConst.value);
					int equipItemCount = 0;
					if (equipItem != null)
					{
						equipItemCount = equipItem.num;
					}
					UnityEngine.Sprite equipItemSprite = FixTool.LoadSprite("Icon/item/24402");
					UnityEngine.Sprite equipDiamondSprite = FixTool.LoadSprite("Icon/money/diamond");
					// Three tiers. With 10 or more items, both draws are paid in items. With 1 to
					// 9, the single draw uses an item and the ten-draw uses diamonds. With none,
					// both use diamonds. For example, with 4 items the one label reads "4/1" and
					// the ten label shows equipDiamond10.
					if (equipItemCount >= 10)
					{
						labEquipOnePrice.text = $"{equipItemCount}/1";
						labEquipTenPrice.text = $"{equipItemCount}/10";
						sprEquipOneDiamond.gameObject.SetActive(true);
						sprEquipTenDiamond.gameObject.SetActive(true);
						sprEquipOneDiamond.sprite2D = equipItemSprite;
						sprEquipTenDiamond.sprite2D = equipItemSprite;
					}
					else if (equipItemCount >= 1)
					{
						labEquipOnePrice.text = $"{equipItemCount}/1";
						// The tip shows only when an override exists, formatted with its
						// view_value.
						if (equipUnit != null)
						{
							ActEquipTenTips.SetActive(true);
							ActEquipTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, equipUnit.view_value);
						}
						else
						{
							ActEquipTenTips.SetActive(false);
						}
						labEquipTenPrice.text = equipDiamond10.ToString();
						sprEquipOneDiamond.gameObject.SetActive(true);
						sprEquipTenDiamond.gameObject.SetActive(true);
						sprEquipOneDiamond.sprite2D = equipItemSprite;
						sprEquipTenDiamond.sprite2D = equipDiamondSprite;
					}
					else
					{
						labEquipOnePrice.text = $"{equipCost}";
						if (equipUnit != null)
						{
							ActEquipTenTips.SetActive(true);
							ActEquipTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, equipUnit.view_value);
						}
						else
						{
							ActEquipTenTips.SetActive(false);
						}
						labEquipTenPrice.text = equipDiamond10.ToString();
						sprEquipOneDiamond.gameObject.SetActive(true);
						sprEquipTenDiamond.gameObject.SetActive(true);
						sprEquipOneDiamond.sprite2D = equipDiamondSprite;
						sprEquipTenDiamond.sprite2D = equipDiamondSprite;
					}
					// Cached for BtnClick's single-draw check, which reads freeTm.
					equipManu = manuUnit;
					// A positive freeTm starts a countdown that calls EquipEndTimeCallBack when it
					// ends. Otherwise the pool is free now, and the callback runs at once,
					// overwriting the one-draw price label set above.
					if (manuUnit.freeTm > 0)
					{
						OneEquipHong.SetActive(false);
						equipFree = false;
						equipTimeWarch.SetIntervalTime(manuUnit.freeTm, EquipEndTimeCallBack, "", GameTools.GetErrCodeText(8177));
					}
					else
					{
						equipTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
						OneEquipHong.SetActive(true);
						equipFree = true;
						EquipEndTimeCallBack();
					}
					// Reset before the loops below, so a tip left over from an earlier render does
					// not persist.
					labEquipOneTips.gameObject.SetActive(false);
					labEquipTenTips.text = GameTools.GetErrCodeText(3209);
					// Pool 2 also writes eventTipsTwo, so whichever of these units comes later in
					// muData.unit decides its final state.
					if (manuUnit.singleNum >= 1)
					{
						eventTipsTwo.SetActive(false);
					}
					else
					{
						eventTipsTwo.SetActive(true);
					}
					// For example, singleNum 0 gives 0 + 1 == 1, so the one-draw tip is shown.
					int[] equipSingleNums = singleNums;
					foreach (int equipSingleNum in equipSingleNums)
					{
						if (manuUnit.singleNum + 1 == equipSingleNum)
						{
							labEquipOneTips.gameObject.SetActive(true);
							break;
						}
					}
					int[] equipTenNums = tenNums;
					// For example, tenNum 1 gives 2, which is in tenNums, so text 3208 replaces
					// 3209.
					foreach (int equipTenNum in equipTenNums)
					{
						if (manuUnit.tenNum + 1 == equipTenNum)
						{
							labEquipTenTips.text = GameTools.GetErrCodeText(3208);
							break;
						}
					}
				}
				else
				{
					// Pool 2 uses the item id from constant record 19 and follows the same three
					// price tiers as pool 3.
					CfgConstVo soulConst = StaticDataPool.configConstPool.GetCfgConstVo(19);
					CacheItem soulItem = Singleton<PackageModel>.Instance.GetItemByItemId(soulConst.value);
					int soulItemCount = 0;
					if (soulItem != null)
					{
						soulItemCount = soulItem.num;
					}
					UnityEngine.Sprite soulItemSprite = FixTool.LoadSprite("Icon/item/24401");
					UnityEngine.Sprite soulDiamondSprite = FixTool.LoadSprite("Icon/money/diamond");
					if (soulItemCount >= 10)
					{
						txtAdvanceOnePrice.text = $"{soulItemCount}/1";
						txtAdvanceTenPrice.text = $"{soulItemCount}/10";
						oneDiamondSprite.gameObject.SetActive(true);
						oneDiamondSprite.sprite2D = soulItemSprite;
						tenDiamondSprite.sprite2D = soulItemSprite;
					}
					else if (soulItemCount >= 1)
					{
						txtAdvanceOnePrice.text = $"{soulItemCount}/1";
						if (soulUnit != null)
						{
							ActSoulTenTips.SetActive(true);
							ActSoulTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, soulUnit.view_value);
						}
						else
						{
							ActSoulTenTips.SetActive(false);
						}
						txtAdvanceTenPrice.text = soulDiamond10.ToString();
						oneDiamondSprite.gameObject.SetActive(true);
						oneDiamondSprite.sprite2D = soulItemSprite;
						tenDiamondSprite.sprite2D = soulDiamondSprite;
					}
					else
					{
						txtAdvanceOnePrice.text = $"{soulCost}";
						if (soulUnit != null)
						{
							ActSoulTenTips.SetActive(true);
							ActSoulTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, soulUnit.view_value);
						}
						else
						{
							ActSoulTenTips.SetActive(false);
						}
						txtAdvanceTenPrice.text = soulDiamond10.ToString();
						oneDiamondSprite.gameObject.SetActive(true);
						oneDiamondSprite.sprite2D = soulDiamondSprite;
						tenDiamondSprite.sprite2D = soulDiamondSprite;
					}
					// Cached for BtnClick's single-draw check on freeTm.
					advanceManu = manuUnit;
					if (manuUnit.freeTm > 0)
					{
						OneAdvanceHong.SetActive(false);
						advanceFree = false;
						advanceTimeWarch.SetIntervalTime(manuUnit.freeTm, AdvanceEndTimeCallBack, "", GameTools.GetErrCodeText(8177));
					}
					else
					{
						advanceTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
						OneAdvanceHong.SetActive(true);
						advanceFree = true;
						AdvanceEndTimeCallBack();
					}
					oneTipsLab.gameObject.SetActive(false);
					tenTipsLab.text = GameTools.GetErrCodeText(2111);
					if (manuUnit.singleNum >= 1)
					{
						eventTipsOne.SetActive(false);
					}
					else
					{
						eventTipsOne.SetActive(true);
					}
					// Hidden once the player has made two or more ten-draws from this pool.
					if (manuUnit.tenNum >= 2)
					{
						eventTipsTwo.SetActive(false);
					}
					else
					{
						eventTipsTwo.SetActive(true);
					}
					int[] soulSingleNums = singleNums;
					foreach (int soulSingleNum in soulSingleNums)
					{
						if (manuUnit.singleNum + 1 == soulSingleNum)
						{
							oneTipsLab.gameObject.SetActive(true);
							break;
						}
					}
					int[] soulTenNums = tenNums;
					foreach (int soulTenNum in soulTenNums)
					{
						if (manuUnit.tenNum + 1 == soulTenNum)
						{
							tenTipsLab.text = GameTools.GetErrCodeText(2110);
							break;
						}
					}
				}
				// Skips the gold code that follows, which applies only to manuId 1.
				continue;
			}
			// Pool 1 uses the item id from constant record 18 and pays in gold instead of
			// diamonds.
			CfgConstVo goldConst = StaticDataPool.configConstPool.GetCfgConstVo(18);
			CacheItem goldItem = Singleton<PackageModel>.Instance.GetItemByItemId(goldConst.value);
			int goldItemCount = 0;
			if (goldItem != null)
			{
				goldItemCount = goldItem.num;
			}
			UnityEngine.Sprite goldItemSprite = FixTool.LoadSprite("Icon/item/24301");
			UnityEngine.Sprite goldMoneySprite = FixTool.LoadSprite("Icon/money/gold");
			if (goldItemCount >= 10)
			{
				txtCommonOnePrice.text = $"{goldItemCount}/1";
				txtCommonTenPrice.text = $"{goldItemCount}/10";
				oneGoldSprite.gameObject.SetActive(true);
				oneGoldSprite.sprite2D = goldItemSprite;
				tenGoldSprite.sprite2D = goldItemSprite;
			}
			else if (goldItemCount >= 1)
			{
				txtCommonOnePrice.text = $"{goldItemCount}/1";
				if (goldUnit != null)
				{
					ActGoldTenTips.SetActive(true);
					ActGoldTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, goldUnit.view_value);
				}
				else
				{
					ActGoldTenTips.SetActive(false);
				}
				txtCommonTenPrice.text = gold10.ToString();
				oneGoldSprite.gameObject.SetActive(true);
				oneGoldSprite.sprite2D = goldItemSprite;
				tenGoldSprite.sprite2D = goldMoneySprite;
			}
			else
			{
				txtCommonOnePrice.text = $"{goldCost}";
				if (goldUnit != null)
				{
					ActGoldTenTips.SetActive(true);
					ActGoldTenTips.GetComponent<UILabel>().text = GameTools.GetErrCodeText(4024, goldUnit.view_value);
				}
				else
				{
					ActGoldTenTips.SetActive(false);
				}
				txtCommonTenPrice.text = gold10.ToString();
				oneGoldSprite.gameObject.SetActive(true);
				oneGoldSprite.sprite2D = goldMoneySprite;
				tenGoldSprite.sprite2D = goldMoneySprite;
			}
			// Unlike the other pools, pool 1 also tracks freeNum, a count shown in the timer label
			// through text 8109.
			commonManu = manuUnit;
			commonTimeWarch.txt_time.text = GameTools.GetErrCodeText(8109, commonManu.freeNum.ToString());
			OneCommonHong.SetActive(false);
			// When free draws remain, a freeTm of 0 or less applies the callback at once, and
			// SetIntervalTime is called either way. When freeNum is 0, the callback only re-shows
			// the price icon.
			if (manuUnit.freeNum > 0)
			{
				commonFree = false;
				goCommonOnePic.SetActive(true);
				if (manuUnit.freeTm <= 0)
				{
					CommonEndTimeCallBack();
				}
				commonTimeWarch.SetIntervalTime(manuUnit.freeTm, CommonEndTimeCallBack, "", GameTools.GetErrCodeText(8177));
			}
			else
			{
				commonFree = true;
				CommonEndTimeCallBack();
			}
		}
	}

	/// <summary>
	/// Reads commonManu, so it must be assigned before this runs; onGetManu assigns it before any
	/// call. With free draws left, it swaps the price for text 8111 and shows OneCommonHong. With
	/// none, it only shows the price icon.
	/// </summary>
	private void CommonEndTimeCallBack()
	{
		commonTimeWarch.txt_time.text = GameTools.GetErrCodeText(8109, commonManu.freeNum.ToString());
		OneCommonHong.SetActive(false);
		if (commonManu.freeNum > 0)
		{
			goCommonOnePic.SetActive(false);
			commonFree = true;
			txtCommonOnePrice.text = GameTools.GetErrCodeText(8111);
			OneCommonHong.SetActive(true);
		}
		else
		{
			goCommonOnePic.SetActive(true);
		}
	}

	/// <summary>
	/// Unconditional, unlike the pool-1 callback: reaching here always marks pool 2 free and
	/// replaces its one-draw price with text 8111.
	/// </summary>
	private void AdvanceEndTimeCallBack()
	{
		advanceTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
		OneAdvanceHong.SetActive(false);
		advanceFree = true;
		goAdvanceOnePic.SetActive(false);
		txtAdvanceOnePrice.text = GameTools.GetErrCodeText(8111);
		OneAdvanceHong.SetActive(true);
	}

	/// <summary>
	/// Dispatches by the literal GameObject name. A name matching no branch, including btnVip's
	/// unless it matches one, does nothing. Each buy branch either opens a confirm panel offering
	/// to buy currency or sends a draw request.
	/// </summary>
	private void BtnClick(UnityEngine.GameObject goObj)
	{
		string name = goObj.name;
		if (name != null)
		{
			if (!(name == "btnCommonBuyOne"))
			{
				if (!(name == "btnCommonBuyTen"))
				{
					if (!(name == "btnAdvanceBuyOne"))
					{
						if (!(name == "btnAdvanceBuyTen"))
						{
							if (!(name == "rewardShowBtn"))
							{
								if (!(name == "btnEquipBuyOne"))
								{
									if (name == "btnEquipBuyTen")
									{
										// Ten items send at once. Otherwise diamonds below
										// equipDiamond10 open the buy-diamond prompt, and any
										// other case sends a request.
										CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(90);
										CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(constVo.value);
										int itemCount = 0;
										if (item != null)
										{
											itemCount = item.num;
										}
										if (itemCount >= 10)
										{
											SendManu(3, 10, 3, 10);
										}
										else if (Singleton<DataPool>.Instance.roleInfo.diamond < equipDiamond10)
										{
											Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new System.Action<object>(GameTools.buyDiamond));
										}
										else
										{
											SendManu(3, 10, 3, 10);
										}
									}
								}
								else
								{
									CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(90);
									CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(constVo.value);
									int itemCount = 0;
									if (item != null)
									{
										itemCount = item.num;
									}
									if (itemCount >= 1)
									{
										SendManu(3, 1, 3, 1);
									}
									else if (Singleton<DataPool>.Instance.roleInfo.diamond < StaticDataPool.configManuPool.GetConfigManuVo(3).cost && !equipFree && equipManu.freeTm > 0)
									{
										Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new System.Action<object>(GameTools.buyDiamond));
									}
									else
									{
										SendManu(3, 1, 3, 1);
									}
								}
							}
							else
							{
								GameTools.OpenPanelID(PANEL_ID.MainScene_JianZaoRewardPanel);
							}
						}
						else
						{
							// Same checks as the pool-3 ten-draw, but it builds the packet inline
							// with the same values SendManu(2, 10, 2, 10) would use.
							CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(19);
							CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(constVo.value);
							int itemCount = 0;
							if (item != null)
							{
								itemCount = item.num;
							}
							if (itemCount >= 10)
							{
								CManuPacket packet = new CManuPacket();
								packet.data.manuId = 2;
								packet.data.num = 10;
								GameMain.Instance.Send(packet);
								JianZaoPanel.instance.buyType = 2;
								JianZaoPanel.instance.buyTimes = 10;
							}
							else if (Singleton<DataPool>.Instance.roleInfo.diamond < soulDiamond10)
							{
								Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new System.Action<object>(GameTools.buyDiamond));
							}
							else
							{
								CManuPacket packet = new CManuPacket();
								packet.data.manuId = 2;
								packet.data.num = 10;
								GameMain.Instance.Send(packet);
								JianZaoPanel.instance.buyType = 2;
								JianZaoPanel.instance.buyTimes = 10;
							}
						}
					}
					else
					{
						// The prompt needs no item, diamonds below the config cost, and pool 2 not
						// free with freeTm positive; in every other case one draw is sent.
						CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(19);
						CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(constVo.value);
						int itemCount = 0;
						if (item != null)
						{
							itemCount = item.num;
						}
						if (itemCount >= 1)
						{
							CManuPacket packet = new CManuPacket();
							packet.data.manuId = 2;
							packet.data.num = 1;
							GameMain.Instance.Send(packet);
							JianZaoPanel.instance.buyType = 2;
							JianZaoPanel.instance.buyTimes = 1;
						}
						else if (Singleton<DataPool>.Instance.roleInfo.diamond < StaticDataPool.configManuPool.GetConfigManuVo(2).cost && !advanceFree && advanceManu.freeTm > 0)
						{
							Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2039), new System.Action<object>(GameTools.buyDiamond));
						}
						else
						{
							CManuPacket packet = new CManuPacket();
							packet.data.manuId = 2;
							packet.data.num = 1;
							GameMain.Instance.Send(packet);
							JianZaoPanel.instance.buyType = 2;
							JianZaoPanel.instance.buyTimes = 1;
						}
					}
				}
				else
				{
					// Prompts only when the player holds fewer than 10 items and too little gold
					// for gold10. The return stops the request from being sent.
					CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(18);
					CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(constVo.value);
					if ((item == null || item.num < 10) && Singleton<DataPool>.Instance.roleInfo.gold < gold10)
					{
						Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), new System.Action<object>(GameTools.BuyGold));
						return;
					}
					CManuPacket packet = new CManuPacket();
					packet.data.manuId = 1;
					packet.data.num = 10;
					GameMain.Instance.Send(packet);
					JianZaoPanel.instance.buyType = 1;
					JianZaoPanel.instance.buyTimes = 10;
				}
			}
			else
			{
				CfgConstVo constVo = StaticDataPool.configConstPool.GetCfgConstVo(18);
				CacheItem item = Singleton<PackageModel>.Instance.GetItemByItemId(constVo.value);
				// Prompts only when there is no item, gold is below the single cost, and no free
				// draw is available. A free draw counts only when commonFree is true and freeNum
				// is positive.
				if ((item == null || item.num < 1) && Singleton<DataPool>.Instance.roleInfo.gold < StaticDataPool.configManuPool.GetConfigManuVo(1).cost && (!commonFree || commonManu.freeNum <= 0))
				{
					Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2041), new System.Action<object>(GameTools.BuyGold));
					return;
				}
				CManuPacket packet = new CManuPacket();
				packet.data.manuId = 1;
				packet.data.num = 1;
				GameMain.Instance.Send(packet);
				JianZaoPanel.instance.buyType = 1;
				JianZaoPanel.instance.buyTimes = 1;
			}
		}
	}

	/// <summary>
	/// Sends the request, then records buyType and buyTimes on JianZaoPanel.instance. That instance
	/// must exist when a button is pressed. Callers pass matching pairs, such as (3, 10, 3, 10).
	/// </summary>
	private void SendManu(int manuId, int num, int buyType, int buyTimes)
	{
		CManuPacket cManuPacket = new CManuPacket();
		cManuPacket.data.manuId = manuId;
		cManuPacket.data.num = num;
		GameMain.Instance.Send(cManuPacket);
		JianZaoPanel.instance.buyType = buyType;
		JianZaoPanel.instance.buyTimes = buyTimes;
	}

	/// <summary>
	/// Marks pool 3 free, hides its one-draw price sprite, and shows text 8111 with OneEquipHong.
	/// </summary>
	private void EquipEndTimeCallBack()
	{
		equipTimeWarch.txt_time.text = GameTools.GetErrCodeText(8110);
		OneEquipHong.SetActive(false);
		equipFree = true;
		sprEquipOneDiamond.gameObject.SetActive(false);
		labEquipOnePrice.text = GameTools.GetErrCodeText(8111);
		OneEquipHong.SetActive(true);
	}
}
