/*
 * Shows the player's hero facing a locked enemy hero, with icons and quality frames for both plus
 * tip copies. InitModel stores both grids, hooks clicks on the enemy icon and on lockInfo, and
 * draws the icons. Clicking the object named "enemyIcon" opens the lock info and its mask.
 */
using UnityEngine;
using com.lorlatra.battlemodule;
using com.torlebex.xxjn.util;
public class LockEnemy : MonoBehaviour
{

	public ReadyFightScene_DragHeroGrid selfData;
	public ReadyFightScene_DragHeroGrid enemyData;
	public UI2DSprite selfIcon;
	public UI2DSprite tipSelfIcon;
	public UI2DSprite tipSelfKuang;
	public UI2DSprite enemyIcon;
	public UI2DSprite tipEnemyIcon;
	public UI2DSprite tipEnemyKuang;
	public GameObject lockInfo;
	public GameObject mask;

	public void InitModel (ReadyFightScene_DragHeroGrid self, ReadyFightScene_DragHeroGrid enemy)
	{
		selfData = self;
		enemyData = enemy;
	
		// Handlers are added with +=, so each InitModel call adds another pair of handlers.
		UIEventListener.Get (enemyIcon.gameObject).onClick += Click;
		UIEventListener.Get (lockInfo).onClick += Click;
		InitView ();
	}

	public void InitView ()
	{

		GameTools.ShowSoulQIcon (selfIcon, selfData.heroInfo.heroId);
		GameTools.ShowSoulQIcon (tipSelfIcon, selfData.heroInfo.heroId);
		GameTools.ShowSoulQIcon (enemyIcon, enemyData.heroInfo.heroId);
        GameTools.ShowSoulQIcon(tipEnemyIcon, enemyData.heroInfo.heroId);

		// For a friend's hero the tip frame uses the hero's quality; otherwise it is looked up by
		// dbId.
		if (selfData.isFriend) {
			GameTools.ShowQualityIcon (tipSelfKuang, selfData.heroInfo.quality);
		} else {
            GameTools.ShowSoulQQualityIcon(tipSelfKuang, selfData.dbId); 
		}
        GameTools.ShowSoulQQualityIcon(tipEnemyKuang, enemyData.heroInfo.heroId); 

	}

	public void Hide ()
	{
		// Destroys the whole object instead of hiding it, so the view is created again for the
		// next use.
		Destroy (gameObject);
	}

	public void Click (GameObject obj)
	{
		string name = obj.name;
		// Handlers dispatch on the clicked object's name; only "enemyIcon" has a case, so clicks
		// on other objects change nothing.
		switch (name) {
		case "enemyIcon":
			lockInfo.SetActive (true);
			mask.SetActive (true);
			break;
		}
	}
}
