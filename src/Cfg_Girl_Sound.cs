/// <summary>
/// Parses three integer cells and keeps arr[3] as the sound string without parsing it.
/// </summary>
public class Cfg_Girl_Sound
{
	public int id;
	public int girl_id;
	public int pos;
	public string sound;

	public Cfg_Girl_Sound(string[] arr)
	{
		this.id = int.Parse(arr[0]);
		this.girl_id = int.Parse(arr[1]);
		this.pos = int.Parse(arr[2]);
		this.sound = arr[3];
	}
}
