using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// The game's strings by key, from the table Resources/GameText.txt (one "key=text" a line; {0}...
/// are filled by Format), and the word list Resources/FilterWords.txt (one word a line) that StrFilter
/// masks. A key not in the table comes back as itself.
/// </summary>
public class GameText
{
    private static GameText _instance;
    private readonly Dictionary<string, string> _strs = new Dictionary<string, string>();
    private readonly List<string> _words = new List<string>();

    public static GameText Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GameText();
            }
            return _instance;
        }
    }

    private GameText()
    {
        foreach (string line in ReadLines("GameText"))
        {
            int eq = line.IndexOf('=');
            if (eq > 0)
            {
                _strs[line.Substring(0, eq)] = line.Substring(eq + 1);
            }
        }
        foreach (string line in ReadLines("FilterWords"))
        {
            if (line.Length > 0)
            {
                _words.Add(line);
            }
        }
    }

    private static string[] ReadLines(string path)
    {
        TextAsset asset = Resources.Load(path) as TextAsset;
        return asset == null ? new string[0] : asset.text.Replace("\r", "").Split('\n');
    }

    public static string GetStr(string key)
    {
        string str;
        return Instance._strs.TryGetValue(key, out str) ? str : key;
    }

    public static string Format(string key, params object[] args)
    {
        return string.Format(GetStr(key), args);
    }

    /// <summary>
    /// Replaces every listed word in str by as many mask characters as it has letters.
    /// </summary>
    public string StrFilter(string str, char mask = '*')
    {
        if (string.IsNullOrEmpty(str))
        {
            return str;
        }
        StringBuilder sb = new StringBuilder(str);
        foreach (string word in _words)
        {
            sb.Replace(word, new string(mask, word.Length));
        }
        return sb.ToString();
    }
}
