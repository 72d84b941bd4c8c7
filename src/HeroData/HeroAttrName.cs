namespace HeroData
{
    /// <summary>
    /// Holds hero attribute keys as compile-time string constants; because they are const, each
    /// value is copied into referencing code when it is compiled, so changing one needs those
    /// callers rebuilt.
    /// </summary>
    public class HeroAttrName
    {
        public const string HERO_ATTR_HP_MAX = "hp";
        public const string HERO_ATTR_ATK = "atk";
        public const string HERO_ATTR_DEF = "def";
        public const string HERO_ATTR_CRIT = "crit";
        public const string HERO_ATTR_CRIT_ATK = "crit_atk";
        public const string HERO_ATTR_CRIT_RES = "crit_res";
        public const string HERO_ATTR_RATING = "rating";
        /// <summary>
        /// The _NEW suffix appears only in the constant names; the keys themselves are plain
        /// "dodge" and "ph_regen".
        /// </summary>
        public const string HERO_ATTR_DODGE_NEW = "dodge";
        public const string HERO_ATTR_PH_REGEN_NEW = "ph_regen";
        public const string HERO_ATTR_SUCK_BLOOD = "suck_blood";
        public const string HERO_ATTR_DAMAGE_BONUS = "damage_bonus";
        public const string HERO_ATTR_DAMAGE_REDUCTION = "damage_reduction";

        /// <summary>
        /// Elemental keys pair an "atk_" or "res_" prefix with water, fire or wind.
        /// </summary>
        public const string HERO_ATTR_ATK_WATER = "atk_water";
        public const string HERO_ATTR_ATK_FIRE = "atk_fire";
        public const string HERO_ATTR_ATK_WIND = "atk_wind";
        public const string HERO_ATTR_RES_WATER = "res_water";
        public const string HERO_ATTR_RES_FIRE = "res_fire";
        public const string HERO_ATTR_RES_WIND = "res_wind";
    }
}
