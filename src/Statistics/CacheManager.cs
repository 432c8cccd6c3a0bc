using System;
using System.Collections.Generic;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using BraroVik.Calculators;

namespace BraroVik.Statistics
{
    /// <summary>
    /// Owns the statistic templates loaded from the statistics XML, the per-player instances built
    /// from them, and each player's independent statistics keyed by player guid.
    /// </summary>
    public class CacheManager
    {
        /// <summary>
        /// Holds the mapping of GUID -> IndependentStatisticsCollection.
        /// </summary>
        /// <remarks>
        /// Used for storing a cache of all independent statistics collected during
        /// parsing.  The player's are keyed by GUID rather than name or by reference
        /// so that subsequent parsing operations will find previously recorded stats
        /// and use them.
        /// </remarks>
        private Dictionary<Guid, IndependentStatisticsCollection> _IndependentStats;

        /// <summary>
        /// Holds the mapping of StatisticGUIDs -> DependentStatTemplates.
        /// </summary>
        /// <remarks>
        /// Used to hold up-to-date stat templates, loaded from the statistics xml.
        /// The cache manager will not tolerate a duplicate template: loading two
        /// templates with the same GUID fails.
        /// </remarks>
        private Dictionary<Guid, DependentStatTemplate> _DependentStatTemplates;

        /// <summary>
        /// Holds the mapping of (StatisticGuid, PlayerName) -> DependentStatInstances.
        /// Primarily holds the results of cached calculations done by the instance.
        /// </summary>
        /// <remarks>
        /// This is the main meat of the architecture.  This dictionary dispatches
        /// requests from the interface for dependent statistics based upon statistic
        /// guid and player name.  An instance is created the first time it is
        /// requested for a known template.
        /// </remarks>
        private Dictionary<DependentStatKey, DependentStatInstance> _DependentStatInstances;


        public CacheManager()
        {
            _IndependentStats = new Dictionary<Guid, IndependentStatisticsCollection>();
            _DependentStatTemplates = new Dictionary<Guid, DependentStatTemplate>();
            _DependentStatInstances = new Dictionary<DependentStatKey, DependentStatInstance>();
        }

        /// <summary>
        /// Initializes the entire cache, loading all dependent and independent statistics
        /// to the <see cref="_DependentStatTemplates"/> dictionary.
        /// </summary>
        /// <param name="Xml">The ascii xml data, contained in the serialized resource file.</param>
        public void LoadStatistics(String Xml)
        {
            XmlDocument doc = new XmlDocument();
            // Malformed XML throws here before anything loads. A second call on the same manager
            // throws at the first template guid that is already present.
            doc.LoadXml(Xml);

            LoadIndependentStatistics(doc.SelectNodes("statistics/independent/statistic"));
            LoadDependentStatistics(doc.SelectNodes("statistics/dependent/statistic"));
        }

        /// <summary>
        /// Counts the dependent statistic templates.
        /// </summary>
        /// <returns>The number of dependent statistic templates.</returns>
        public int StatDisplayCount
        {
            // This counts templates, not per-player instances.
            get { return _DependentStatTemplates.Count; }
        }

        /// <summary>
        /// Mines the provided statistics node list for statistics.
        /// </summary>
        /// <param name="IndependentStatNodes">The nodes which represent independent statistics.</param>
        private void LoadIndependentStatistics(XmlNodeList IndependentStatNodes)
        {
            /* Nothing to load for this.  There are no independent statistics defined. */
        }

