/// <summary>
/// Battle speeds (Time.timeScale) of the one- and two-speed buttons.
/// </summary>
public static class FixSystemDataContant
{
	public static float gameOneSpeed = 1f;
	public static float gameTwoSpeed = 2f;
}
