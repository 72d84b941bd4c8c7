/*
 * Resource folder names and the streaming assets root as reassignable static strings.
 */
using UnityEngine;

public class ResourcesPathConfig
{
	#region 文件夹名字
	public static string MODELS = "Models";
	public static string TEXTURES = "Textures";
	public static string MATERIALS = "Materials";
	public static string CONFIG = "Config";
	public static string EFFECTS = "Effects";
	public static string PREFABS = "Prefabs";
	public static string FONTS = "Fonts";
	public static string UITEXTURES = "UITextures";
	#endregion

	/// <summary>
	/// Evaluated once, when the class's static fields are first initialized.
	/// </summary>
	public static string READ_ONLY_PATH = Application.streamingAssetsPath;

}
