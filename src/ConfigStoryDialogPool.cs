/*
 * Keeps story dialog rows in load order and filters them on demand by scene id and response type.
 */
using System.Collections.Generic;
using UnityEngine;


public class ConfigStoryDialogPool
{

    public List<CfgStoryDialogVo> _datapool;
    public ConfigStoryDialogPool()
    {
        
       _datapool = new List<CfgStoryDialogVo>();
    }
    
  
    
    public void AddData(List<string[]> lineArray)
    {
        for (int i = 0; i < lineArray.Count; i++) {
            CfgStoryDialogVo vo = new CfgStoryDialogVo(lineArray[i]);
            _datapool.Add(vo);
        }
    }

    /// <summary>
    /// Scans every row on each call and builds a new list. No match gives an empty list rather than
    /// null, and matches keep file order. The enum is compared through its int value against
    /// response_type.
    /// </summary>
    public List<CfgStoryDialogVo> GetListVoBySceneIdAndResponseType(int scenceId, DialResponseType dialResponseType)
    {
        List<CfgStoryDialogVo> listResult = new List<CfgStoryDialogVo>();
         for (int i = 0; i < _datapool.Count; i++)
         {
             if (_datapool[i].scence_id == scenceId
                 && _datapool[i].response_type == (int)dialResponseType)
             {
                 listResult.Add(_datapool[i]);
             }
         }

         return listResult;
    }
}
