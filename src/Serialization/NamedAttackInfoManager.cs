using System;
using System.Collections.Generic;

namespace BraroVik.Serialization
{
    /// <summary>
    /// Holds one NamedAttackInfo per key; RegisterAttack is the only place entries are added.
    /// </summary>
    internal class NamedAttackInfoManager
    {
        #region Fields (1) 

        Dictionary<NamedAttackInfoKey, NamedAttackInfo> _AttackInfoList;

        #endregion Fields 

        #region Constructors (1) 

        public NamedAttackInfoManager()
        {
            _AttackInfoList = new Dictionary<NamedAttackInfoKey, NamedAttackInfo>();
        }

        #endregion Constructors 

        #region Methods (4) 

        // Public Methods (4) 

        public object[] CalculateDamageLowAvgHigh(EntityInfo Attacker, NamedDamageType? Type, String AttackName)
        {
            // Damage isn't specified by guid in this context, so compute the metrics for each guid.
            int nUses = 0, nDamage = 0;
            // Seeded so that the first matching record sets both bounds.
            short hi = Int16.MinValue, lo = Int16.MaxValue;

            // The attacker filter compares EntityName, so separate entities sharing a name are
            // merged. A null filter matches everything.
            foreach (NamedAttackInfo info in _AttackInfoList.Values)
            {
                // Check for damage coming from the attacker.
                if (Attacker != null && info.Attacker != Attacker.EntityName) { continue; }

                // Check for the specified damage type if that constraint was given.
                if (Type.HasValue && info.DamageType != Type.Value) { continue; }

                // Check for the specific name if there was one.
                if (AttackName != null && info.AttackName != AttackName) { continue; }

                nUses += info.TimesUsed;
                nDamage += info.TotalDamage;
                hi = Math.Max(hi, info.High);
                lo = Math.Min(lo, info.Low);
            }

            if (nUses == 0)
            {
                // Nothing matched; avoid dividing by zero.
                return new object[] { 0, 0d, 0 };
            }

            // Returns low, mean and high. For example, 4 uses totalling 100 damage give a mean of
            // 25.0.
            return new object[] { lo, ((double)nDamage) / ((double)nUses), hi };
        }

        /// <summary>
        /// Uses the same filters as CalculateDamageLowAvgHigh but sums only the use counts.
        /// </summary>
        public int CalculateDamageTimesUsed(EntityInfo Attacker, NamedDamageType? Type, String AttackName)
        {
            int total = 0;

            // Damage isn't specified by guid in this context, so compute the metrics for each guid.
            foreach (NamedAttackInfo info in _AttackInfoList.Values)
            {
                // Check for damage coming from the attacker.
                if (Attacker != null && info.Attacker != Attacker.EntityName) { continue; }

                // Check for the specified damage type if that constraint was given.
                if (Type.HasValue && info.DamageType != Type.Value) { continue; }

                // Check for the specific name if there was one.
                if (AttackName != null && info.AttackName != AttackName) { continue; }

                total += info.TimesUsed;
            }

            return total;
        }

        /// <summary>
        /// Uses the same filters and sums the recorded damage into an int.
        /// </summary>
        public int CalculateDamageTotal(EntityInfo Attacker, NamedDamageType? Type, String AttackName)
        {
            int total = 0;

            // Damage isn't specified by guid in this context, so compute the metrics for each guid.
            foreach (NamedAttackInfo info in _AttackInfoList.Values)
            {
                // Check for damage coming from the attacker.
                if (Attacker != null && info.Attacker != Attacker.EntityName) { continue; }

                // Check for the specified damage type if that constraint was given.
                if (Type.HasValue && info.DamageType != Type.Value) { continue; }

                // Check for the specific name if there was one.
                if (AttackName != null && info.AttackName != AttackName) { continue; }

                total += info.TotalDamage;
            }

            return total;
        }

        /// <summary>
        /// The key is rebuilt on every call, so repeated calls for the same entities, type and name
        /// accumulate into one entry.
        /// </summary>
        public void RegisterAttack(EntityInfo Attacker, EntityInfo Target, NamedDamageType Type, string AttackName, short Amount)
        {
            NamedAttackInfoKey key = new NamedAttackInfoKey(Attacker, Target, Type, AttackName);
            NamedAttackInfo info;

            if (!_AttackInfoList.TryGetValue(key, out info))
            {
                _AttackInfoList.Add(key, info = new NamedAttackInfo(key));
            }

            
            // For example, hits of 30 then 10 leave TotalDamage 40, High 30, Low 10 and TimesUsed
            // 2.
            info.TotalDamage += Amount;
            info.High = Math.Max(info.High, Amount);
            info.Low = Math.Min(info.Low, Amount);
            info.TimesUsed++;
        }
        #endregion Methods 
    }
}
