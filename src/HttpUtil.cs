/*
 * Reads typed values out of parsed JSON responses, with overloads for LitJson's JsonData and for
 * JSONObject. Each getter first checks that the key exists and is non-null. It then parses the
 * value's string form. It returns string.Empty or zero when the key is missing or the text is
 * empty. IsBackSucc is the shared success test that request handlers run before they read a
 * response's "data" field.
 */
using System.Text;
using System.Security.Cryptography;
using LitJson;
using System;

public static class HttpUtil
{
    public static bool IsBackSucc(JsonData data)
    {
        if (data == null)
            return false;
        // Success means the "code" field equals a JsonData built from the string "0".
        bool b = data["code"].Equals((JsonData)"0");
        return b;
    }

    public static string GetString(JSONObject data, string key)
    {
        if (data.HasField(key) && data[key] != null)
            return data[key].GetString();
        return string.Empty;
    }

    public static string GetString(JsonData data, string key)
    {
        if (data.Keys.Contains(key) && data[key] != null)
            return data[key].ToString();

        return string.Empty;
    }

    public static int GetInt(JSONObject data, string key)
    {
        if (data.HasField(key) && data[key] != null)
        {
            string s = data[key].GetString();
            // An empty string returns 0 instead of reaching int.Parse. Non-numeric text such as
            // "abc" still throws FormatException.
            if(!string.IsNullOrEmpty(s))
                return int.Parse(s);
        }
        return 0;
    }

    public static int GetInt(JsonData data, string key)
    {
        if (data.Keys.Contains(key) && data[key] != null)
        {
            string s = data[key].ToString();
            if (!string.IsNullOrEmpty(s))
                return int.Parse(s);
        }
        return 0;
    }

    public static uint GetUint(JsonData data, string key)
    {
        if (data.Keys.Contains(key) && data[key] != null)
        {
            string s = data[key].ToString();
            if (!string.IsNullOrEmpty(s))
                return uint.Parse(s);
        }
        return (uint)0;
    }

    public static float GetFloat(JsonData data, string key)
    {
        if (data.Keys.Contains(key) && data[key] != null)
        {
            string s = data[key].ToString();
            if (!string.IsNullOrEmpty(s))
                return float.Parse(s);
        }
        return 0f;
    }
}
