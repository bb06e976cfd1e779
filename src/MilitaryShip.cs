/*
 * Shows one ship on the military map. Group picks the blue or red ship picture, and ShipDat holds
 * the ship's data. setHp redraws the health bar, shield, colour and smoke from that data, and
 * Update toggles the bombing effect every frame. setHp reads the team ship arrays in
 * MilitaryManager's mainData to decide whether the ships this one relies on still protect it, so
 * ShipDat must be assigned before setHp is called.
 */
using UnityEngine;
public class MilitaryShip : MonoBehaviour
{
    const string blueid = "19502";
    const string redid = "19505";

    public UITexture Ship;
    public GameObject goHp;
    public UISlider slider;
    public GameObject baozha;
    public GameObject yanwu;
    public GameObject baohuzhao;
    /// <summary>
    /// Starts as NO_SHIP; assigning that value through Group leaves the picture unchanged.
    /// </summary>
    MilitaryManager.EnumMilitaryGroup group = MilitaryManager.EnumMilitaryGroup.NO_SHIP;
    private MilitaryManager.ShipDat shipDat;

    public MilitaryManager.EnumMilitaryGroup Group
    {
        set
        {
            group = value;
            switch (group)
            {
                case MilitaryManager.EnumMilitaryGroup.BLUE:
                    {
                        // Ship may be unassigned, in which case the setter only stores the group.
                        if (Ship != null)
                        {
                            GameTools.ShowMotherShipPicIcon(Ship, int.Parse(blueid));
                        }
                        break;
                    }
                case MilitaryManager.EnumMilitaryGroup.RED:
                    {
                        if (Ship != null)
                        {                           
                            GameTools.ShowMotherShipPicIcon(Ship, int.Parse(redid));
                        }
                        break;
                    }
            }
        }
    }

    public MilitaryManager.ShipDat ShipDat
    {
        get
        {
            return shipDat;
        }

        set
        {
            shipDat = value;
        }
    }
    public void setHp()
    {
        // For an enemy ship, if any ship it relies on still has a nonzero count, the bar is
        // hidden, the shield is shown and the method returns. With no such ship alive, or no
        // dependencies at all, it falls through to the bar update.
        if (shipDat.bOpposite)
        {
            // Relied ships are looked up at ship_id - 1 in team_1_ships for RED and team_2_ships
            // for BLUE, counting those at zero. Example: three relied ships with one destroyed
            // gives 1 of 3, so the shield stays.
            var myshisppre = StaticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetRelyOnShip(shipDat.team_id, shipDat.ship_id);
            int isplistCount = 0;

            if (myshisppre.Count > 0)
            {
                if (shipDat.team_id == MilitaryManager.EnumMilitaryGroup.RED)
                {
                    for (int i = 0; i < myshisppre.Count; i++)
                        if ((DataPool.mMilitaryManager).mainData.team_1_ships[myshisppre[i].ship_id - 1].count == 0)
                            isplistCount++;

                }
                if (shipDat.team_id == MilitaryManager.EnumMilitaryGroup.BLUE)
                {
                    for (int i = 0; i < myshisppre.Count; i++)
                        if ((DataPool.mMilitaryManager).mainData.team_2_ships[myshisppre[i].ship_id - 1].count == 0)
                            isplistCount++;
                }

                if (myshisppre.Count != isplistCount)
                {
                    goHp.SetActive(false);
                    baohuzhao.SetActive(true);
                    return;
                }
            }
        }
        else
        {
            var myshisppre = StaticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetRelyOnShip(shipDat.team_id, shipDat.ship_id);
            int isplistCount = 0;
         
            if (myshisppre.Count > 0)
            {
                if (shipDat.team_id == MilitaryManager.EnumMilitaryGroup.RED)
                {
                    for (int i = 0; i < myshisppre.Count; i++)
                        if ((DataPool.mMilitaryManager).mainData.team_1_ships[myshisppre[i].ship_id - 1].count == 0)
                            isplistCount++;

                }
                if (shipDat.team_id == MilitaryManager.EnumMilitaryGroup.BLUE)
                {
                    for (int i = 0; i < myshisppre.Count; i++)
                        if ((DataPool.mMilitaryManager).mainData.team_2_ships[myshisppre[i].ship_id - 1].count == 0)
                            isplistCount++;
                }

                // Our own ship shows the shield while a ship it relies on survives, and still goes on
                // to the full-health check.
                baohuzhao.SetActive(myshisppre.Count != isplistCount);
            }

            CfgMilitaryForcesWarShipVo shipVo = StaticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetStaticDataVo(shipDat.ship_id);
            // An own ship at or above its configured count is at full health: the bar is hidden
            // and nothing else changes.
            if (shipDat.count >= shipVo.count)
            {
                goHp.SetActive(false);
                return;
            }
        }
               
        // An enemy ship gets here only when unshielded; our own ship keeps the shield set above.
        if (shipDat.bOpposite)
            baohuzhao.SetActive(false);

        CfgMilitaryForcesWarShipVo shipVoNomal = StaticDataPool.staticCfgMilitaryForcesWarShipVoPool.GetStaticDataVo(shipDat.ship_id);
       
        // The health ratio is current count over configured count; e.g. 30 of 60 gives 0.5.
        slider.value = (float)this.shipDat.count / shipVoNomal.count;
        // The foreground widget is disabled only at exactly zero count.
        if (shipDat.count == 0)
            slider.foregroundWidget.enabled = false;
        else
            slider.foregroundWidget.enabled = true;

        // A ship at zero is drawn black, with its bar hidden.
        if (this.slider.value <= 0)
        {
            this.Ship.color = Color.black;
            goHp.SetActive(false);
        }
        else
        {
            this.Ship.color = Color.white;
            this.goHp.SetActive(true);
        }

        // Smoke shows at half health or less, so 0.5 turns it on and it stays on at zero; the
        // activeSelf checks skip redundant SetActive calls.
        if (this.slider.value <= 0.5f)
        {
            if (!yanwu.activeSelf)
                yanwu.SetActive(true);
        }
        else
        {
            if (yanwu.activeSelf)
                yanwu.SetActive(false);
        }
  
    }

    /// <summary>
    /// The bombing effect is updated only for a ship with data, a nonzero last_hit_time and health
    /// left; in every other case it is left as it is.
    /// </summary>
    private void Update()
    {
        if (shipDat != null)
        {
            if (shipDat.last_hit_time != 0)
            {
                if (slider.value >0)
                {
                    //轰炸时间Cd
                    CfgConstVo vo = StaticDataPool.configConstPool.GetCfgConstVo(37);
                    System.DateTime now = GameTools.GetDateTimeFromServerTime();
                    long timenow = now.Ticks;
                    System.DateTime oldTime = GameTools.GetDateTimeFromNeedServerTime(shipDat.last_hit_time);
                    long timeOld = oldTime.Ticks;

                    // Constant 37 is taken as minutes: minutes × 60 × 10,000,000 ticks per second,
                    // so a value of 5 gives 3,000,000,000 ticks. The effect stays on until that
                    // long after the last hit.
                    long time = vo.value * 60 * 10000000L;
                    timeOld = timeOld + time;
                    long needTime = timeOld - timenow;
                    if (needTime < 0)
                    {
                        baozha.SetActive(false);
                    }
                    else
                    {                       
                        if (!baozha.activeSelf)
                            baozha.SetActive(true);
                    }
                }
            }
        }
    }

}
