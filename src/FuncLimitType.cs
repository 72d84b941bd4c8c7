/// <summary>
/// Functions unlocked by progress; the value is the key of funtion_open_base_config.
/// </summary>
public enum FuncLimitType
{
    open_1 = 1,
    open_2,
    open_3,
    open_4,
    open_5,
    open_6,
    open_7,
    open_8,
    open_9,
    open_10,
    open_11,
}
