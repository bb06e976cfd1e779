/// <summary>
/// Parses a two-cell string array: arr[0] into game_server_id, arr[1] into server_id_185.
/// </summary>
public class Cfg_185_Server
{
	public int game_server_id;
	public int server_id_185;

	public Cfg_185_Server(string[] arr)
	{
		this.game_server_id = int.Parse(arr[0]);
		this.server_id_185 = int.Parse(arr[1]);
	}
}
