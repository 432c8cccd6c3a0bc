/*
 * Holds the parser's user options and stores them in an XML file under the Settings folder of the
 * current directory. Load reads the window rectangle, the per-statistic report fields and the
 * global flags in that order. Save writes the same three sections inside a SETTINGS root, using
 * the element paths Load selects. Report fields are keyed by statistic template Guid in memory but
 * stored by checkbox name, so both directions go through ParserApp.StatManager. Load swallows any
 * exception, so values read before a failure are kept and later sections keep their earlier
 * values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Windows.Forms;

using BraroVik.Statistics;
using BraroVik.Interface;

namespace BraroVik.Settings
{
	public class Settings
	{
		/// <summary>
		/// Names are lower case because ReadGlobalSettings lowers each name from the file before
		/// matching, which makes setting names in the file case-insensitive.
		/// </summary>
		private const string _WriteDebugSettingName = "writedebug";
		private const string _WriteRawParseSettingName = "writerawparse";
		private const string _WriteHeaderSettingName = "writeheader";
		private const string _WriteTimeStampSettingName = "writetime";
		private const string _CountOutsideKillSettingName = "outsidekills";
		private const string _IncludeAdditionalEffectDamageSettingName = "addtleffectdmg";

		/// <summary>
		/// Maps a statistic template Guid to whether that field is reported. It is null until Load
		/// runs, and after Load it is at least an empty dictionary.
		/// </summary>
		private Dictionary<Guid, bool> _ReportFields;
		private bool _WriteRawParseLog;
		private bool _IncludeTimeStamps;
		private bool _IncludeRawHeader;
		private bool _CountOutsideKills;
		private bool _IncludeAdditionalEffect;

		public Dictionary<Guid, bool> ReportFields
		{
			get { return _ReportFields; }
		}

		#region- Window Size and Position -
		/// <summary>
		/// The default window is half the screen in each dimension, offset by a quarter, so it is
		/// centred: on a 1920-wide screen x is 480 and w is 960, spanning 480 to 1440.
		/// </summary>
		private int _WindowX = Screen.PrimaryScreen.Bounds.Width / 4;
		public int WindowX
		{
			get { return _WindowX; }
		}
		private int _WindowY = Screen.PrimaryScreen.Bounds.Height / 4;
		public int WindowY
		{
			get { return _WindowY; }
		}
		private int _WindowW = Screen.PrimaryScreen.Bounds.Width / 2;
		public int WindowW
		{
			get { return _WindowW; }
		}
		private int _WindowH = Screen.PrimaryScreen.Bounds.Height / 2;
		public int WindowH
		{
			get { return _WindowH; }
		}
		#endregion

		public bool WriteRawParseLog
		{
			get { return _WriteRawParseLog; }
			set { _WriteRawParseLog = value; }
		}
		public bool WriteTimeStampsToRawParse
		{
			get { return _IncludeTimeStamps; }
			set { _IncludeTimeStamps = value; }
		}
		public bool WriteRawHeaderToRawParse
		{
			get { return _IncludeRawHeader; }
			set { _IncludeRawHeader = value; }
		}
		public bool CountOutsideKills
		{
			get { return _CountOutsideKills; }
			set { _CountOutsideKills = value; }
		}
		public bool IncludeAdditionalEffect
		{
			get { return _IncludeAdditionalEffect; }
			set { _IncludeAdditionalEffect = value; }
		}

		public Settings() { }

		public void Load()
		{
			Load(Environment.CurrentDirectory + "\\Settings\\BraroVik_Settings.xml");
		}
		public void Load(string FileName)
		{
			XmlDocument SettingsDoc = new XmlDocument();
			// With no resolver, the document loads without fetching external DTDs or entities.
			SettingsDoc.XmlResolver = null;

			try
			{
				SettingsDoc.Load(FileName);

				ReadWindowSettings(SettingsDoc);
				ReadBattleFields(SettingsDoc);
				// Order matters here: a non-boolean FIELD value makes bool.Parse throw inside
				// ReadBattleFields. That skips ReadGlobalSettings and leaves the global flags
				// unchanged, while window values already read stay applied.
				ReadGlobalSettings(SettingsDoc);
			}
			catch (Exception)
			{
				// Setup the default field settings
				if (_ReportFields == null)
				{
					// The dictionary is only replaced when null, so a failed reload keeps the
					// report fields from an earlier successful Load.
					_ReportFields = new Dictionary<Guid, bool>();
				}
			}
		}
		private void ReadGlobalSettings(XmlDocument SettingsDoc)
		{
			XmlNodeList Settings = SettingsDoc.SelectNodes("SETTINGS/GLOBAL/SETTING");
			XmlNode SettingAttr;

			string SettingName, SettingValue;
			bool BoolSettingValue;

			foreach (XmlNode Setting in Settings)
			{
				SettingAttr = Setting.Attributes.GetNamedItem("name");
				if (SettingAttr != null)
				{
					SettingName = SettingAttr.Value;

					SettingAttr = Setting.Attributes.GetNamedItem("value");
					if (SettingAttr != null)
					{
						SettingValue = SettingAttr.Value;

						BoolSettingValue = false;
						// TryParse yields false for a value it cannot read, such as "yes", so an
						// unreadable setting turns that option off.
						bool.TryParse(SettingValue, out BoolSettingValue);

						// Names that match no case are ignored.
						switch (SettingName.ToLower())
						{
							case _WriteRawParseSettingName:
								_WriteRawParseLog = BoolSettingValue;
								break;
							case _WriteHeaderSettingName:
								_IncludeRawHeader = BoolSettingValue;
								break;
							case _WriteTimeStampSettingName:
								_IncludeTimeStamps = BoolSettingValue;
								break;
							case _CountOutsideKillSettingName:
								_CountOutsideKills = BoolSettingValue;
								break;
							case _IncludeAdditionalEffectDamageSettingName:
								_IncludeAdditionalEffect = BoolSettingValue;
								break;
						}
					}
				}
			}

			// If no-raw-parse is to be done, there's no reason to write the header, or the timestamps
			if (!_WriteRawParseLog)
			{
				_IncludeTimeStamps = _IncludeRawHeader = false;
			}
		}
		private void ReadBattleFields(XmlDocument SettingsDoc)
		{
			// Filled into a fresh dictionary and assigned only at the end, so a throw partway
			// through leaves the previous _ReportFields untouched.
			Dictionary<Guid, bool> NewReportFields = new Dictionary<Guid, bool>();
			XmlNodeList Fields = SettingsDoc.SelectNodes("SETTINGS/BATTLE/FIELD");
			XmlNode FieldAttr;

			string FieldName;
			bool FieldValue;
			DependentStatTemplate TemplateInfo;
			foreach (XmlNode Field in Fields)
			{
				FieldAttr = Field.Attributes.GetNamedItem("name");
				if (FieldAttr != null)
				{
					FieldName = FieldAttr.Value;
					FieldAttr = Field.Attributes.GetNamedItem("value");
					// A missing value attribute means false, but a present non-boolean value
					// throws a FormatException that propagates to Load.
					FieldValue = (FieldAttr != null) && bool.Parse(FieldAttr.Value);

					// Names with no matching display statistic are dropped, and a later FIELD
					// resolving to the same template overwrites an earlier one.
					TemplateInfo = ParserApp.StatManager.GetDisplayStatisticInfo(FieldName);
					if (TemplateInfo != null)
					{
						NewReportFields[TemplateInfo.Guid] = FieldValue;
					}
				}
			}
			_ReportFields = NewReportFields;
		}
		private void ReadWindowSettings(XmlDocument SettingsDoc)
		{
			XmlNode WindowNode = SettingsDoc.SelectSingleNode("SETTINGS/PARSE-WINDOW");
			if(WindowNode == null)
			{
				return;
			}

			XmlNode AttrReader = WindowNode.Attributes.GetNamedItem("x");
			if (AttrReader != null)
			{
				// int.TryParse writes 0 to the field on failure, so x="abc" moves the window to 0
				// instead of keeping the default.
				int.TryParse(AttrReader.Value, out _WindowX);
			}

			AttrReader = WindowNode.Attributes.GetNamedItem("y");
			if (AttrReader != null)
			{
				int.TryParse(AttrReader.Value, out _WindowY);
			}

			AttrReader = WindowNode.Attributes.GetNamedItem("w");
			if (AttrReader != null)
			{
				int.TryParse(AttrReader.Value, out _WindowW);
			}

			AttrReader = WindowNode.Attributes.GetNamedItem("h");
			if (AttrReader != null)
			{
				int.TryParse(AttrReader.Value, out _WindowH);
			}
		}
		
		private void WriteWindowSettings(XmlTextWriter XmlWriter, Form Window)
		{
			// Stores the form's current bounds, which ReadWindowSettings restores on the next
			// Load.
			XmlWriter.WriteStartElement("PARSE-WINDOW");
			
			// Write the attributes
			XmlWriter.WriteAttributeString("x", Window.Left.ToString());
			XmlWriter.WriteAttributeString("y", Window.Top.ToString());
			XmlWriter.WriteAttributeString("w", Window.Width.ToString());
			XmlWriter.WriteAttributeString("h", Window.Height.ToString());
			
			// Close the window element
			XmlWriter.WriteEndElement();
		}
		private void WriteBattleFields(XmlTextWriter XmlWriter, Dictionary<Guid, bool> Options)
		{
			XmlWriter.WriteStartElement("BATTLE");
			DependentStatTemplate TemplateInfo;

			foreach (KeyValuePair<Guid, bool> Option in Options)
			{
				// Add the field element
				XmlWriter.WriteStartElement("FIELD");

				// Looks the Guid back up to get its checkbox name, the same name ReadBattleFields
				// resolves to a Guid. Entries therefore round-trip only while that name maps to
				// the same template.
				TemplateInfo = ParserApp.StatManager.GetDisplayStatisticInfo(Option.Key);
				// Write the attributes
				XmlWriter.WriteAttributeString("name", TemplateInfo.DisplayInfo.CheckBoxName);
				// bool.ToString writes "True" or "False", which the bool parsing in Load accepts.
				XmlWriter.WriteAttributeString("value", Option.Value.ToString());

				// Close the field element
				XmlWriter.WriteEndElement();
			}
			XmlWriter.WriteEndElement();
		}

		private void WriteGlobalSettings(XmlTextWriter XmlWriter)
		{
			// Each flag is written as its own SETTING element with name and value attributes,
			// matching the SETTINGS/GLOBAL/SETTING path that ReadGlobalSettings selects.
			XmlWriter.WriteStartElement("GLOBAL");
			
			// Write Raw Parse
			XmlWriter.WriteStartElement("SETTING");
			XmlWriter.WriteAttributeString("name", _WriteRawParseSettingName);
			XmlWriter.WriteAttributeString("value", _WriteRawParseLog.ToString());
			XmlWriter.WriteEndElement();

			// Add the raw header setting
			XmlWriter.WriteStartElement("SETTING");
			XmlWriter.WriteAttributeString("name", _WriteHeaderSettingName);
			XmlWriter.WriteAttributeString("value", _IncludeRawHeader.ToString());
			XmlWriter.WriteEndElement();
			
			// Add the raw timestamp setting
			XmlWriter.WriteStartElement("SETTING");
			XmlWriter.WriteAttributeString("name", _WriteTimeStampSettingName);
			XmlWriter.WriteAttributeString("value", _IncludeTimeStamps.ToString());
			XmlWriter.WriteEndElement();

			// Add Count Outside Kills
			XmlWriter.WriteStartElement("SETTING");
			XmlWriter.WriteAttributeString("name", _CountOutsideKillSettingName);
			XmlWriter.WriteAttributeString("value", _CountOutsideKills.ToString());
			XmlWriter.WriteEndElement();

			// Add Additional Effect Damage
			XmlWriter.WriteStartElement("SETTING");
			XmlWriter.WriteAttributeString("name", _IncludeAdditionalEffectDamageSettingName);
			XmlWriter.WriteAttributeString("value", _IncludeAdditionalEffect.ToString());
			XmlWriter.WriteEndElement();

			// Close out the Global element
			XmlWriter.WriteEndElement();
		}
		
		public void Save(ParseDisplayForm DisplayForm, Dictionary<Guid, bool> Options)
		{
			// Uses the same path as Load, so both depend on the current directory at the time of
			// the call.
			Save(DisplayForm, Environment.CurrentDirectory + "\\Settings\\BraroVik_Settings.xml", Options);
		}
		private void Save(ParseDisplayForm DisplayForm, string FileName, Dictionary<Guid, bool> Options)
		{
			// Create the folder if it doesn't exist yet
			string Folder = Path.GetDirectoryName(FileName);
			if (!Directory.Exists(Folder))
			{
				Directory.CreateDirectory(Folder);
			}

			// Create the worker stuff
			// Not using 'using' statement b/c I'm doing manual flushing
			StreamWriter FileWriter = new StreamWriter(FileName, false);
			// FileWriter was opened with append false, so any existing file is truncated. Closing
			// the XmlTextWriter in the finally block also closes the underlying stream.
			XmlTextWriter XmlWriter = new XmlTextWriter(FileWriter);
			try
			{
				// Write the header
				XmlWriter.WriteStartElement("SETTINGS");

				// Write the settings	
				WriteWindowSettings(XmlWriter, DisplayForm);
				// The Options argument, not _ReportFields, becomes the saved field list.
				WriteBattleFields(XmlWriter, Options);
				WriteGlobalSettings(XmlWriter);

				// End the settings element
				XmlWriter.WriteEndElement(); 
			
				// Make sure everything is flushed to the disk
				XmlWriter.Flush();
			}
			finally
			{
				XmlWriter.Close();
			}
		}
	}
}
