namespace BraroVik
{
    using System;

    /// <summary>
    /// A named participant of a log entry (a player or an enemy), with its type as far as
    /// the parse can tell it.
    /// </summary>
    public class EntityInfo
    {
        private string _EntityName;
        private EntityType _ClearType;
        private bool _Resolved;

        /// <summary>
        /// Creates an entity whose type is known.
        /// </summary>
        public EntityInfo(ParseInstance Parse, string Name, EntityType Type)
        {
            _EntityName = Name;
            _ClearType = Type;
            // Resolved follows from the type alone, so passing Unknown here gives an unresolved
            // entity, the same as a failed lookup in the other constructor.
            _Resolved = (Type != EntityType.Unknown);
        }

        /// <summary>
        /// Creates an entity from a type hint. With a hint of Either, the type is the one the
        /// parse has on record for the name; a name not on record stays unresolved.
        /// </summary>
        public EntityInfo(ParseInstance Parse, string Name, AmbiguousEntityType Hint)
        {
            _EntityName = Name;
            // With a Player or Enemy hint the lookup decides whether the entity counts as
            // resolved; only Either is described as needing the record of the parse.
            _Resolved = Parse.Database.TryClarifyEntityType(Hint, Name, out _ClearType);
            if (!_Resolved)
            {
                // The out value is reset on failure so ClearType never keeps whatever the lookup
                // left there. ClearType is Unknown whenever Resolved is false.
                _ClearType = EntityType.Unknown;
            }
        }

        /// <summary>
        /// Gets the name of the entity as it appears in the log.
        /// </summary>
        public string EntityName
        {
            get { return _EntityName; }
        }

        /// <summary>
        /// Gets the type of the entity; Unknown when it is not resolved.
        /// </summary>
        public EntityType ClearType
        {
            get { return _ClearType; }
        }

        /// <summary>
        /// Gets whether the type of the entity is known.
        /// </summary>
        public bool Resolved
        {
            get { return _Resolved; }
        }

        /// <summary>
        /// Gets the type hint for the entity on the other side of the action.
        /// </summary>
        public AmbiguousEntityType OppositeType
        {
            get
            {
                // Unknown maps to Either, so an unresolved entity places no constraint on the
                // other side of the action.
                switch (_ClearType)
                {
                    case EntityType.Player:
                        return AmbiguousEntityType.Enemy;
                    case EntityType.Enemy:
                        return AmbiguousEntityType.Player;
                    default:
                        return AmbiguousEntityType.Either;
                }
            }
        }
    }
}
