/// <summary>
/// The confirm panel's type for callers that name their buttons: the normal panel (ConfirmPanel type 0), which
/// closes on OK; its Cancel button is left to the prefab.
/// </summary>
public static class ConfirmButtonType
{
	public static int OneButton = 0;
	public static int TwoButton = 0;
}
