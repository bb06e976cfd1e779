/*
 * Lets a hero already placed in a slot be picked up again: when a drag starts on a slot that holds
 * a hero id and has exactly one child, it takes that hero's pooled drag model, makes it the
 * dragged object and starts its drag marked as coming from a slot.
 */
using UnityEngine;

namespace com.lorlatra.battlemodule
{
	public class MorraHerroPos : MonoBehaviour {

        //持有的机娘装备位的数据
        private long dbid;

        public long DBID
        {
            get { return dbid; }
            set { dbid = value; }
        }

        public void OnEnable()
        {
            // -1 marks the slot as empty each time it is enabled.
            dbid = -1;
        }

        private void OnDragStart()
        {           
            OnDragDropStart();
        }

        public virtual void OnDragDropStart()
        {
            if (dbid != -1)
            {
                //这个判断是不是很奇怪？不过这可以一定程度上优化给参装位置放置机娘的逻辑方便策划策划的想想也可能会有改动 
                //或许有其他的东西放在了位置上                 
                if ( this.transform.childCount == 1)
                {
                    var dragHero = Singleton<MorradragHeroPool>.Instance.PopDragHeroModel(dbid);
                    UICamera.currentTouch.dragged = dragHero.gameObject;
                    dragHero.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                    dragHero.Start();
                    dragHero.OnDragDropStart();

                }
            }
        }
	}
}
