using System;
using BraroVik.Calculators;

namespace BraroVik.Statistics
{
    /// <summary>
    /// A template for a dependent statistic.  Holds most information
    /// required for calculating the statistics.
    /// </summary>
    /// <remarks>
    /// Templates are loaded from the statistics xml.  The CacheManager
    /// stores templates by their GUIDs and will not tolerate a duplicate
    /// template.
    /// </remarks>
    public class DependentStatTemplate
    {
        private Guid _StatGuid;
        private StatDisplayInfo _DisplayInfo;
        private IStatCalculator _UncachedCalculator;
        private Guid[] _Dependencies;

        public DependentStatTemplate(Guid StatGuid, Guid[] Dependencies, StatDisplayInfo DisplayInfo, 
            IStatCalculator Calculator)
        {
            // The array is kept as passed, so later changes by the caller also change DependsOn.
            _Dependencies = Dependencies;

            _StatGuid = StatGuid;
            _DisplayInfo = DisplayInfo;
            _UncachedCalculator = Calculator;
        }

        /// <summary>
        /// Linear scan; an empty dependency list always gives false.
        /// </summary>
        public bool DependsOn(Guid StatGuid)
        {
            foreach (Guid d in _Dependencies)
            {
                if (d.Equals(StatGuid)) { return true; }
            }

            return false;
        }

        /// <summary>
        /// Computes without caching; DependentStatInstance supplies the caching.
        /// </summary>
        public IStatCalculator UncachedCalculator
        {
            get { return _UncachedCalculator; }
        }

        public Guid Guid
        {
            get { return _StatGuid; }
        }

        public StatDisplayInfo DisplayInfo
        {
            get { return _DisplayInfo; }
        }
    }
}
