/*
 * Holds per-enemy drop tallies keyed by item name and answers count queries, where a null item
 * name means the sum over all items.
 */
using System.Collections.Generic;

namespace BraroVik.Serialization
{
    internal class EnemyStatistics
    {
        private int _NumKills;
        /// <summary>
        /// CountDrops sums each pair's Key and CountDropEvents sums its Value, so an entry (4, 2)
        /// adds 4 to drops and 2 to drop events.
        /// </summary>
        private Dictionary<string, KeyValuePair<int, int>> _ItemDrops;

        public EnemyStatistics()
        {
            _ItemDrops = new Dictionary<string, KeyValuePair<int, int>>();
        }

        public int Kills
        {
            get { return _NumKills; }
        }

        /// <summary>
        /// A null Item sums every entry's Key. A name not in the table returns 0 rather than
        /// throwing.
        /// </summary>
        public int CountDrops(string Item)
        {
            if (Item == null)
            {
                int result = 0;

                foreach (KeyValuePair<int, int> pair in _ItemDrops.Values)
                {
                    result += pair.Key;
                }

                return result;
            }
            else
            {
                KeyValuePair<int, int> info;

                if (_ItemDrops.TryGetValue(Item, out info))
                {
                    return info.Key;
                }

                return 0;
            }
        }

        /// <summary>
        /// Same lookup as CountDrops, but it reads each pair's Value.
        /// </summary>
        public int CountDropEvents(string Item)
        {
            if (Item == null)
            {
                int result = 0;

                foreach (KeyValuePair<int, int> pair in _ItemDrops.Values)
                {
                    result += pair.Value;
                }

                return result;
            }
            else
            {
                KeyValuePair<int, int> info;

                if (_ItemDrops.TryGetValue(Item, out info))
                {
                    return info.Value;
                }

                return 0;
            }
        }
    }
}
