/*
 * Accumulates physical damage per combination of attacker, target, damage type and modifier. It
 * answers totals, use counts and low/average/high figures over the combinations that match
 * optional filters. RegisterAttack folds each hit into one record per combination. The three
 * Calculate methods walk the records through Matching, where a null attacker or an empty type or
 * modifier matches everything. The target is part of the key but is not stored, so one attacker's
 * hits on two targets form two records that Matching sums together. Records are never removed.
 */
using System;
using System.Collections.Generic;

namespace BraroVik.Serialization
{
    internal class PhysicalAttackInfoManager
    {
        #region Nested Types (1) 

        private class PhysicalAttackInfo
        {
            public string Attacker;
            public DamageType DamageType;
            public DamageModifier Modifier;
            public int TotalDamage;
            /// <summary>
            /// Start at the opposite extremes, so the first Amount replaces both through Max and
            /// Min.
            /// </summary>
            public short High = Int16.MinValue;
            public short Low = Int16.MaxValue;
            public int TimesUsed;
        }

        #endregion Nested Types 

        #region Fields (1) 

        /// <summary>
        /// Keyed by attacker name, target name, type and modifier joined with '\n'.
        /// </summary>
        Dictionary<string, PhysicalAttackInfo> _AttackInfoList;

        #endregion Fields 

        #region Constructors (1) 

        public PhysicalAttackInfoManager()
        {
            _AttackInfoList = new Dictionary<string, PhysicalAttackInfo>();
        }

        #endregion Constructors 

        #region Methods (5) 

        // Public Methods (4) 

        public object[] CalculateDamageLowAvgHigh(EntityInfo Attacker, DamageType? Type, DamageModifier? Modifier)
        {
            // For example, records with uses 2 and 1 and damage 60 and 35 give an average of 95 /
            // 3, about 31.67, with lo the smallest Low and hi the largest High.
            int nUses = 0, nDamage = 0;
            short hi = Int16.MinValue, lo = Int16.MaxValue;

            foreach (PhysicalAttackInfo info in Matching(Attacker, Type, Modifier))
            {
                nUses += info.TimesUsed;
                nDamage += info.TotalDamage;
                hi = Math.Max(hi, info.High);
                lo = Math.Min(lo, info.Low);
            }

            // With no match, lo and hi would still sit at Int16.MaxValue and MinValue. The
            // fallback instead boxes two int zeros and a double zero, while the normal result
            // boxes two shorts and a double.
            if (nUses == 0)
            {
                // Nothing matched; avoid dividing by zero.
                return new object[] { 0, 0d, 0 };
            }

            return new object[] { lo, ((double)nDamage) / ((double)nUses), hi };
        }

        public int CalculateDamageTimesUsed(EntityInfo Attacker, DamageType? Type, DamageModifier? Modifier)
        {
            int total = 0;
            foreach (PhysicalAttackInfo info in Matching(Attacker, Type, Modifier))
            {
                total += info.TimesUsed;
            }
            return total;
        }

        public int CalculateDamageTotal(EntityInfo Attacker, DamageType? Type, DamageModifier? Modifier)
        {
            int total = 0;
            foreach (PhysicalAttackInfo info in Matching(Attacker, Type, Modifier))
            {
                total += info.TotalDamage;
            }
            return total;
        }

        public void RegisterAttack(EntityInfo Attacker, EntityInfo Target, DamageType Type, DamageModifier Modifier, short Amount)
        {
            // String.Join takes each part's ToString and writes a null as empty, so an attack with
            // no target gets an empty second field.
            string key = String.Join("\n", Attacker.EntityName, Target == null ? null : Target.EntityName, Type, Modifier);
            PhysicalAttackInfo info;

            if (!_AttackInfoList.TryGetValue(key, out info))
            {
                // Only attacker, type and modifier are stored, since these are all that Matching
                // filters on.
                _AttackInfoList.Add(key, info = new PhysicalAttackInfo { Attacker = Attacker.EntityName, DamageType = Type, Modifier = Modifier });
            }

            // Amount is a short added into an int total, which holds many hits before growing
            // large.
            info.TotalDamage += Amount;
            info.High = Math.Max(info.High, Amount);
            info.Low = Math.Min(info.Low, Amount);
            info.TimesUsed++;
        }

        // Private Methods (1) 

        private IEnumerable<PhysicalAttackInfo> Matching(EntityInfo Attacker, DamageType? Type, DamageModifier? Modifier)
        {
            // Lazy iterator over every record in dictionary order; each Calculate call walks them
            // all again.
            foreach (PhysicalAttackInfo info in _AttackInfoList.Values)
            {
                // Check for damage coming from the attacker, of the type and modifier if those constraints were given.
                if (Attacker != null && info.Attacker != Attacker.EntityName) { continue; }
                // A DamageType given as null applies no filter; the same holds for the modifier
                // below.
                if (Type.HasValue && info.DamageType != Type.Value) { continue; }
                if (Modifier.HasValue && info.Modifier != Modifier.Value) { continue; }

                yield return info;
            }
        }
        #endregion Methods 
    }
}
