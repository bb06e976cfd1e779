/*
 * Holds a list of RoleBuy entries and a login-day counter starting at zero.
 */
using System.Collections.Generic;
using com.torlebex.xxjn.proto;

public class SevenLandrewardModel
{
    public List<RoleBuy> listSevenLandReward = new List<RoleBuy>();
    public int landDays = 0;//第几天登陆

}
