// Stand-in for the Socket.IO asset's JSONObject: a small JSON model (null, bool, number, string,
// array, object) with the members the scripts call. GetString() (a local addition the scripts use)
// gives a string's value, or the JSON text of anything else.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

public class JSONObject
{
    public enum Type { NULL, STRING, NUMBER, OBJECT, ARRAY, BOOL }

    public Type type = Type.NULL;
    public List<JSONObject> list = new List<JSONObject>();
    public List<string> keys = new List<string>();
    /// <summary>
    /// Numbers and bools keep only their text here; the asset's class also holds them in the typed
    /// fields n and b, which this stub does not have.
    /// </summary>
    public string str;   // a string's value, or the text of a number or bool

    public JSONObject() { }

    /// <summary>Parses JSON text; text that is not JSON throws FormatException.</summary>
    public JSONObject(string str, int maxDepth = -2, bool storeExcessLevels = false, bool strict = false)
    {
        // maxDepth, storeExcessLevels and strict are ignored in this stub, so nesting is never
        // capped; the asset's parser uses maxDepth to limit how deep it parses and strict to check
        // the formatting of the text.
        string s = str ?? "";
        int i = 0;
        Parse(s, ref i, this);
        Skip(s, ref i);
        if (i < s.Length) throw new FormatException("JSON: unexpected text at " + i);
    }

    public static JSONObject CreateStringObject(string value) { return new JSONObject { type = Type.STRING, str = value }; }

    public int Count { get { return list.Count; } }

    public JSONObject this[int index] { get { return index >= 0 && index < list.Count ? list[index] : null; } }

    public JSONObject this[string name] { get { return GetField(name); } }

    public bool HasField(string name) { return type == Type.OBJECT && keys.Contains(name); }

    public JSONObject GetField(string name)
    {
        int i = type == Type.OBJECT ? keys.IndexOf(name) : -1;
        return i < 0 ? null : list[i];
    }

    public void Add(JSONObject value)
    {
        if (type == Type.NULL) type = Type.ARRAY;
        list.Add(value ?? new JSONObject());
    }

    public string GetString() { return type == Type.STRING ? str : ToString(); }

    public override string ToString()
    {
        StringBuilder sb = new StringBuilder();
        Write(sb);
        return sb.ToString();
    }

    void Write(StringBuilder sb)
    {
        switch (type)
        {
            case Type.NULL: sb.Append("null"); break;
            case Type.STRING: Quote(sb, str); break;
            case Type.NUMBER: case Type.BOOL: sb.Append(str); break;
            case Type.ARRAY:
            case Type.OBJECT:
                sb.Append(type == Type.ARRAY ? '[' : '{');
                for (int i = 0; i < list.Count; i++)
                {
                    if (i > 0) sb.Append(',');
                    if (type == Type.OBJECT) { Quote(sb, keys[i]); sb.Append(':'); }
                    list[i].Write(sb);
                }
                sb.Append(type == Type.ARRAY ? ']' : '}');
                break;
        }
    }

    static void Quote(StringBuilder sb, string s)
    {
        sb.Append('"');
        foreach (char c in s)
        {
            switch (c)
            {
                case '"': sb.Append("\\\""); break;
                case '\\': sb.Append("\\\\"); break;
                case '\n': sb.Append("\\n"); break;
                case '\r': sb.Append("\\r"); break;
                case '\t': sb.Append("\\t"); break;
                default:
                    if (c < ' ') sb.Append("\\u").Append(((int)c).ToString("x4"));
                    else sb.Append(c);
                    break;
            }
        }
        sb.Append('"');
    }

    static void Skip(string s, ref int i) { while (i < s.Length && char.IsWhiteSpace(s[i])) i++; }

    static void Parse(string s, ref int i, JSONObject o)
    {
        Skip(s, ref i);
        if (i >= s.Length) throw new FormatException("JSON: unexpected end");
        char c = s[i];
        if (c == '{' || c == '[')
        {
            o.type = c == '{' ? Type.OBJECT : Type.ARRAY;
            char close = c == '{' ? '}' : ']';
            i++;
            Skip(s, ref i);
            if (i < s.Length && s[i] == close) { i++; return; }
            while (true)
            {
                if (o.type == Type.OBJECT)
                {
                    Skip(s, ref i);
                    if (i >= s.Length || s[i] != '"') throw new FormatException("JSON: key expected at " + i);
                    o.keys.Add(ReadString(s, ref i));
                    Skip(s, ref i);
                    if (i >= s.Length || s[i] != ':') throw new FormatException("JSON: ':' expected at " + i);
                    i++;
                }
                JSONObject item = new JSONObject();
                Parse(s, ref i, item);
                o.list.Add(item);
                Skip(s, ref i);
                if (i < s.Length && s[i] == ',') { i++; continue; }
                if (i < s.Length && s[i] == close) { i++; return; }
                throw new FormatException("JSON: ',' or '" + close + "' expected at " + i);
            }
        }
        if (c == '"') { o.type = Type.STRING; o.str = ReadString(s, ref i); return; }
        int start = i;
        while (i < s.Length && "+-.eE0123456789truefalsn".IndexOf(s[i]) >= 0) i++;
        string word = s.Substring(start, i - start);
        double n;
        if (word == "null") o.type = Type.NULL;
        else if (word == "true" || word == "false") { o.type = Type.BOOL; o.str = word; }
        else if (word.Length > 0 && double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out n)) { o.type = Type.NUMBER; o.str = word; }
        else throw new FormatException("JSON: value expected at " + start);
    }

    static string ReadString(string s, ref int i)
    {
        StringBuilder sb = new StringBuilder();
        i++;
        while (i < s.Length && s[i] != '"')
        {
            char c = s[i++];
            if (c != '\\') { sb.Append(c); continue; }
            if (i >= s.Length) break;
            char e = s[i++];
            switch (e)
            {
                case 'n': sb.Append('\n'); break;
                case 'r': sb.Append('\r'); break;
                case 't': sb.Append('\t'); break;
                case 'b': sb.Append('\b'); break;
                case 'f': sb.Append('\f'); break;
                case 'u':
                    if (i + 4 > s.Length) throw new FormatException("JSON: bad \\u escape");
                    sb.Append((char)Convert.ToInt32(s.Substring(i, 4), 16));
                    i += 4;
                    break;
                default: sb.Append(e); break;
            }
        }
        if (i >= s.Length) throw new FormatException("JSON: unterminated string");
        i++;
        return sb.ToString();
    }
}
