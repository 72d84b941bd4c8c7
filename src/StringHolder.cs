/*
 * Asset type holding a title string and a list of content strings.
 */
using UnityEngine;

public class StringHolder : ScriptableObject
{
    public string strTitle;
    public string[] content;
}
