/*
 * Holds per-item drop tallies keyed by enemy name, where a null enemy name means the total over
 * all enemies.
 */
using System.Collections.Generic;

namespace BraroVik.Serialization
{
    internal class ItemStatistics
    {
        /// <summary>
        /// CountDrops sums each pair's Key and CountDropEvents sums its Value. For entries (3, 1)
        /// and (2, 2), CountDrops(null) gives 5 and CountDropEvents(null) gives 3.
        /// </summary>
        private Dictionary<string, KeyValuePair<int, int>> _EnemyDrops;

        public ItemStatistics()
        {
            _EnemyDrops = new Dictionary<string, KeyValuePair<int,int>>();
        }

        /// <summary>
        /// An enemy name not in the table gives 0. The lookup uses the dictionary's default
        /// case-sensitive string comparer.
        /// </summary>
        public int CountDrops(string Enemy)
        {
            if (Enemy == null)
            {
                int result = 0;

                foreach (KeyValuePair<int, int> pair in _EnemyDrops.Values)
                {
                    result += pair.Key;
                }

                return result;
            }
            else
            {
                KeyValuePair<int, int> info;

                if (_EnemyDrops.TryGetValue(Enemy, out info))
                {
                    return info.Key;
                }

                return 0;
            }
        }

        public int CountDropEvents(string Enemy)
        {
            if (Enemy == null)
            {
                int result = 0;

                foreach (KeyValuePair<int, int> pair in _EnemyDrops.Values)
                {
                    result += pair.Value;
                }

                return result;
            }
            else
            {
                KeyValuePair<int, int> info;

                if (_EnemyDrops.TryGetValue(Enemy, out info))
                {
                    return info.Value;
                }

                return 0;
            }
        }
    }
}
