/*
 * Keeps session statistics in two tables, one keyed by enemy name and one by item name, and
 * answers kill and drop counts from them. RegisterBattleResults creates a record for the enemy,
 * and for each looted item name, the first time each is seen.
 */
using System;
using System.Collections.Generic;

namespace BraroVik.Serialization
{
    internal class EnemyStatisticsManager
    {
        private Dictionary<string, EnemyStatistics> _Enemies;
        private Dictionary<string, ItemStatistics> _Items;

        public EnemyStatisticsManager()
        {
            _Enemies = new Dictionary<string, EnemyStatistics>();
            _Items = new Dictionary<string, ItemStatistics>();
        }

        public void RegisterBattleResults(string EnemyName,  LootTable Loot)
        {
            EnemyStatistics enemy;

            // TryGetValue followed by Add creates the record once per name; later calls reuse it.
            if (!_Enemies.TryGetValue(EnemyName, out enemy))
            {
                _Enemies.Add(EnemyName, enemy = new EnemyStatistics());
            }

            // Update items.
            ItemStatistics itemData;
            String itemName;

            // LootTable enumerates name and quantity pairs, and only the name is used here.
            foreach (KeyValuePair<String, short> item in Loot)
            {
                itemName = item.Key;

                if (!_Items.TryGetValue(itemName, out itemData))
                {
                    _Items.Add(itemName, itemData = new ItemStatistics());
                }
            }
        }

        public ICollection<string> Enemies
        {
            get { return _Enemies.Keys; }
        }

        public ICollection<string> Items
        {
            get { return _Items.Keys; }
        }

        /// <summary>
        /// A null name totals kills over every enemy and an unknown name returns 0. The named case
        /// scans all pairs with exact, case-sensitive string comparison.
        /// </summary>
        public int CountEnemyKills(String Enemy)
        {
            if (Enemy == null)
            {
                int result = 0;

                foreach (KeyValuePair<String, EnemyStatistics> pair in _Enemies)
                {
                    result += pair.Value.Kills;
                }

                return result;
            }
            else
            {
                foreach (KeyValuePair<String, EnemyStatistics> pair in _Enemies)
                {
                    if (pair.Key == Enemy)
                    {
                        return pair.Value.Kills;
                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// Item takes priority: when both names are given, the count comes from that item's
        /// per-enemy table.
        /// </summary>
        public int CountItemDrops(String Enemy, String Item)
        {
            ItemStatistics itemData;

            if (Item != null)
            {
                if (!_Items.TryGetValue(Item, out itemData)) { return 0; }
                return itemData.CountDrops(Enemy);
            }

            EnemyStatistics enemy;

            // This is reached only when Item is null, so it asks the enemy for its total over all
            // items.
            if (Enemy != null)
            {
                if (!_Enemies.TryGetValue(Enemy, out enemy)) { return 0; }
                return enemy.CountDrops(Item);
            }

            // total amount dropped in session
            int result = 0;

            // When both names are null, the session total sums each enemy's all-item count, and an
            // empty session gives 0.
            foreach (EnemyStatistics e in _Enemies.Values)
            {
                result += e.CountDrops(null);
            }

            return result;
        }
    }
}
