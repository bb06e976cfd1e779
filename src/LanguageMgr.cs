/*
 * Looks up UI text by key. The language table is parsed once, on the first Get, into a static
 * dictionary that every later call reuses.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 界面上按 key 取的多语言文字，来自 Resources/Language/language(每行 key=文字)。没有的 key 原样返回。
/// </summary>
public class LanguageMgr
{
    private static Dictionary<string, string> texts;

    public static string Get(string key)
    {
        if (texts == null)
        {
            texts = new Dictionary<string, string>();
            TextAsset asset = Resources.Load<TextAsset>("Language/language");
            // A missing asset leaves the dictionary empty but non-null, so loading is not retried
            // and every key comes back unchanged.
            if (asset != null)
            {
                foreach (string line in asset.text.Split('\n'))
                {
                    int i = line.IndexOf('=');
                    // i > 0 skips lines with no '=' and lines that start with '='. Text after the
                    // first '=' may itself contain '=', and a repeated key keeps its last line.
                    if (i > 0)
                        texts[line.Substring(0, i).Trim()] = line.Substring(i + 1).Trim().Replace("\\n", "\n");
                }
            }
        }
        string text;
        return texts.TryGetValue(key, out text) ? text : key;
    }
}
