using System.Collections.Generic;

namespace BraroVik.Salvage
{
    /// <summary>
    /// Who gets a cell: entries in turn, the first entry's jobs first.
    /// </summary>
    public class DistributionRule
    {
        private SalvageInfo.Cell _CellType;
        private List<RuleEntry> _Entries;

        /// <summary>
        /// Creates a rule without entries for a cell.
        /// </summary>
        public DistributionRule(SalvageInfo.Cell CellType)
        {
            _CellType = CellType;
            _Entries = new List<RuleEntry>();
        }

        /// <summary>
        /// The cell this rule distributes.
        /// </summary>
        public SalvageInfo.Cell CellType
        {
            get { return _CellType; }
        }

        /// <summary>
        /// The entries of this rule, first turn first.
        /// </summary>
        public IEnumerable<RuleEntry> Entries
        {
            // The list itself is returned; adding an entry while it is being enumerated makes the
            // enumeration throw.
            get { return _Entries; }
        }

        /// <summary>
        /// Adds an entry as the rule's last turn, or, when Replace is set, as its only entry
        /// in place of those it had.
        /// </summary>
        public void AddEntry(RuleEntry Entry, bool Replace)
        {
            if (Replace)
            {
                _Entries.Clear();
            }
            // Entries are not checked for repeats, so the same jobs can hold several turns.
            _Entries.Add(Entry);
        }
    }
}
