/// <summary>
/// Trigger conditions: none is 0 and the default, and by_first_hero_StartFight is 1.
/// </summary>
public enum TirggCondition
{
    none,
    by_first_hero_StartFight,
}
