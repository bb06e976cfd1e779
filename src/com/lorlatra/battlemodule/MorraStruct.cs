/*
 * Plain data holders: a named list of Morra grid units with soul, position, level, quality and
 * hero name, and PkData pairing a database id with a hero id and name.
 */
using System.Collections.Generic;
using UnityEngine;

namespace com.lorlatra.battlemodule
{
    public class MorraMatrixUnit
    {
        //海贼id
        public int soulId;
        //位置id
        public int pos;
        //等级
        public int level;
        //品质
        public int quality;
        //名称
        public string heroName;
    }
    public class MorraData
    {
        public string name;
        public List<MorraMatrixUnit> morraMatrix;
    }

    public class PkData
    {
        public long dbID;
        public int heroID;
        public string heroName;
    }
}
