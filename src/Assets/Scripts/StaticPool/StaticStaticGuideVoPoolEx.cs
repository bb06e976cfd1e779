/*
 * Builds arrLevelJumpToID, the GoToId of the first entry in each run of equal OpenLevel values in
 * _datapool.
 */
using Core.Prefabs.StaticManager;
using System.Collections.Generic;

namespace Assets.Scripts.StaticPool
{
    public class StaticStaticGuideVoPoolEx:StaticStaticGuideVoPool
    {

        public List<int> arrLevelJumpToID = new List<int>();

        private int level = 0;



        public void AddJumpID()
        {
            for (int i = 0; i < _datapool.Count; i++)
            {
                // level carries over between calls, starts at 0, and entries at level 0 at the
                // start are skipped; OpenLevels [1,1,2,3] add the GoToIds of entries 0, 2 and 3.
                if(_datapool[i].OpenLevel != level)
                {
                    arrLevelJumpToID.Add(_datapool[i].GoToId);
                    level = _datapool[i].OpenLevel;
                }
            }
        }
    }
}
