namespace BraroVik
{
    /// <summary>
    /// An enum representing the states of the monitor.
    /// May be combined with ParseType to produce a display string.
    /// </summary>
    public enum ParserStatus
    {
        Inactive,
        Viewing,
        NewParse,
        Continuation,
        Paused
    }

    /// <summary>
    /// An enum representing the set of all possible damage types.
    /// </summary>
    public enum DamageType : byte
    {
        /// <summary>
        /// These byte enums take implicit values by position. Inserting a member in the middle
        /// shifts the value of every later member.
        /// </summary>
        Ranged,
        Melee,
        Special,
        RangedReceived,
        MeleeReceived,
        Damage,
        Miss
    }

    /// <summary>
    /// An enum representing the modifier of any given damage instance.
    /// </summary>
    public enum DamageModifier : byte
    {
        Critical,
        Noncritical,
        Counterattack,
        AdditionalEffect,
        Evaded,
        Absorbed,
        Parried,
        Anticipated,
        Intimidated,
        Spikes,
        Retaliation,
        StandsBack,
        AbsorbsDamage
    }

    /// <summary>
    /// An enum representing the set of named (magic/ws/ja) damage types.
    /// </summary>
    public enum NamedDamageType : byte
    {
        Magic,
        Ability,
        Weaponskill,
        MissedWeaponskill,
        Cure,
        MissedAbility,
        ItemDamage
    }

    /// <summary>
    /// An enum representing the ambiguous entity type.
    /// </summary>
    public enum AmbiguousEntityType
    {
        Player,
        Enemy,
        Either
    }

    /// <summary>
    /// An enum representing either a player, or an enemy.
    /// </summary>
    public enum EntityType
    {
        /// <summary>
        /// EntityType and AmbiguousEntityType are converted by member name through switch
        /// statements, not by casting. Unknown and Either share a position but differ in meaning.
        /// </summary>
        Player,
        Enemy,
        Unknown
    }

    /// <summary>
    /// Values here are explicit and sparse. Renumbering a member changes which number it stands
    /// for, and new members need their own explicit value.
    /// </summary>
    public enum ChatTypes
    {
        // Say chat....
        Say = 1,

        // Tell chat....
        OutgoingTell = 4,

        Emote = 7,

        // Incoming tell chat...
        IncomingTell = 12,

        SelfGainsEffect = 101,
    }
}
