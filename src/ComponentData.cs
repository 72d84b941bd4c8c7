using UnityEngine;

/// <summary>
/// Values a list keeps on a cell or button so its click handler can find them.
/// </summary>
public class ComponentData : MonoBehaviour
{
    public int Id { get; set; }
    public int Tag { get; set; }
    public int Value { get; set; }
    public string Text { get; set; }
    public string[] Params { get; set; }

    public static ComponentData Get(GameObject go)
    {
        ComponentData data = go.GetComponent<ComponentData>();
        return data != null ? data : go.AddComponent<ComponentData>();
    }
}
