namespace BraroVik
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Windows.Forms;
    using DvsChatmon;
    using Interface;
    using Log;
    using SAX;
    using Serialization;
    using Settings;
    using Statistics;

    /// <summary>
    /// The application: holds the statistics, the settings, the parse rules and the active parse,
    /// hands the chat monitor's lines to the active parse and keeps the main window's status.
    /// </summary>
    public static class ParserApp
    {
        public delegate void ActiveParseChangedCallback(ParseInstance OldParse, ParseInstance NewParse);
        public delegate void DisplaySettingsChangedCallback();

        public static event ActiveParseChangedCallback OnActiveParseChanged;
        public static event DisplaySettingsChangedCallback OnDisplaySettingsChanged;

        private static ParseInstance _ActiveParse;
        private static CacheManager _StatManager;
        private static Settings.Settings _AppSettings;
        private static LogEntryCollection _ParseRules;
        private static ChatMonitor _Monitor;
        private static ParseDisplayForm _DisplayForm;
        private static bool _IsMonitoring;

        public static ParseInstance ActiveParse
        {
            get { return _ActiveParse; }
        }

        public static CacheManager StatManager
        {
            get { return _StatManager; }
        }

        public static Settings.Settings AppSettings
        {
            get { return _AppSettings; }
        }

        /// <summary>
        /// Gets whether incoming chat lines reach the active parse.
        /// </summary>
        public static bool IsMonitoring
        {
            get { return _IsMonitoring; }
        }

        /// <summary>
        /// Loads the statistics, the settings and the parse rules, starts the chat monitor
        /// and creates the main window.
        /// </summary>
        public static ParseDisplayForm Initialize()
        {
            // The debug listener is added before anything loads, so trace output from loading the
            // statistics, settings and rules reaches the file.
            Trace.Listeners.Add(new DebugFileTraceListener("DirectParse_Debug.log"));

            _StatManager = new CacheManager();
            _StatManager.LoadStatistics(Properties.Resources.Statistics);

            _AppSettings = new Settings.Settings();
            _AppSettings.Load();

            // The rules must be built before any parse starts: every ParseInstance made here
            // receives this same collection.
            _ParseRules = new LogEntryCollection();
            SAXParser Parser = new SAXParser();
            Parser.ContentHandler = new ParseRulesContentHandler(Parser, _ParseRules);
            Parser.Parse(new StringReader(Properties.Resources.ParseRules));

            // Without the environment variable no monitor exists, so no lines ever arrive;
            // Shutdown checks for this null.
            string ChatFile = Environment.GetEnvironmentVariable(ChatMonitor.FileVariable);
            if (!string.IsNullOrEmpty(ChatFile))
            {
                _Monitor = new ChatMonitor(ChatFile);
                _Monitor.OnLineDetected += new ChatMonitor.LineDetectedCallback(Monitor_OnLineDetected);
            }

            _DisplayForm = new ParseDisplayForm();
            // Manual start position makes Windows Forms keep the saved location given to
            // SetBounds.
            _DisplayForm.StartPosition = FormStartPosition.Manual;
            _DisplayForm.SetBounds(_AppSettings.WindowX, _AppSettings.WindowY, _AppSettings.WindowW, _AppSettings.WindowH);
            _DisplayForm.SetParserStatus(ParserStatus.Inactive);
            _DisplayForm.SetLogFileName(null);
            return _DisplayForm;
        }

        private static void Monitor_OnLineDetected(ChatLineInfo Line)
        {
            // Lines arriving while paused, stopped or without a parse are dropped, not buffered.
            if (_IsMonitoring && _ActiveParse != null)
            {
                _ActiveParse.LineDetected(Line);
            }
        }

        private static void SetActiveParse(ParseInstance NewParse)
        {
            // The field changes before the event fires, so handlers reading ActiveParse already
            // see the new parse; either argument may be null.
            ParseInstance OldParse = _ActiveParse;
            _ActiveParse = NewParse;
            if (OnActiveParseChanged != null)
            {
                OnActiveParseChanged(OldParse, NewParse);
            }
        }

        /// <summary>
        /// Starts a new parse (or continues a saved one) with the given settings; lines flow into it.
        /// </summary>
        public static void Start(LocalSettings ParseSettings)
        {
            SetActiveParse(new ParseInstance(ParseSettings, _ParseRules));
            _IsMonitoring = true;
            _DisplayForm.SetLogFileName(ParseSettings.SaveFilePath);
            // Append mode means a saved parse is being continued; any other mode is shown as a new
            // parse.
            _DisplayForm.SetParserStatus(ParseSettings.FileMode == DataStore.FileMode.Append ? ParserStatus.Continuation : ParserStatus.NewParse);
        }

        /// <summary>
        /// Ends monitoring. The data of the parse stays for viewing, unless Clear is set:
        /// then the parse is closed (its save file flushed) and dropped.
        /// </summary>
        public static void Stop(bool Clear)
        {
            // Monitoring is turned off even when there is no parse, so Stop always halts incoming
            // lines.
            _IsMonitoring = false;
            if (_ActiveParse == null)
            {
                return;
            }

            if (Clear)
            {
                ParseInstance OldParse = _ActiveParse;
                // Listeners are told before the old parse is disposed, so they can still read it
                // while they detach.
                SetActiveParse(null);
                OldParse.Dispose();
                _DisplayForm.SetLogFileName(null);
                _DisplayForm.SetParserStatus(ParserStatus.Inactive);
            }
            else
            {
                // Without Clear the parse stays active and keeps its data in memory; only its file
                // is brought up to date.
                _ActiveParse.Database.Flush();
                _DisplayForm.SetParserStatus(ParserStatus.Viewing);
            }
        }

        public static void Pause()
        {
            _IsMonitoring = false;
            _DisplayForm.SetParserStatus(ParserStatus.Paused);
        }

        public static void Resume()
        {
            _IsMonitoring = true;
            // Needs an active parse: with none, this line throws.
            _DisplayForm.SetParserStatus(_ActiveParse.Settings.FileMode == DataStore.FileMode.Append ? ParserStatus.Continuation : ParserStatus.NewParse);
        }

        /// <summary>
        /// Opens a saved parse and appends new lines to it.
        /// </summary>
        public static void Continue(string FileName)
        {
            // Append mode makes Start show the parse as a continuation.
            LocalSettings ParseSettings = new LocalSettings(DataStore.FileMode.Append);
            ParseSettings.SaveFilePath = FileName;
            Start(ParseSettings);
        }

        /// <summary>
        /// Opens a saved parse for viewing, parsing its stored chat again.
        /// </summary>
        public static void Reparse(string FileName)
        {
            // The current parse is disposed first, and monitoring stays off, so live lines never
            // mix into the reloaded data.
            Stop(true);
            LocalSettings ParseSettings = new LocalSettings(DataStore.FileMode.Append);
            ParseSettings.SaveFilePath = FileName;
            SetActiveParse(new ParseInstance(ParseSettings, _ParseRules));
            _ActiveParse.LoadParse(FileName, true);
            _DisplayForm.SetLogFileName(FileName);
            _DisplayForm.SetParserStatus(ParserStatus.Viewing);
        }

        /// <summary>
        /// Makes a current save file (.dpd) beside a legacy one (.dvsd), parsing its chat again.
        /// </summary>
        public static void UpgradeParse(string LegacyFileName)
        {
            LocalSettings ParseSettings = new LocalSettings(DataStore.FileMode.Upgrade);
            ParseSettings.FileToUpgradePath = LegacyFileName;
            // The new file sits beside the old one, e.g. "run.dvsd" becomes "run.dpd".
            ParseSettings.SaveFilePath = Path.ChangeExtension(LegacyFileName, ".dpd");
            // The upgrade runs in its own instance and is disposed here; the active parse is left
            // as it is.
            using (ParseInstance Upgrade = new ParseInstance(ParseSettings, _ParseRules))
            {
                Upgrade.UpgradeParse(LegacyFileName);
            }
        }

        /// <summary>
        /// Saves the report columns as the default, with the window's position.
        /// </summary>
        public static void SaveOptions(Dictionary<Guid, bool> Options)
        {
            // Listeners are notified only after the settings are saved.
            _AppSettings.Save(_DisplayForm, Options);
            if (OnDisplaySettingsChanged != null)
            {
                OnDisplaySettingsChanged();
            }
        }

        /// <summary>
        /// Stops monitoring and flushes the active parse to its file.
        /// </summary>
        public static void Shutdown()
        {
            // Monitoring is switched off before the monitor and parse are disposed, and the trace
            // is flushed last so messages from disposal are written.
            _IsMonitoring = false;
            if (_Monitor != null)
            {
                _Monitor.Dispose();
            }
            if (_ActiveParse != null)
            {
                _ActiveParse.Dispose();
            }
            Trace.Flush();
        }
    }
}
