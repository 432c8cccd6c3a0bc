/*
 * Binds a dependent statistic template to one player and caches the text its calculator returns.
 * The cache manager sets NeedsRecalculation when a dependency changes, and the next Calculate call
 * then recomputes. The per-enemy overload always recomputes and leaves the instance marked dirty.
 */
using System;
using BraroVik.Calculators;

namespace BraroVik.Statistics
{
    public class DependentStatInstance : IPlayerBoundCalculator
    {
        /// <summary>
        /// It starts dirty, so the first Calculate call always runs the calculator.
        /// </summary>
        private bool _Dirty = true;
        private DependentStatTemplate _Template;
        private string _CachedValue;
        private EntityInfo _Player;

        public DependentStatInstance(EntityInfo Player, DependentStatTemplate Template)
        {
            _Player = Player;
            _Template = Template;
        }

        public bool NeedsRecalculation
        {
            set { _Dirty = value; }
        }

        protected bool IsDirty
        {
            get { return _Dirty; }
        }
        #region IPlayerBoundCalculator Members

        public string Calculate(ParseInstance Parse)
        {
 	        if (_Dirty)
	        {
                _CachedValue = _Template.UncachedCalculator.Calculate(Parse,
                    _Player);
                _Dirty = false;
	        }

            return _CachedValue;
        }

        /// <summary>
        /// Marking the instance dirty afterwards stops the plain Calculate overload from returning
        /// this per-enemy result, which belongs to a different scope.
        /// </summary>
        public string Calculate(ParseInstance Parse, BraroVik_SaveDataSet.EnemiesRow Row)
        {
            _CachedValue = _Template.UncachedCalculator.Calculate(Parse, _Player,
                Row.EnemyName);

            // The dependent stat instance cache is only per enemy row within a single
            // invokation of Calculate.
            _Dirty = true;

            return _CachedValue;
        }

        public string PlayerName
        {
            get { return _Player.EntityName; }
        }
        #endregion

        public Guid StatGuid
        {
            get { return _Template.Guid; }
        }

        public DependentStatTemplate Template
        {
            get { return _Template; }
        }
    }
}
