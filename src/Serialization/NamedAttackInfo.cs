/*
 * Accumulates usage figures for one named attack: how often it was used, its total damage, and its
 * highest and lowest single amounts. The key supplies the attacker, target, damage type and name,
 * and the counters are updated from outside through the public setters.
 */
using System;

namespace BraroVik.Serialization
{
    internal class NamedAttackInfo
    {
        #region Fields (5) 

        /// <summary>
        /// High starts at the smallest short and Low at the largest, so the first Math.Max/Math.Min
        /// update replaces both. For example, a first hit of 130 sets each of them to 130. Until an
        /// amount is recorded, High is below Low.
        /// </summary>
        private short _High = Int16.MinValue;
        private NamedAttackInfoKey _Key;
        private short _Low = Int16.MaxValue;
        private int _TimesUsed;
        private int _TotalDamage;

        #endregion Fields 

        #region Constructors (2) 

        public NamedAttackInfo(EntityInfo Attacker, EntityInfo Target, NamedDamageType DamageType, String AttackName)
        {
            _Key = new NamedAttackInfoKey(Attacker, Target, DamageType, AttackName);
        }

        public NamedAttackInfo(NamedAttackInfoKey Key)
        {
            _Key = Key;
        }

        #endregion Constructors 

        #region Properties (9) 

        public String Attacker
        {
            get { return _Key.Attacker.EntityName; }
        }

        public String AttackName
        {
            get { return _Key.AttackName; }
        }

        public short High
        {
            get { return _High; }
            set { _High = value; }
        }

        public short Low
        {
            get { return _Low; }
            set { _Low = value; }
        }

        public String Target
        {
            get { return _Key.Target.EntityName; }
        }

        public int TimesUsed
        {
            get { return _TimesUsed; }
            set { _TimesUsed = value; }
        }

        public int TotalDamage
        {
            get { return _TotalDamage; }
            set { _TotalDamage = value; }
        }

        public NamedDamageType DamageType
        {
            get { return _Key.Type; }
        }

        #endregion Properties 
    }
}
