using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// Table loading and small string helpers. A table is a UTF-8 text resource, one row a line, cells
/// separated by tabs; its first line is the header (the field names) and is skipped.
/// </summary>
public static class FixTool
{
    //表头行数 (字段名)
    private const int HeadLineNum = 1;

    /// <summary>
    /// Returns the data rows of a table, each split into cells. Blank lines are dropped and a
    /// trailing \r is cut, so files saved with \r\n read the same. A missing resource gives an
    /// empty list after logging.
    /// </summary>
    public static List<string[]> LoadData(string loadUrl)
    {
        List<string[]> list = new List<string[]>();
        TextAsset textAsset = HotResources.Load<TextAsset>(loadUrl);
        if (textAsset == null)
        {
            Debug.LogError("没有找到" + loadUrl + "这个资源");
            return list;
        }
        string[] lines = Encoding.UTF8.GetString(textAsset.bytes).Split('\n');
        for (int i = HeadLineNum; i < lines.Length; i++)
        {
            string line = lines[i].TrimEnd('\r');
            if (line.Trim().Length == 0)
                continue;
            list.Add(line.Split('\t'));
        }
        return list;
    }

    /// <summary>
    /// The same rows as LoadData, as an array.
    /// </summary>
    public static string[][] LoadDataToArr(string loadUrl)
    {
        return LoadData(loadUrl).ToArray();
    }

    //拼接字符串
    public static string GetArrStringToString(params string[] arr)
    {
        return string.Concat(arr);
    }

    //加载图片
    public static Sprite LoadSprite(string path)
    {
        return HotResources.Load<Sprite>(path);
    }
}
