/// <summary>
/// Kinds of function tip; a value is compared with the ids of sc_common_function_tip.
/// </summary>
public enum FuncTipType
{
}
