namespace BraroVik.Salvage
{
    /// <summary>
    /// What the parse knows of salvage.
    /// </summary>
    public class SalvageInfo
    {
        /// <summary>
        /// The cells a player obtains in salvage.
        /// </summary>
        public enum Cell
        {
            /// <summary>
            /// Values number from 0 in declaration order, so inserting or reordering a name changes
            /// the value of every cell after it.
            /// </summary>
            Castellanus,
            Cirrocumulus,
            Congestus,
            Cumulus,
            Duplicatus,
            Fractus,
            Humilus,
            Incus,
            Mediocris,
            Nimbus,
            Opacus,
            Pannus,
            Pileus,
            Praecipitatio,
            Radiatus,
            Spissatus,
            Stratus,
            Undulatus,
            Velum,
            Virga
        }
    }
}
