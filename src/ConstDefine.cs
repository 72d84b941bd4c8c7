/// <summary>
/// Values the battle code compares config columns with.
/// </summary>
public class ConstDefine
{
    /// <summary>
    /// object_skill_config trigger_type: 1 always, 2 while the own HP ratio is at or below value,
    /// 3 while the fight time is at or below value/1000 seconds.
    /// </summary>
    public enum SKILL_TRIGGER_TYPE
    {
        STT_ALWAYS = 1,
        STT_MYHP_LESS,
        STT_TIME
    }
}
