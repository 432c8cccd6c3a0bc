/*
 * Saves salvage distribution rules to an XML file and reads them back. Each rule becomes a rule
 * element with its cell type as an attribute. Each rule entry becomes an entry element that lists
 * its jobs as job elements, named by enum text. Deserialize turns those names back into values
 * with Enum.Parse, so every name Serialize writes must still exist in the enums when the file is
 * loaded.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using BraroVik.Salvage;

namespace BraroVik.Salvage
{
    public class RulesSerializer
    {
        public RulesSerializer()
        {
        }

        public void Serialize(List<DistributionRule> Rules, String FileName)
        {
            // Close in the finally block releases the file even when writing a rule throws, though
            // a partly written file may be left behind.
            XmlWriter writer = XmlWriter.Create(FileName);
            try
            {
                writer.WriteStartElement("salvage-rules");

                foreach (DistributionRule rule in Rules)
                {
                    SerializeSingleRule(writer, rule);
                }

                writer.WriteEndElement();
                writer.Flush();
            }
            finally
            {
                writer.Close();
            }
        }

        private void SerializeSingleRule(XmlWriter Writer, DistributionRule Rule)
        {
            Writer.WriteStartElement("rule");
            Writer.WriteAttributeString("cell", Rule.CellType.ToString());

            foreach (RuleEntry entry in Rule.Entries)
            {
                Writer.WriteStartElement("entry");

                foreach (PlayerInfo.Job j in entry.Jobs)
                {
                    Writer.WriteStartElement("job");
                    Writer.WriteAttributeString("name", j.ToString());
                    Writer.WriteEndElement();
                }

                Writer.WriteEndElement();
            }

            Writer.WriteEndElement();
        }

        public List<DistributionRule> Deserialize(String FileName)
        {
            XmlDocument doc = new XmlDocument();
            // With XmlResolver set to null, the document does not resolve external resources such
            // as a DTD while it loads.
            doc.XmlResolver = null;
            doc.Load(FileName);

            // SelectSingleNode on the document matches salvage-rules only as the root element, so
            // a file with any other root is rejected with an ArgumentException.
            XmlNode root = doc.SelectSingleNode("salvage-rules");

            if (root == null)
            {
                throw new ArgumentException();
            }

            List<DistributionRule> rules = new List<DistributionRule>();
            
            XmlNodeList rulesNodes = root.SelectNodes("rule");

            foreach (XmlNode ruleNode in rulesNodes)
            {
                // A missing cell attribute throws a NullReferenceException and an unknown name
                // throws an ArgumentException from Enum.Parse; either one aborts the whole load.
                SalvageInfo.Cell cell = (SalvageInfo.Cell) Enum.Parse(typeof(SalvageInfo.Cell), ruleNode.Attributes["cell"].Value);

                DistributionRule rule = new DistributionRule(cell);
                XmlNodeList entryNodes = ruleNode.SelectNodes("entry");

                foreach (XmlNode ruleEntryNode in entryNodes)
                {
                    rule.AddEntry(ReadRuleEntry(ruleEntryNode), false);
                }

                rules.Add(rule);
            }
            return rules;
        }

        private RuleEntry ReadRuleEntry(XmlNode RuleEntryNode)
        {
            RuleEntry entry = new RuleEntry();
            XmlNodeList jobNodes = RuleEntryNode.SelectNodes("job");

            foreach (XmlNode jobNode in jobNodes)
            {
                entry.AddJob((PlayerInfo.Job)Enum.Parse(typeof(PlayerInfo.Job), jobNode.Attributes["name"].Value));
            }

            return entry;
        }
    }
}
