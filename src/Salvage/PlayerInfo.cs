namespace BraroVik.Salvage
{
    /// <summary>
    /// What the salvage rules know of a player.
    /// </summary>
    public class PlayerInfo
    {
        /// <summary>
        /// The jobs a player can take.
        /// </summary>
        public enum Job
        {
            /// <summary>
            /// Rule files store these names, so renaming a member breaks saved files; display text
            /// splits them at capitals ("BlackMage" becomes "Black Mage").
            /// </summary>
            Bard,
            Beastmaster,
            BlackMage,
            BlueMage,
            Corsair,
            DarkKnight,
            Dragoon,
            Monk,
            Ninja,
            Paladin,
            Puppetmaster,
            Ranger,
            RedMage,
            Samurai,
            Summoner,
            Thief,
            Warrior,
            WhiteMage
        }
    }
}
