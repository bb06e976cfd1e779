/// <summary>
/// How many buttons a confirm panel shows.
/// </summary>
public static class ConfirmButtonType
{
	public static int OneButton = 1;
	public static int TwoButton = 2;
}
