using System.IO;
using UnityEngine;

/// <summary>
/// Reads a file shipped with the game (StreamingAssets), such as "JggPlotData/1205.jpd", the way
/// WWW would; a missing file gives no bytes. Yield it in a coroutine before reading bytes.
/// </summary>
public class HotWWW : CustomYieldInstruction
{
    public byte[] bytes;

    public HotWWW(string path)
    {
        string file = Path.Combine(Application.streamingAssetsPath, path);
        bytes = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
    }

    public override bool keepWaiting
    {
        get { return false; }
    }

    public void Dispose()
    {
        bytes = null;
    }
}
