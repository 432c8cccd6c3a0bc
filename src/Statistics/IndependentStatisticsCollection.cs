/*
 * Keeps one player's statistics in two dictionaries keyed by statistic Guid, one for int values
 * and one for float values. SetValue creates a statistic on first use, passing the player Guid and
 * cache manager it holds, then assigns the converted value.
 */
using System;
using System.Collections.Generic;

namespace BraroVik.Statistics {
	internal class IndependentStatisticsCollection {
		Dictionary<Guid, IndependentStatistic<int>> _IntStatistics;
		Dictionary<Guid, IndependentStatistic<float>> _FloatStatistics;

		CacheManager _Manager;
		Guid _PlayerGuid;

		public IndependentStatisticsCollection( Guid PlayerGuid, CacheManager Manager ) {
			_Manager = Manager;
			_PlayerGuid = PlayerGuid;

			_IntStatistics	 = new Dictionary<Guid,IndependentStatistic<int>>();
			_FloatStatistics = new Dictionary<Guid,IndependentStatistic<float>>();
		}

		public T GetValue<T>( Guid StatGuid ) {
			return default(T);
		}

		public void SetValue<T>( Guid StatGuid, T Value ) {
			bool valueSuccessfullyRetrieved = false;

			// Only a runtime int goes to the int table; any other type, such as a long 5, is
			// converted with Convert.ToSingle and stored as 5f in the float table.
			if( Value is int ) {
				IndependentStatistic<int> intStat;
				valueSuccessfullyRetrieved = _IntStatistics.TryGetValue( StatGuid, out intStat );

				if( !valueSuccessfullyRetrieved ) {
					_IntStatistics.Add( StatGuid, intStat = new IndependentStatistic<int>( _PlayerGuid, StatGuid, _Manager ) );
				}

				intStat.Value = Convert.ToInt32( Value );
			}
			else {
				IndependentStatistic<float> floatStat;
				valueSuccessfullyRetrieved = _FloatStatistics.TryGetValue( StatGuid, out floatStat );

				if( !valueSuccessfullyRetrieved ) {
					_FloatStatistics.Add( StatGuid, floatStat = new IndependentStatistic<float>( _PlayerGuid, StatGuid, _Manager ) );
				}
				
				floatStat.Value = Convert.ToSingle( Value );
			}
		}
	}
}
