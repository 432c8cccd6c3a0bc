/*
 * Holds a dictionary of pending entry lists keyed by a ushort code and answers whether a given
 * code has any entries waiting.
 */
using System.Collections.Generic;
using BraroVik.Log.Parsers;

namespace BraroVik.Log {
	internal class PendingEntryManager {

			#region Private
		
		private class EntryInfo {

			public EntryInfo(EntryParseData Data, string[] ParamNames, object[] ParamValues) {
				this.Data = Data;

				ParamLookup = new Dictionary<string, object>();
				// Names are paired with values by index, so ParamValues needs at least as many
				// elements as ParamNames, and a repeated name makes Dictionary.Add throw
				// ArgumentException.
				for (int i = 0; i < ParamNames.Length; i++)
					ParamLookup.Add(ParamNames[i], ParamValues[i]);
			}

			private EntryParseData Data;
			private Dictionary<string, object> ParamLookup;
		}

		#endregion
			
		public PendingEntryManager() {
			PendingEntries = new Dictionary<ushort, List<EntryInfo>>();
		}
		
		public bool HasPendingEntries(ushort Code) {
			if (!PendingEntries.ContainsKey(Code))
				return false;
			
			return PendingEntries[Code].Count > 0;
		}
				
		public void AddPendingEntry(ushort Code, EntryParseData EntryData) {
		}
		
		Dictionary<ushort, List<EntryInfo>> PendingEntries;
	}
}
