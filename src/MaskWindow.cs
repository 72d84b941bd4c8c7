public class MaskWindow
{
    /// <summary>
    /// Send types of HttpHelper.SendRequest; NO_MASK is its default, the type chosen by the data.
    /// </summary>
    public class UI_MASK_MODE
    {
        public const int NO_MASK = -1;
    }
}
