using System;

namespace BraroVik.Statistics
{
    /// <summary>
    /// Holds one player's value for a stat. A change notifies the CacheManager so that dependent
    /// stats recalculate.
    /// </summary>
    public class IndependentStatistic<T>
    {
        private Guid _StatGuid;
        private Guid _PlayerGuid;
        private CacheManager _Manager;
        /// <summary>
        /// Starts at default(T), for example 0 for int.
        /// </summary>
        protected T _Value = default(T);

        public IndependentStatistic(Guid PlayerGuid, Guid StatGuid, CacheManager Manager)
        {
            _StatGuid = StatGuid;
            _PlayerGuid = PlayerGuid;
            _Manager = Manager;
        }

        public Guid StatGuid
        {
            get { return _StatGuid; }
        }

        public Guid PlayerGuid
        {
            get { return _PlayerGuid; }
        }

        public T Value
        {
            get { return _Value; }
            set 
            { 
                // Don't update in the cache if the values are the same.
                if (_Value.Equals(value)) { return; }

                // Update the value we have in the cache so it returns the right value
                // from now on.
                _Value = value;

                // Recalculate all dependent stats that were affected by our
                // change.
                _Manager.RecalculateDependencies(this);
            }
        }
    }
}
