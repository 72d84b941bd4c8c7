/// <summary>
/// Start of the Resources paths of window prefabs.
/// </summary>
public class PrefabLoadStr
{
    public static string WPath = "UI/";
}
