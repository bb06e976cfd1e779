/*
 * Sidebar slot for one attack soul: it shows a cooldown fill, and dragging it fetches or spawns
 * the soul's pooled model and hands it to the touch as the dragged object. Cooldown start and end
 * arrive as GuildModel signals, which every enabled slot receives regardless of its dbId.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class GuildFight_HeroGrid : MonoBehaviour {

		public long dbId;
		public ReadyFightModel.HeroInfo heroInfo;

		public float cdTime;
		public float cdMaxTime;
		public float Dy;
		public float Dx;
		public GameObject inBattle;
		public bool isInPos = false;
		public bool isCding = false;

		private bool hasPush = false;

		public ReadyFightModel readyFightModel {
			get{ 
				return DataPool.shareFightData.readyFightModel;
			} 
		}

		/// <summary>
		/// Paired with OnDisable so a disabled slot gets no signals.
		/// </summary>
		void OnEnable(){
			Singleton<GuildModel>.Instance.endCDsignal += OnSoul_Cd_Over;
			Singleton<GuildModel>.Instance.startCDsignal += OnSoul_Cd_Start;
		}
		void OnDisable(){
			Singleton<GuildModel>.Instance.endCDsignal -= OnSoul_Cd_Over;
			Singleton<GuildModel>.Instance.startCDsignal -= OnSoul_Cd_Start;
		}

		void OnPress(bool isPressed)
		{
			if(dbId>0){
				return;
			}
		}

		/// <summary>
		/// Example: with cdMaxTime 10 and 3 seconds left, the bg fill amount is 0.3.
		/// </summary>
		void Update(){
			if(isCding){
				cdTime -= Time.deltaTime;
				// When the local countdown ends, OnSoul_Cd_Over checks that cdTime has run out
				// before clearing; it does not reset isCding otherwise, so it retries each frame.
				if(cdTime <= 0) OnSoul_Cd_Over();
				else transform.Find("bg").GetComponent<UIBasicSprite>().fillAmount = cdTime /cdMaxTime;
			}
		}
		public void OnSoul_Cd_Start(){
			isCding = true;
			transform.GetComponent<Collider>().enabled = false;
			transform.Find("bg").gameObject.SetActive(true);
		}
		/// <summary>
		/// The collider comes back only for a soul not already placed on the grid.
		/// </summary>
		public void OnSoul_Cd_Over(){

			if(cdTime <= 0){
				isCding = false;
				transform.GetComponent<Collider>().enabled = !isInPos;
				transform.Find("bg").gameObject.SetActive(false);
			}
		}

		void OnDragStart(){
			if(dbId>0){
				Vector2 dragTotalPos =  UICamera.currentTouch.totalDelta;
				Dy=dragTotalPos.y;
				Dx=dragTotalPos.x;
				// Mostly sideways drags are ignored: totalDelta (20, 3) returns because 20 exceeds
				// 4 × 3.
				if(Mathf.Abs(dragTotalPos.x) >  4 *Mathf.Abs(dragTotalPos.y) )return;


				// Only the first drag per slot checks the pool and spawns if absent; later drags
				// reuse the pooled model.
				if(!hasPush)
				{
					hasPush=true;
					GuildFightHeroModel heroModel1 =  UnityNormalSingleton<GuildFightHeroModelPool>.Instance.HasHeroModel(  dbId  );
					if( heroModel1 ==  null)
					{
						GuildFightHeroModel spawnedModel = UnityNormalSingleton<GuildFightHeroModelPool>.Instance.SpawnDragHeroModel(false,dbId);
						UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PushDragHeroModel( spawnedModel );
					}

				}
				GuildFightHeroModel heroModel =  UnityNormalSingleton<GuildFightHeroModelPool>.Instance.PopDragHeroModel(  dbId );
				heroModel.curHeroState = HeroState.none;
				UICamera.currentTouch.dragged = heroModel.gameObject;
				heroModel.OnDragDropStart();
			}




		}
		
	}
}
