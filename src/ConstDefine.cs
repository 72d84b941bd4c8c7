/// <summary>Constants the fight data reads from config rows.</summary>
public class ConstDefine
{
    /// <summary>object_skill_config trigger_type: 0 never triggers, 1 on every attack, 2 at or below a share of own hp, 3 within a fight time (ms).</summary>
    public enum SKILL_TRIGGER_TYPE
    {
        STT_ALWAYS = 1,
        STT_MYHP_LESS,
        STT_TIME,
    }
}
