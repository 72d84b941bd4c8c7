using System.Text;
using System.Text.RegularExpressions;
using LitJson;

/// <summary>
/// Text helpers: the MD5 that signs requests, and the \uXXXX form in which chat carries names.
/// </summary>
public class TextUtils
{
    /// <summary>Lowercase hex MD5 of the UTF-8 bytes of str.</summary>
    public static string MD5(string str)
    {
        return System.Convert.ToHexStringLower(System.Security.Cryptography.MD5.HashData(Encoding.UTF8.GetBytes(str)));
    }

    /// <summary>Turns each \uXXXX escape in str into its character.</summary>
    public static string DeUnicode(string str)
    {
        if (str == null)
        {
            return null;
        }
        return Regex.Replace(str, @"\\u([0-9a-fA-F]{4})", m => ((char)System.Convert.ToInt32(m.Groups[1].Value, 16)).ToString());
    }

    /// <summary>
    /// str as a JSON string value with every non-ASCII character written as a \uXXXX escape, the form
    /// DeUnicode reads back on the receiving side.
    /// </summary>
    public static JsonData GetUTF8(string str)
    {
        StringBuilder sb = new StringBuilder();
        foreach (char c in str ?? string.Empty)
        {
            if (c < 128)
            {
                sb.Append(c);
            }
            else
            {
                sb.Append("\\u").Append(((int)c).ToString("x4"));
            }
        }
        return new JsonData(sb.ToString());
    }
}
