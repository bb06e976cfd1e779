/*
 * A single slot in the guild resource-defence view. The slot either holds a dispatched hero or is
 * empty. initView fills the slot from a DefenceSoul and starts a countdown to its end_time;
 * endTime marks the slot finished. BtnClick reads GuildModel.resDefSoulDic at this slot's index to
 * choose between three actions: claim the reward, recall the hero after confirmation, or open the
 * hero chooser.
 */
using UnityEngine;
using Core;
using com.torlebex.xxjn.proto;

public class GuildResDefMyHero : MonoBehaviour {
	/// <summary>
	/// The slot's key into GuildModel.resDefSoulDic. initView sets it, and BtnClick copies it into
	/// GuildModel.resDefIndex.
	/// </summary>
	public int _index = 0;
	public UILabel timeLabel;
	public UILabel rewardNumLabel;
	public UILabel nameLabel;
	public UILabel expLabel;
	public UILabel BtnNameLab;
	public TimeWarch timeWarch;
	/// <summary>
	/// Set only by endTime. In BtnClick it separates claiming a reward from recalling the hero
	/// early.
	/// </summary>
	public bool isFinish = false;
	public GuildResWarHeroGrid heroGrid;
	public GameObject dispatchBtn;
	
	void Start () {
		UIEventListener.Get(dispatchBtn).onClick+=BtnClick;
	}

	void OnDestory(){
		heroGrid.goHeroIcon.sprite2D = null;
		heroGrid.qualityIcon.sprite2D = null;
	}

	public void initView(int index,DefenceSoul soul){
		_index = index;
		// Every hero sub-element is switched on first, so the empty case below can hide what it
		// does not use.
		heroGrid.goHeroIcon.gameObject.SetActive(true);
		heroGrid.goHeroLevel.gameObject.SetActive(true);
		heroGrid.goHeroStar.gameObject.SetActive(true);
		heroGrid.goHeroPower.gameObject.SetActive(true);
		isFinish = false;
		// A null soul means an empty slot. The timer is stopped, texts are cleared, quality 5 and
		// the blue button are shown, and the button gets text 2161.
		if(soul==null){
			timeWarch.stop();
			timeLabel.text = "";
			rewardNumLabel.text = "";
			nameLabel.text = "";
			expLabel.text = "";
			heroGrid.goHeroIcon.gameObject.SetActive(false);
			GameTools.ShowQualityIcon(heroGrid.qualityIcon,5);
			dispatchBtn.GetComponent<UISprite>().spriteName = "btn_blue";
			heroGrid.goHeroLevel.gameObject.SetActive(false);
			heroGrid.goHeroStar.gameObject.SetActive(false);
			heroGrid.goHeroPower.gameObject.SetActive(false);
			BtnNameLab.text = GameTools.GetErrCodeText(2161);
		}else{
			// The remaining time is end_time minus the current server time. With end_time 1000 and
			// server time 940, a 60-unit countdown starts and calls endTime when it runs out.
			if(soul.end_time-GameTools.GetServerTimeToCliend()>0){
				timeWarch.SetIntervalTime(soul.end_time-GameTools.GetServerTimeToCliend(),endTime);
				BtnNameLab.text = GameTools.GetErrCodeText(2162);
			}else{
				// The hero has already finished, so the slot is marked done at once without a
				// timer.
				endTime();
			}
			rewardNumLabel.text = soul.reward_gold.ToString();
			ConfigHeroVo _configHeroVo = StaticDataPool.configHeroPool.GetConfigHeroVo(soul.sid);
			nameLabel.text = _configHeroVo.name;
			expLabel.text = soul.reward_exp.ToString();
			dispatchBtn.GetComponent<UISprite>().spriteName = "btn_yellow1";
			GameTools.ShowSoulQIcon(heroGrid.goHeroIcon,soul.sid);
			GameTools.ShowQualityIcon(heroGrid.qualityIcon,soul.quality);
			heroGrid.goHeroLevel.text = soul.level.ToString();
			heroGrid.goHeroPower.gameObject.SetActive(false);
			GameTools.ShowSoulStar(heroGrid.goHeroStar,soul.sid,soul.refactor_num);
		}
	}

	public void endTime(){
		isFinish = true;
		timeLabel.text = "00:00:00";
		BtnNameLab.text = GameTools.GetErrCodeText(2163);
	}

	public void BtnClick(GameObject obj){
		Singleton<GuildModel>.Instance.resDefIndex = _index;
		// A slot counts as occupied only when its key exists and its pid is positive. A missing
		// key or pid 0 falls through to the chooser.
		if(Singleton<GuildModel>.Instance.resDefSoulDic.ContainsKey(_index)&&Singleton<GuildModel>.Instance.resDefSoulDic[_index].pid>0){
			if(isFinish){
				GGameMsgProcess.GetInstance().SendGetDefenceRewardMessage(Singleton<GuildModel>.Instance.resDefSoulDic[_index].pid);
			}else{
				Singleton<SceneMgr>.Instance.CreateConfirmPanel(GameTools.GetErrCodeText(2182),delegate(object a) {
					// The dictionary is read again when the confirmation fires, not when the click
					// happened.
					GGameMsgProcess.GetInstance().SendRemoveDefenceSoulMessage(Singleton<GuildModel>.Instance.resDefSoulDic[_index].pid);
				});
			}
		}else{
			GuildResDefPanel _panel = Singleton<SceneMgr>.Instance.current.panels [PANEL_ID.Guild_Res_Def_Panel] as GuildResDefPanel;
			// If the defence panel is visible, its renderer order is dropped to 0 before the
			// chooser panel opens.
			if(_panel.isVisable)_panel.renderer.sortingOrder =0;
			GameTools.OpenPanelID(PANEL_ID.Guild_ResDef_Choose_Hero_Panel);
		}
	}

}
