/*
 * Finds banned words in a string without regard to case, and can mask them. Init must run first.
 * It fills the shared lowercase word set and records the longest word's length, which caps how far
 * each search looks ahead. DetectIllegalWords scans left to right and returns start→length spans
 * that never overlap. Filter rebuilds the input from those spans, writing replaceChar once for
 * each masked character.
 */
using System.Collections.Generic;
using System.Text;

/// <summary>
/// 屏蔽字检测：找出字符串里出现的屏蔽字(不分大小写，同一位置取最长的词)，或把它们换成替换字符。
/// </summary>
public static class IllegalWordDetection
{
    /// <summary>
    /// Static and shared by every caller, so one Init call changes detection for all later calls.
    /// </summary>
    private static HashSet<string> words = new HashSet<string>();
    /// <summary>
    /// Length of the longest word Init kept. It stays 0 before Init, or after an Init whose words
    /// were all null or empty, and then the inner search loop never runs and nothing is found.
    /// </summary>
    private static int maxLength;

    public static void Init(string[] illegalWords)
    {
        words.Clear();
        // Reset so that a later Init with shorter words does not keep an old, larger search
        // window.
        maxLength = 0;
        // illegalWords itself must not be null, because foreach over a null array throws;
        // duplicates and mixed-case copies fold into one set entry.
        foreach (string word in illegalWords)
        {
            if (string.IsNullOrEmpty(word))
                continue;
            words.Add(word.ToLowerInvariant());
            if (word.Length > maxLength)
                maxLength = word.Length;
        }
    }

    /// <summary>出现的屏蔽字：起始位置 → 长度，互不重叠。</summary>
    public static Dictionary<int, int> DetectIllegalWords(string value)
    {
        Dictionary<int, int> found = new Dictionary<int, int>();
        if (string.IsNullOrEmpty(value))
            return found;
        // Positions found in text are used as positions in value. This relies on invariant
        // lowercasing mapping each char to exactly one char.
        string text = value.ToLowerInvariant();
        int i = 0;
        while (i < text.Length)
        {
            int length = 0;
            // Tries the longest window first and shrinks it, so with words {"ab","abc"} at "abcd"
            // the span 0→3 wins. The Min keeps Substring inside the string near its end.
            for (int len = System.Math.Min(maxLength, text.Length - i); len > 0; len--)
            {
                if (words.Contains(text.Substring(i, len)))
                {
                    length = len;
                    break;
                }
            }
            if (length > 0)
            {
                found.Add(i, length);
                // Jumps past the whole match so spans never overlap: with words {"ab","bc"} and
                // input "abc", only 0→2 is reported and "bc" is never tested.
                i += length;
            }
            else
                i++;
        }
        return found;
    }

    /// <summary>屏蔽字的每个字都换成 replaceChar。</summary>
    public static string Filter(string orginStr, string replaceChar)
    {
        Dictionary<int, int> found = DetectIllegalWords(orginStr);
        // Also covers null or empty input, since DetectIllegalWords returns an empty map for them,
        // so the input comes back as the same instance.
        if (found.Count == 0)
            return orginStr;
        StringBuilder sb = new StringBuilder();
        for (int i = 0; i < orginStr.Length; i++)
        {
            int length;
            if (found.TryGetValue(i, out length))
            {
                for (int k = 0; k < length; k++)
                    sb.Append(replaceChar);
                // Minus one because the loop's own i++ supplies the last step: a span 3→2 moves i
                // from 3 to 4, then to 5, the first unmasked char.
                i += length - 1;
            }
            else
                sb.Append(orginStr[i]);
        }
        return sb.ToString();
    }
}
