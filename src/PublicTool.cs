/*
 * Static helpers for strings and numbers. They detect characters at or above code 128 and measure
 * length with those characters counted as two. They also shorten large numbers with unit suffixes
 * taken from text codes 8182 and 8183, and read a public property by name through reflection.
 */
using System;
using System.Reflection;

public class PublicTool
{
    public static bool IsChina(string CString)
    {
        bool BoolValue = false;
        for (int i = 0; i < CString.Length; i++)
        {
            // Returns true at the first character whose code is 128 or more, so any non-ASCII
            // character counts; an empty string gives false.
            if (Convert.ToInt32(Convert.ToChar(CString.Substring(i, 1))) < Convert.ToInt32(Convert.ToChar(128)))
            {
                BoolValue = false;
            }
            else
            {
                return BoolValue = true;
            }
        }
        return BoolValue;
    }

    public static int StringByteLength(string CString)
    {
        int StringLength = 0;
        for (int i = 0; i < CString.Length; i++)
        {
            // For example, "ab中" gives 1 + 1 + 2 = 4.
            if (Convert.ToInt32(Convert.ToChar(CString.Substring(i, 1))) < Convert.ToInt32(Convert.ToChar(128)))
            {
                StringLength++;
            }
            else
            {
                StringLength += 2;
            }
        }
        return StringLength;
    }

    public static string NumToString(int num)
    {
        string numstr = "";
        if (num < 10000)
            numstr = num.ToString();
        else
        {
            // Examples: 123456 → "12.3456" → "12.3" plus the 8183 suffix; 56789012 → "5678.9012" →
            // "5678" plus 8183; 123456789 → integer part 12345 has five digits, so 12345/10000 →
            // "1.2" plus 8182. The decimal is cut to one digit, not rounded, and negative inputs
            // take the plain branch.
            numstr = (num / 10000f).ToString();
            string[] nums = numstr.Split('.');
            if (nums[0].Length > 4)
            {
                numstr = ((int.Parse(nums[0])) / 10000f).ToString();
                nums = numstr.Split('.');
                if (nums.Length > 1)
                {
                    nums[1] = nums[1].Substring(0, 1);
                    numstr = nums[0] + "." + nums[1];
                }
                numstr = numstr + GameTools.GetErrCodeText(8182);
            }
            else
            {
                if (nums.Length > 1 && nums[0].Length < 4)
                {
                    nums[1] = nums[1].Substring(0, 1);
                    numstr = nums[0] + "." + nums[1];
                }
                else
                {
                    numstr = nums[0];
                }
                numstr = numstr + GameTools.GetErrCodeText(8183);
            }
        }

        return numstr;
    }
    /// <summary>
    /// 利用反射动态获取对象属性值
    /// </summary>
    public static object GetPropertyValue(object info, string field)
    {
        // Returns null for a null object or when the type has no public property of that name;
        // otherwise returns the boxed value.
        if (info == null)
        {
            return null;
        }
        Type t = info.GetType();
        PropertyInfo p = t.GetProperty(field);
        if (p == null)
        {
            return null;
        }
        object x = p.GetValue(info, null);
        return x;
    }
}
