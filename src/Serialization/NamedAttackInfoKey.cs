/*
 * Identifies a named attack by attacker, target, damage type and name, so that it can serve as a
 * dictionary key. Entities are compared by reference, so two keys match only when they were built
 * from the same EntityInfo objects.
 */
using System;

namespace BraroVik.Serialization
{
    internal class NamedAttackInfoKey
    {
        #region Fields (4) 

        private EntityInfo _Attacker;
        private String _AttackName;
        private EntityInfo _Target;
        private NamedDamageType _Type;

        #endregion Fields 

        #region Constructors (1) 

        public NamedAttackInfoKey(EntityInfo Attacker, EntityInfo Target, NamedDamageType Type, string AttackName)
        {
            _Attacker = Attacker;
            _Target = Target;
            _Type = Type;
            _AttackName = AttackName;
        }

        #endregion Constructors 

        #region Properties (4) 

        public EntityInfo Attacker
        {
            get { return _Attacker; }
        }

        public String AttackName
        {
            get { return _AttackName; }
        }

        public EntityInfo Target
        {
            get { return _Target; }
        }

        public NamedDamageType Type
        {
            get { return _Type; }
        }

        #endregion Properties 

        #region Methods (2) 

        public override bool Equals(object obj)
        {
            NamedAttackInfoKey key = obj as NamedAttackInfoKey;

            if (key == null) { return false; }

            // We use reference comparisons for the
            // entities because they should be completely
            // unique by reference -- that's how the code
            // is structured.  Their equals methods are quite slow
            // in comparison.
            if (!ReferenceEquals(_Attacker, key._Attacker)) { return false; }
            if (!ReferenceEquals(_Target, key._Target)) { return false; }
            if (_Type != key._Type) { return false; }
            // The name is compared with ordinal, case-sensitive string equality, and a null name
            // equals only another null name.
            if (_AttackName != key._AttackName) { return false; }

            return true;
        }

        public override int GetHashCode()
        {
            // The hash leaves out the attack name, so keys that differ only by name share a bucket
            // but stay distinct through Equals. It calls GetHashCode on both entities, so neither
            // may be null.
            return _Attacker.GetHashCode() ^ _Target.GetHashCode() ^ _Type.GetHashCode();
        }
        #endregion Methods 
    }
}
