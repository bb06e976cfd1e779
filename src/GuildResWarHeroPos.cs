/*
 * One hero slot in the guild resource war lineup; DBID holds the dbId of the hero placed there, -1
 * when empty, reset on each enable.
 */
using Core;
using com.lorlatra.battlemodule;
using UnityEngine;

public class GuildResWarHeroPos : MonoBehaviour
{
    long dbid;

    public long DBID
    {
        get
        {
            return dbid;
        }

        set
        {
            dbid = value;
        }
    }

    public void OnEnable()
    {
        dbid = -1;
    }

    void OnDragStart()
    {
        OnDragDropStart();
    }

    public virtual void OnDragDropStart()
    {
        // A drag from an occupied slot hands the touch to its single child model, so later drag
        // events reach the model instead of the slot.
        if (dbid != -1)
        {
            if (transform.childCount == 1)
            {
                GuildResWarDragHeroGrid heroGrid = Singleton<GuildResWarDragHeroPool>.Instance.PopDragHeroModel(dbid);
                UICamera.currentTouch.dragged = heroGrid.gameObject;
                heroGrid.mDragModelSource = MorraScene_DragHeroGrid.DragModelSource.fromPos;
                heroGrid.Start();
                heroGrid.OnDragDropStart();
            }
        }
    }
}
