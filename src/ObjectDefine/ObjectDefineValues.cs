namespace ObjectDefine
{
    /// <summary>How a buff's value applies: replace, add, or multiply by 1 + value.</summary>
    public enum eValue_Type
    {
        change_cover,
        add,
        percent,
    }

    /// <summary>What a FightTempData reports: a heal or a hit.</summary>
    public enum eFightTemp_Type
    {
        heath,
        fight,
    }
}