        /// <summary>
        /// Mines the provided statistics node list for statistics.
        /// </summary>
        /// <param name="DependentStatNodes">The nodes which represent dependent statistics.</param>
        private void LoadDependentStatistics(XmlNodeList DependentStatNodes)
        {
            // Count declares the display order implicitly for later
            // sorting.
            int count = 0;
            // GetMembers returns public members only. Only public static Guid fields can resolve a
            // dependency name.
            MemberInfo[] members = typeof(RawStatisticGuids).GetMembers();

            foreach (XmlNode statNode in DependentStatNodes)
            {
                // Each dependent statistic must have a display element and guid and calculator
                // attributes. Without them the code below throws, and an invalid guid string also
                // throws.
                XmlNode display = statNode.SelectSingleNode("display");

                String guid = statNode.Attributes["guid"].Value;
                String calculator = statNode.Attributes["calculator"].Value;

                Guid g = new Guid(guid);
                IStatCalculator c = ManufactureCalculator(calculator);

                XmlAttribute attr = display.Attributes["check"];
                XmlAttribute colAttr = display.Attributes["columnText"];
                String check, colText;
                StatDisplayInfo dispInfo;

                check = (attr == null) ? null : attr.Value;
                colText = (colAttr == null) ? null : colAttr.Value;
                // The display order is the statistic's zero-based position in the file, among
                // dependent statistics only.
                dispInfo = new StatDisplayInfo(colText, check, count);

                // Now get all dependencies for this statistic
                List<Guid> dependencies = new List<Guid>();
                XmlNodeList dependencyNodes = statNode.SelectNodes("depends-on");

                foreach (XmlNode dependencyNode in dependencyNodes)
                {
                    // This is an exact, case-sensitive field name. A name with no matching field
                    // adds no dependency, so changes to that statistic will never flag this
                    // template for recalculation.
                    String dependencyName = dependencyNode.Attributes["name"].Value;

                    foreach (MemberInfo minfo in members)
                    {
                        // if the rawstat guids typedef ever changes, this code won't work any longer.

                        // This way allows us to declare all statistic guids in a
                        // single place so I don't have to copy and paste the guids from the database manually
                        // each time I need to base a statistic on one of these currently-available stats.
                        if (minfo.MemberType == MemberTypes.Field)
                        {
                            FieldInfo finfo = ((FieldInfo)minfo);

                            if (finfo.FieldType.Equals(typeof(Guid))
                                && dependencyName.Equals(finfo.Name))
                            {
                                // The field is static, so no target object is needed.
                                Guid dependencyGuid = (Guid)finfo.GetValue(null);
                                dependencies.Add(dependencyGuid);
                            }
                        }
                    }
                }

                // Load the template for this guid and register it.
                DependentStatTemplate template = new DependentStatTemplate(g, dependencies.ToArray(), dispInfo, c);
                // A duplicate guid throws here. Templates already added stay, and count is left
                // unchanged.
                _DependentStatTemplates.Add(g, template);
                count++;
            }
        }

        /// <summary>
        /// Both arrays are replaced outright, and whatever the caller passed in is ignored. Each
        /// column's Tag carries its template for later lookup.
        /// </summary>
        public void ManufactureColumns(ref ColumnHeader[] RequiredColumns, ref ColumnHeader[] OptionalColumns)
        {
            List<ColumnHeader> optionalColumns = new List<ColumnHeader>();
            List<ColumnHeader> requiredColumns = new List<ColumnHeader>();

            /* Create column headers for all available templates.  If one doesn't have a
             * check box name in the display info, its a required column. */
            foreach (DependentStatTemplate template in _DependentStatTemplates.Values)
            {
                ColumnHeader col = new ColumnHeader();
                col.Text = template.DisplayInfo.ColumnText;
                col.Tag = template;

                // A template with no check box name cannot be switched off, so its column is
                // always shown.
                if (template.DisplayInfo.CheckBoxName == null)
                {
                    requiredColumns.Add(col);
                }
                else
                {
                    optionalColumns.Add(col);
                }
            }

            RequiredColumns = requiredColumns.ToArray();
            OptionalColumns = optionalColumns.ToArray();
        }

