/// <summary>Kinds of reward a window shows: a resource (gold, diamond, soul, exp), an item resource, a hero fragment, a hero.</summary>
public enum ERewardType
{
    RES,
    ITEM_RES,
    PIECE,
    HERO,
}

/// <summary>Prize kind of a challenge (challenge_copy_config type); its icon is the GameText "common_res_icon_&lt;value&gt;".</summary>
public enum ItemType
{
}

public delegate void OnVoidDelegate();

/// <summary>One reward of an activity: what (type, dictID), how many, and a hero's phase.</summary>
public class ActivityRewardInfo
{
    public ERewardType type;
    public int dictID;
    public int num;
    public int phase;
}
