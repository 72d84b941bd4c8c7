/*
 * Serializable record pairing a title string with a list of dependency strings, which the
 * constructor starts empty.
 */
using System;
using System.Collections.Generic;

[System.Serializable]
public class AssetDepRecord
{
    public string _strTitle;
    public List<string> _listDependencies;

    public AssetDepRecord(string strTitle)
    {
        _strTitle = strTitle;
        _listDependencies = new List<string>();
    }
}
