/*
 * Holds the options for one parse: the ParseType flags, two switches for how statistics are
 * calculated, the file mode, the name and folder of the output file, and the name and folder of a
 * file to upgrade. The constructor sets a timestamped default name and a Dumps folder under the
 * current directory. SaveFilePath and FileToUpgradePath join a folder and a name with a fixed
 * extension, and their setters split a full path back into those two parts. RealizeSetting and
 * WriteSetting convert single settings between strings and SETTING elements.
 */
using System;
using System.Xml;
using System.IO;
using BraroVik.Serialization;

namespace BraroVik.Settings
{
    public class LocalSettings
    {
        /// <summary>
        /// Every parse type is enabled until a caller sets ParseFlags.
        /// </summary>
        private ParseType _ParseType = ParseType.All; 
        private bool _IncludeOutsideKills;
        private bool _IncludeHitsForZero;
        private string _ParseName;
        private string _OutputDirectory;

        private string _ParseToUpgradeName;
        private string _ParseToUpgradeDirectory;

        private DataStore.FileMode _FileMode;

        public LocalSettings(DataStore.FileMode FileMode)
        {
            DateTime now = DateTime.Now;
            // Day comes first here. Day 5, month 3, 14:07 gives "ChatDump--05_03_" followed by the
            // four-digit year and "--1407".
            _ParseName = string.Format("{0}--{1:D2}_{2:D2}_{3:D4}--{4:D2}{5:D2}", "ChatDump", now.Day, now.Month, now.Year, now.Hour, now.Minute);
            _OutputDirectory = Environment.CurrentDirectory + @"\Dumps";
            _FileMode = FileMode;
        }

        #region Serialization

        private void RealizeSetting(string Name, string Value)
        {
            // Names are matched case-insensitively, and names that are not recognized are ignored.
            // bool.Parse and int.Parse throw FormatException on bad text. The int is cast to
            // ParseType without checking which bits it sets.
            switch (Name.ToLower())
            {
                case "outsidekills":
                    _IncludeOutsideKills = bool.Parse(Value);
                    break;
                case "parsetype":
                    _ParseType = (ParseType)int.Parse(Value);
                    break;
                case "zerohits":
                    _IncludeHitsForZero = bool.Parse(Value);
                    break;
            }
        }

        private void WriteSetting(XmlWriter Writer, string Name, string Value)
        {
            // This writes an element of the form SETTING name="..." value="...". RealizeSetting
            // expects the same name strings, in any letter case.
            Writer.WriteStartElement("SETTING");
            Writer.WriteAttributeString("name", Name);
            Writer.WriteAttributeString("value", Value);
            Writer.WriteEndElement();
        }
        
        #endregion

        #region Properties

        public DataStore.FileMode FileMode
        {
            get { return _FileMode; }
            set { _FileMode = value; }
        }

        public ParseType ParseFlags
        {
            get { return _ParseType; }
            set { _ParseType = value; }
        }

        public bool IncludeOutsideKills
        {
            get { return _IncludeOutsideKills; }
            set { _IncludeOutsideKills = value; }
        }

        public bool IncludeHitsForZero
        {
            get { return _IncludeHitsForZero; }
            set { _IncludeHitsForZero = value; }
        }

        public string ParseName
        {
            get { return _ParseName; }
            set { _ParseName = value; }
        }

        public string OutputDirectory
        {
            get { return _OutputDirectory; }
            set { _OutputDirectory = value; }
        }

        public string ParseToUpgradeName
        {
            get { return _ParseToUpgradeName; }
            set { _ParseToUpgradeName = value; }
        }

        public string ParseToUpgradeDirectory
        {
            get { return _ParseToUpgradeDirectory; }
            set { _ParseToUpgradeDirectory = value; }
        }

        public string SaveFilePath
        {
            // A null folder gives a null path, which means no file. The folder "C:\Dumps" with the
            // name "Run1" gives "C:\Dumps\Run1.dpd".
            get { return OutputDirectory == null ? null : OutputDirectory + "\\" + ParseName + ".dpd"; }
            // The setter drops the extension. For a bare file name, Path.GetDirectoryName returns
            // an empty string, so the getter would then build "\name.dpd".
            set { _OutputDirectory = Path.GetDirectoryName(value); _ParseName = Path.GetFileNameWithoutExtension(value); }
        }

        public string FileToUpgradePath
        {
            // Unlike SaveFilePath this has no null check, and null parts join as empty strings, so
            // with both unset the result is "\.dvsd".
            get { return ParseToUpgradeDirectory + "\\" + ParseToUpgradeName + ".dvsd"; }
            set { _ParseToUpgradeDirectory = Path.GetDirectoryName(value); _ParseToUpgradeName = Path.GetFileNameWithoutExtension(value); }
        }
        #endregion
    }
}
