/*
 * Keeps event progress shared across panels as a singleton: attack counts, points, levels, supply
 * hours, opened boxes, arena fame and rank, and the selected chapter and level.
 */
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

public class EventModel : Singleton<EventModel>
{

    public int atkNum = 0;
    public int leftBuyNum;
    public int nextSupplyAtkNum = 0;
    public int point = 0;
	public int eventId = 0;
    public List<EventUnit> units;

    public List<int> supplyTime;
    public List<int> openBoxs;

    public int arenaFame = 0;
    public int arenaScore = 0;

    public int title = 0;


    //当前点击的战役页的id
    public int fight_chapter_id = -1;


    public EventUnit currEventUnitInfo;
    
	public bool title_reward = false;//是否可领取军衔奖励

}
