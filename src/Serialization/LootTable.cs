/*
 * Counts looted items by name in a SortedList, so enumeration yields name and count pairs in key
 * order. Items are added one at a time, by a given number, or by merging another table.
 * TotalItemCount sums every count, while ItemCount gives the number of distinct names.
 */
namespace BraroVik.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    [Serializable]
    public class LootTable: IEnumerable<KeyValuePair<string, Int16>>
    {
        /// <summary>
        /// Maps item name to how many were received; a name is present only once something was
        /// added under it.
        /// </summary>
        private SortedList<string, Int16> _Loot;

        public LootTable()
        {
            _Loot = new SortedList<string, short>();
        }

        /// <summary>
        /// Recomputed on each read by summing counts, e.g. {A: 2, B: 3} gives 5 while ItemCount
        /// gives 2.
        /// </summary>
        public Int32 TotalItemCount
        {
            get
            {
                Int32 total = 0;
                foreach (KeyValuePair<string, Int16> pair in _Loot)
                {
                    total += pair.Value;
                }
                return total;
            }
        }

        public Int32 ItemCount
        {
            get
            {
                return _Loot.Count;
            }
        }

        public void Clear()
        {
            _Loot.Clear();
        }

        public Int16 CountItems(String ItemName)
        {
            Int16 num = 0;
            // Unknown names count as 0 rather than throwing.
            if (!_Loot.TryGetValue(ItemName, out num))
            {
                return 0;
            }
            return num;
        }

        /// <summary>
        /// The first add stores 1; each later add raises the stored count by one.
        /// </summary>
        public void AddItem(String ItemName)
        {
            Int16 num = 0;
            if (_Loot.TryGetValue(ItemName, out num))
            {
                ++num;
            }
            else
            {
                num = 1;
            }
            _Loot[ItemName] = num;
        }

        public void AddItems(String ItemName, Int16 Number)
        {
            Int16 num = 0;
            if (_Loot.TryGetValue(ItemName, out num))
            {
                // The sum is narrowed back to Int16; in an unchecked context a total past 32767
                // wraps negative.
                num += Number;
            }
            else
            {
                num = Number;
            }
            _Loot[ItemName] = num;
        }

        /// <summary>
        /// Adds each item and it's count to this table from another table.
        /// </summary>
        public void AddItems(LootTable Table)
        {
            // Merges by name, e.g. {A: 2} merged with {A: 1, B: 4} gives {A: 3, B: 4}.
            foreach (KeyValuePair<string, short> pair in Table)
            {
                AddItems(pair.Key, pair.Value);
            }
        }

        public IEnumerator<KeyValuePair<string, Int16>> GetEnumerator()
        {
            return _Loot.GetEnumerator();
        }
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return _Loot.GetEnumerator();
        }
    }
}
