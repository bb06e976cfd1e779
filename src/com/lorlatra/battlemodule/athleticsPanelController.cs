/*
 * Plain data holders with public fields and no behaviour: one with UI objects, boss flags and a
 * rank list, a serializable dialog flag with hp, and a harm amount keyed by a long id.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.torlebex.xxjn.proto;

namespace com.lorlatra.battlemodule
{
		public class Athletics
		{
				public  GameObject goAthletics;//实体UI
				public GameObject goAthleticsAnim;//动画UI
				public  bool bPKBoss;//是打Boss
				public int nAtkBossHpNum;//打Boss总血量
        
				public  long rid;
				public int soulID;
				public string name;
				public List<int> listRank;
		}


		[Serializable]
		public class BossDialogData
		{
				public bool bShowDialog;
				public int hp;
		}

		public class CacheSoulHarm
		{
				public long lDbID;
				public int nHarm;
		}

}