        /// <summary>
        /// Instantiates a calculator instance for the specified calculator name.
        /// </summary>
        /// <param name="CalculatorName">The name of the calculator.</param>
        /// <returns>A calculator instance, good for calculating.</returns>
        private IStatCalculator ManufactureCalculator(String CalculatorName)
        {
            // Only types in the BraroVik.Calculators namespace are found. Type.GetType with a name
            // that is not assembly-qualified looks only in the calling assembly and the core
            // library.
            String name = String.Format("BraroVik.Calculators.{0}", CalculatorName);
            Type t = Type.GetType(name);

            // The calculator needs a public parameterless constructor. An unknown type name or a
            // missing constructor ends in a NullReferenceException.
            ConstructorInfo cinfo = t.GetConstructor(Type.EmptyTypes);

            // A type that does not implement IStatCalculator gives null here rather than an
            // exception.
            return (cinfo.Invoke(new Object[0])) as IStatCalculator;
        }

        /// <summary>
        /// Gets a stat info from the owned cache by its display name (the name set
        /// in statistics.xml as the 'check' attribute of the 'display' element nested in a 
        /// 'statistic' element).
        /// </summary>
        /// <param name="CheckName">The display name, as seen in statistics.xml.</param>
        /// <returns>The first cached <see cref="DependentStatTemplate"/> with that name, or null if
        /// a template with that name was not found.</returns>
        public DependentStatTemplate GetDisplayStatisticInfo(String CheckName)
        {
            foreach (DependentStatTemplate template in _DependentStatTemplates.Values)
            {
                // Matching ignores case under the current culture, and the first match in
                // dictionary enumeration wins.
                if (template.DisplayInfo.CheckBoxName != null
                   && template.DisplayInfo.CheckBoxName.Equals(CheckName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return template;
                }
            }

            return null;
        }

        public DependentStatInstance GetDisplayStatisticInstance(EntityInfo Player, String CheckName)
        {
            // This only finds instances already created through the Guid overload. It never
            // creates one.
            foreach (DependentStatInstance instance in _DependentStatInstances.Values)
            {
                if (instance.PlayerName.Equals(Player.EntityName, StringComparison.CurrentCultureIgnoreCase)
                 && instance.Template.DisplayInfo.CheckBoxName != null
                 && instance.Template.DisplayInfo.CheckBoxName.Equals(CheckName, StringComparison.CurrentCultureIgnoreCase))
                {
                    return instance;
                }
            }

            return null;
        }

        /// <summary>
        /// Searches the loaded statistic templates for a template with the specified guid.
        /// </summary>
        /// <param name="StatGuid">The guid we're looking for.</param>
        /// <returns>The DependentStatTemplate; or null if no template has that guid.</returns>
        public DependentStatTemplate GetDisplayStatisticInfo(Guid StatGuid)
        {
            DependentStatTemplate result;

            if (!_DependentStatTemplates.TryGetValue(StatGuid, out result))
            {
                return null;
            }

            return result;
        }

        /// <summary>
        /// Searches the currently cached statistics for a player-bound instance of a dependent
        /// statistic, creating and caching one if a template exists for the guid.
        /// </summary>
        /// <param name="Player">The player we're looking for data on.</param>
        /// <param name="StatGuid">The Guid we're looking for.</param>
        /// <returns>The cached or newly created instance; null if no template exists for
        /// that guid.</returns>
        public DependentStatInstance GetDisplayStatisticInstance(EntityInfo Player, Guid StatGuid)
        {
            DependentStatInstance instance;
            // Keys compare by entity name ignoring case, not by EntityInfo reference. Different
            // objects with the same name share one instance.
            DependentStatKey key = new DependentStatKey(Player, StatGuid);

            if (!_DependentStatInstances.TryGetValue(key, out instance))
            {
                // We don't know anything about that statistic; try to grab it from the
                // Template collection

                DependentStatTemplate template = GetDisplayStatisticInfo(StatGuid);

                if (template == null)
                {
                    return null;
                }

                // The instance keeps the Player object from its first request. Later requests with
                // another object of the same name get this instance back.
                instance = new DependentStatInstance(Player, template);

                // Create cache entry for it because the caller is about to call
                // calculate and we don't want to redo this if its going to clear that
                // work anyway.
                _DependentStatInstances[key] = instance;
            }

            return instance;
        }

        /// <summary>
        /// Recalculates all statistics dependent on the specified statistic.
        /// </summary>
        /// <typeparam name="T">The value of the new statistic.</typeparam>
        /// <param name="Statistic">The statistic that was just changed.</param>
        public void RecalculateDependencies<T>(IndependentStatistic<T> Statistic)
        {
            // List of player names whose stats need to recalculate.
            // Fairly certain using the keys of a hash table is cheaper than doing
            // a check to see if it needs to exist.
            Dictionary<String, Object> playerNames = new Dictionary<string, Object>();

            foreach (DependentStatInstance instance in _DependentStatInstances.Values)
            {
                // This flags matching instances for every player, not only the player whose
                // statistic changed.
                if (instance.Template.DependsOn(Statistic.StatGuid))
                {
                    instance.NeedsRecalculation = true;
                    playerNames[instance.PlayerName] = null;
                }
            }

            // The flags are set even when no parse is active. Only the change notifications are
            // skipped.
            if (ParserApp.ActiveParse != null)
            {
                // The parse wont currently tell us what to refresh, we need to do that inside
                // the interface layer manually.  Have to invoke every time there is a change
                // to the entity info collection.
                foreach (string playerName in playerNames.Keys)
                {
                    ParserApp.ActiveParse.Events.OnEntityChanged(playerName);
                }
            }
        }

        /// <summary>
        /// Updates the provided player's stat to the specified value.
        /// </summary>
        /// <typeparam name="T">The type of the new value for the stat.</typeparam>
        /// <param name="PlayerGuid">The player we're setting the statistic for.</param>
        /// <param name="StatGuid">The stat we're setting.</param>
        /// <param name="NewValue">The new value to set.</param>
        public void ModifyStat<T>(Guid PlayerGuid, Guid StatGuid, T NewValue)
        {
            IndependentStatisticsCollection collection = null;

            if (!_IndependentStats.TryGetValue(PlayerGuid, out collection))
            {
                // Each player's collection is created on their first modification and given this
                // manager.
                _IndependentStats.Add(PlayerGuid, collection = new IndependentStatisticsCollection(PlayerGuid, this));
            }

            collection.SetValue<T>(StatGuid, NewValue);
        }

        /// <summary>
        /// Holds information about a dependent statistic which is bound to a
        /// specific player.
        /// </summary>
        private class DependentStatKey
        {
            /// <summary>
            /// The player that this statistic is bound to.
            /// </summary>
            private EntityInfo _Player;

            /// <summary>
            /// The guid of the statistic.
            /// </summary>
            private Guid _StatGuid;

            /// <summary>
            /// Initializes a new stat key instance with the specified player GUID, and
            /// stat guid.
            /// </summary>
            /// <param name="Player">The player entity to bind to.</param>
            /// <param name="StatGuid">The statistc to calculate.</param>
            public DependentStatKey(EntityInfo Player, Guid StatGuid)
            {
                _Player = Player;
                _StatGuid = StatGuid;
            }

            /// <summary>
            /// Equal keys need the same entity name, ignoring case under the current culture, and
            /// the same statistic guid. A null entity name throws.
            /// </summary>
            public override bool Equals(object obj)
            {
                DependentStatKey key = obj as DependentStatKey;

                if (key == null) { return false; }

                if (!_Player.EntityName.Equals(key._Player.EntityName, StringComparison.CurrentCultureIgnoreCase)) 
                { 
                    return false; 
                }

                if (!_StatGuid.Equals(key._StatGuid)) 
                {
                    return false; 
                }

                return true;
            }

            public override int GetHashCode()
            {
                // The hash uses the same comparer as Equals, so equal keys always hash alike. Both
                // methods must change together.
                return StringComparer.CurrentCultureIgnoreCase.GetHashCode(_Player.EntityName) 
                    ^ _StatGuid.GetHashCode();
            }
        }
    }
}
