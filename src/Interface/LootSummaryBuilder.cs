/*
 * Turns the loot, digging and mining records of a ParseInstance database into HTML table markup
 * returned as a string. LootSummaryBuilder holds the parse and a mode, and on each BuildSummary
 * call creates one of three private builders and returns its output. GlobalSummaryHtmlBuilder
 * writes three stacked tables (battle drops per item, items dug, points mined); ByEnemyBuilder
 * writes one table grouped by enemy name; ByItemBuilder writes one table grouped by item name.
 * Each builder only reads counts through _Parse.Database and appends lines to a single
 * StringBuilder, so the order of its Write calls is the order of rows in the output.
 */
using System;
using System.Collections.Generic;

using System.Net;
using System.Text;

using BraroVik;
using BraroVik.Serialization;

namespace BraroVik.Interface
{
    internal class LootSummaryBuilder : IHtmlSummaryBuilder
    {
        /// <summary>
        /// Selects which private builder BuildSummary uses; the mode is fixed at construction.
        /// </summary>
        public enum HtmlBuildMode
        {
            GlobalSummary,
            ByItem,
            ByEnemy
        }

        /// <summary>
        /// Source of every count, handed by reference to whichever inner builder is created.
        /// </summary>
        private ParseInstance _Parse;
        private HtmlBuildMode _BuildMode;

        /// <summary>
        /// Stores both arguments without checks; a null Parse is only handled later, inside the
        /// inner builders.
        /// </summary>
        public LootSummaryBuilder(ParseInstance Parse, HtmlBuildMode BuildMode)
        {
            _Parse = Parse;
            _BuildMode = BuildMode;
        }

        #region IHtmlSummaryBuilder Members

        /// <summary>
        /// Picks a builder from _BuildMode and returns its markup. A new inner builder is made on
        /// each call, so repeated calls recount from the database and reflect its current contents.
        /// Any value other than ByEnemy or ByItem, including an out-of-range cast, falls through to
        /// the global summary.
        /// </summary>
        public string BuildSummary()
        {
            IHtmlSummaryBuilder builder = null;
            
            if (_BuildMode == HtmlBuildMode.ByEnemy)
            {
                builder = new ByEnemyBuilder(_Parse);
            }
            else if (_BuildMode == HtmlBuildMode.ByItem)
            {
                builder = new ByItemBuilder(_Parse);
            }
            else
            {
                builder = new GlobalSummaryHtmlBuilder(_Parse);
            }

            return builder.BuildSummary();
        }

        #endregion

        #region Inner Classes
        /// <summary>
        /// Builds three consecutive tables: battle drops per item, items dug and points mined. Each
        /// table is a title row, a header row and one data row per database row, with a &lt;br&gt;
        /// line between tables.
        /// </summary>
        private class GlobalSummaryHtmlBuilder : IHtmlSummaryBuilder
        {
            private ParseInstance _Parse;

            public GlobalSummaryHtmlBuilder(ParseInstance Parse)
            {
                _Parse = Parse;
            }

            #region Write Summary & Loot
            /// <summary>
            /// Title row for the battle table; colspan 40 lets the single cell stretch over every
            /// column of the header row. It calls the no-argument BtlCountBattles overload, unlike
            /// the per-enemy overload used by ByEnemyBuilder.
            /// </summary>
            private void WriteSummaryRow(StringBuilder Builder)
            {
                if (_Parse == null) { return; }
                
                Builder.AppendLine("\t\t\t<tr>");
                Builder.AppendLine(string.Format("\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">Summary - {0} battles.</th>", _Parse.Database.BtlCountBattles()));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Title row of the digging table, showing CountTotalDug, the same total
            /// WriteLootDugSummary divides by.
            /// </summary>
            private void WriteDigSummaryRow(StringBuilder Builder)
            {
                if (_Parse == null) return;

                Builder.AppendLine("\t\t\t<tr>");
                Builder.AppendLine(string.Format("\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">Digging Summary - {0} items dug.</th>", _Parse.Database.CountTotalDug()));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Title row of the mining table, showing CountTotalMined, the denominator used in
            /// WriteLootMinedSummary.
            /// </summary>
            private void WriteMiningSummaryRow(StringBuilder Builder)
            {
                if (_Parse == null) return;

                Builder.AppendLine("\t\t\t<tr>");
                Builder.AppendLine(string.Format("\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">Mining Summary - {0} points mined.</th>", _Parse.Database.CountTotalMined()));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Four header cells, matching the four cells written by the four-value WriteLootRow
            /// overload.
            /// </summary>
            private void WriteLootHeaders(StringBuilder Builder)
            {
                Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");

                string[] names = { "Item", "Num. Drops", "Drop %", "Avg. Drops" };
                foreach (string s in names)
                {
                    Builder.AppendLine(string.Format("\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>", s));
                }
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Three header cells for the digging table, matching the three-value WriteLootRow
            /// overload; WriteLootMinedHeaders does the same for mining.
            /// </summary>
            private void WriteLootDugHeaders(StringBuilder Builder)
            {
                Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");

                string[] names = { "Item", "Num. Dug", "Dig %" };
                foreach (string s in names)
                {
                    Builder.AppendLine(string.Format("\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>", s));
                }
                Builder.AppendLine("\t\t\t</tr>");
            }

            private void WriteLootMinedHeaders(StringBuilder Builder)
            {
                Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");

                string[] names = { "Item", "Num. Mined", "Mine %" };
                foreach (string s in names)
                {
                    Builder.AppendLine(string.Format("\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>", s));
                }
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Writes one complete data row. The item name is HTML-encoded; DropRate uses "P",
            /// which multiplies the fraction by 100 and adds a percent sign (0.25 gives 25.00% in
            /// many cultures), and AvgDropsPerKill uses "F2", two decimals (2.333 gives 2.33). Both
            /// follow the current culture's number format.
            /// </summary>
            private void WriteLootRow(StringBuilder Builder, string ItemName, int TotalDropCount, double DropRate, double AvgDropsPerKill)
            {
                Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>", WebUtility.HtmlEncode(ItemName)));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", TotalDropCount.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", DropRate.ToString("P")));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", AvgDropsPerKill.ToString("F2")));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Same row without the average column, for the dig and mine tables.
            /// </summary>
            private void WriteLootRow(StringBuilder Builder, string ItemName, int TotalDropCount, double DropRate)
            {
                Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>", WebUtility.HtmlEncode(ItemName)));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", TotalDropCount.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", DropRate.ToString("P")));
                Builder.AppendLine("\t\t\t</tr>");
            }
            
            /// <summary>
            /// Writes one row per Items row, in table order. Drop % is drop events over all
            /// battles: 3 events in 12 battles gives 0.25, shown as 25.00%; the zero check keeps
            /// the rate at 0.0 when no battles are recorded. Avg. Drops is total items over drop
            /// events: 7 items from 3 events gives 2.33.
            /// </summary>
            private void WriteLootSummary(StringBuilder Builder)
            {
                if (_Parse == null) { return; }

                // Read once before the loop because it is the same for every item.
                int totalBattles = _Parse.Database.BtlCountBattles();
                int totalItems;
                int numDropEvents;
                double dropRate;
                double avgDropsPerKill;

                foreach (BraroVik_SaveDataSet.ItemsRow dr in _Parse.Database.Items)
                {
                    totalItems = _Parse.Database.LootCountTotalDrops(dr.ItemID);
                    numDropEvents = _Parse.Database.LootCountDropEvents(dr.ItemID);
                    dropRate = 0.0;
                    if (totalBattles > 0) { dropRate = ((double)numDropEvents) / totalBattles; }
                    avgDropsPerKill = ((double)totalItems) / numDropEvents;
                    WriteLootRow(Builder, dr.ItemName, totalItems, dropRate, avgDropsPerKill);
                }
            }

            /// <summary>
            /// One row per LootDug row. Dig % is this item's dug amount over all dug items: 5 of 20
            /// gives 0.25, or 25.00%; with nothing dug the rate stays 0.0. Counts are looked up by
            /// ItemName rather than by an ID.
            /// </summary>
            private void WriteLootDugSummary(StringBuilder Builder)
            {
                if (_Parse == null) return;
                
                int totalItemsDug = _Parse.Database.CountTotalDug();
                int totalAmountDug;
                double digRate;

                foreach (BraroVik_SaveDataSet.LootDugRow dR in _Parse.Database.LootDug)
                {
                    totalAmountDug = _Parse.Database.LootCountTotalDug(dR.ItemName);
                    digRate = 0.0;
                    if (totalItemsDug > 0) { digRate = ((double)totalAmountDug) / totalItemsDug; }
                    WriteLootRow(Builder, dR.ItemName, totalAmountDug, digRate);
                }
            }

            /// <summary>
            /// Mirrors WriteLootDugSummary for mining: an item with 4 of 16 mined points gets 0.25.
            /// </summary>
            private void WriteLootMinedSummary(StringBuilder Builder)
            {
                if (_Parse == null) return;

                int totalPointsMined = _Parse.Database.CountTotalMined();
                int totalAmountMined;
                double minedRate;

                foreach (BraroVik_SaveDataSet.LootMinedRow mR in _Parse.Database.LootMined)
                {
                    totalAmountMined = _Parse.Database.LootCountTotalMined(mR.ItemName);
                    minedRate = 0.0;
                    if (totalPointsMined > 0) { minedRate = ((double)totalAmountMined) / totalPointsMined; }
                    WriteLootRow(Builder, mR.ItemName, totalAmountMined, minedRate);
                }
            }
            #endregion

            /// <summary>
            /// Assembles the three tables in a fixed order. With a null _Parse the table tags and
            /// header rows are still written, because only the row writers that read the database
            /// return early, so the result is three tables without data rather than an empty
            /// string.
            /// </summary>
            public string BuildSummary()
            {
                StringBuilder builder = new StringBuilder();

                builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
                builder.AppendLine("\t\t<tbody>");
                WriteSummaryRow(builder);
                WriteLootHeaders(builder);
                WriteLootSummary(builder);              
                builder.AppendLine("\t\t</tbody>");
                builder.AppendLine("\t</table>");
                // Spacing line between the battle and digging tables.
                builder.AppendLine("    <br>");
                builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
                builder.AppendLine("\t\t<tbody>");
                WriteDigSummaryRow(builder);
                WriteLootDugHeaders(builder);
                WriteLootDugSummary(builder);
                builder.AppendLine("\t\t</tbody>");
                builder.AppendLine("\t</table>");
                builder.AppendLine("    <br>");
                builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
                builder.AppendLine("\t\t<tbody>");
                WriteMiningSummaryRow(builder);
                WriteLootMinedHeaders(builder);
                WriteLootMinedSummary(builder);
                builder.AppendLine("\t\t</tbody>");
                builder.AppendLine("\t</table>");

                return builder.ToString();
            }
        }

        /// <summary>
        /// Builds a single table with one group of rows per enemy, sorted by enemy name. Each group
        /// starts with a name cell whose rowspan covers all of that enemy's item rows, so the cells
        /// under Item through Avg. Drops line up with the six headers.
        /// </summary>
        private class ByEnemyBuilder : IHtmlSummaryBuilder
        {
            private ParseInstance _Parse;

            public ByEnemyBuilder(ParseInstance Parse)
            {
                _Parse = Parse;
            }

            #region Write Summary & Loot
            /// <summary>
            /// Six headers: the enemy cell written by WriteEnemyTable plus the five cells written
            /// by WriteItemRow or WriteBlankItemRow.
            /// </summary>
            private void WriteLootHeaders(StringBuilder Builder) 
            {
                Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");

                string[] names = { "Enemy", "Item", "Drops", "Kills", "Drop %", "Avg. Drops" };
                foreach(string s in names)
                {
                    Builder.AppendLine(string.Format("\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>", s));
                }
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Writes a title row with the encoded enemy name and its battle count, adding "s" only
            /// above 1, so 1 gives "1 battle." and 3 gives "3 battles.".
            /// </summary>
            private void WriteSummaryRow(Guid EnemyID, string EnemyName, StringBuilder Builder)
            {
                if (_Parse == null) { return; }

                Builder.AppendLine("\t\t\t<tr>");
                int numBattles = _Parse.Database.BtlCountBattles(EnemyID);
                string appChar = numBattles > 1 ? "s" : string.Empty;
                Builder.AppendLine(string.Format("\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">{0} - {1} battle{2}.</th>", WebUtility.HtmlEncode(EnemyName), numBattles, appChar));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Writes the five cells after the enemy cell without opening or closing the row, since
            /// WriteEnemyTable owns the row tags. TotalKills receives the enemy's battle count.
            /// </summary>
            private void WriteItemRow(StringBuilder Builder, string ItemName, int TotalDropCount, int TotalKills, double DropRate, double AvgDropsPerKill, bool FirstRow)
            {
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>", WebUtility.HtmlEncode(ItemName)));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", TotalDropCount.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", TotalKills.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", DropRate.ToString("P")));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", AvgDropsPerKill.ToString("F2")));
            }

            /// <summary>
            /// Fills the five cells for an enemy that has battles but no drops: only the Kills cell
            /// holds a value, the others are empty self-closed cells.
            /// </summary>
            private void WriteBlankItemRow(StringBuilder Builder, int NumKills)
            {
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#7cb1cb\"/>"));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\"/>"));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", NumKills));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\"/>"));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\"/>"));
            }

            /// <summary>
            /// Writes nothing for an enemy without battles. Otherwise it first counts items with at
            /// least one drop from this enemy to size the name cell's rowspan, then loops the items
            /// again to write them. The first item row reuses the row opened with the name cell;
            /// each later one opens its own, since the spanned cell already fills the first column.
            /// For 3 items with drops the rowspan is 3 and three rows follow. Both loops must apply
            /// the same totalDrops &gt; 0 test, or the rowspan will not match the rows written.
            /// </summary>
            private void WriteEnemyTable(Guid EnemyID, string EnemyName, StringBuilder Builder)
            {
                if (_Parse == null) { return; }
                int numBattles = _Parse.Database.BtlCountBattles(EnemyID);

                if (numBattles > 0)
                {
                    int itemRows = 0;
                    int totalDrops;
                    foreach (BraroVik_SaveDataSet.ItemsRow dr in _Parse.Database.Items)
                    {
                        totalDrops = _Parse.Database.LootCountTotalDrops(dr.ItemID, EnemyID);
                        if (totalDrops > 0)
                        {
                            itemRows++;
                        }
                    }

                    ///Write Enemy Name Row
                    Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
                    // Math.Max keeps rowspan at least 1, so an enemy with no drops still spans the
                    // single blank row written below.
                    Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\" rowspan=\"{0}\">{1}</td>", Math.Max(itemRows, 1), WebUtility.HtmlEncode(EnemyName))); 
                    {
                        /// for each non-zero item, write item stuff with enemy name on the same line
                        bool firstRow = true;
                        int numDropEvents;
                        int totalItems;
                        double dropRate;
                        double avgDropsPerKill;
                        foreach (BraroVik_SaveDataSet.ItemsRow dr in _Parse.Database.Items) 
                        {
                            totalItems = _Parse.Database.LootCountTotalDrops(dr.ItemID, EnemyID);
                            if (totalItems > 0)
                            {
                                if (firstRow == false) { Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">"); }
                                numDropEvents = _Parse.Database.LootCountDropEvents(dr.ItemID, EnemyID);
                                dropRate = 0.0;
                                // Drop % here is per enemy: this item's drop events from the enemy
                                // over that enemy's battles, so 2 of 8 gives 25.00%.
                                if (numBattles > 0) { dropRate = ((double)numDropEvents) / numBattles; }
                                avgDropsPerKill = ((double)totalItems) / numDropEvents;
                                WriteItemRow(Builder, dr.ItemName, totalItems, numBattles, dropRate, avgDropsPerKill, firstRow);
                                Builder.AppendLine("\t\t\t</tr>");
                                firstRow = false;
                            }
                        }
                        // Still true only when no item had drops, so the enemy row gets blank item
                        // cells plus the kill count and is then closed.
                        if (firstRow)
                        {
                            WriteBlankItemRow(Builder, _Parse.Database.BtlCountBattles(EnemyID));
                            Builder.AppendLine(string.Format("\t\t\t\t</tr>"));
                        }
                    }
                }
            }
            #endregion
            
            public string BuildSummary()
            {
                // Returns an empty string when there is no parse, unlike the global builder, which
                // still emits its table markup.
                if (_Parse == null) return string.Empty;

                StringBuilder builder = new StringBuilder();

                builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
                builder.AppendLine("\t\t<tbody>");
                /// Sort Enemy List:
                SortedList<string, Guid> EnemyList = new SortedList<string, Guid>();
                foreach (BraroVik_SaveDataSet.EnemiesRow dE in _Parse.Database.Enemies)
                {
                    EnemyList.Add(dE.EnemyName, dE.EnemyID);
                }
                // One header row serves all enemy groups.
                WriteLootHeaders(builder);
                foreach (KeyValuePair<string, Guid> kvp in EnemyList)
                {
                    WriteEnemyTable(kvp.Value, kvp.Key, builder);
                }
                builder.AppendLine("\t\t</tbody>");
                builder.AppendLine("\t</table>");
                // Trailing breaks after the table; ByItemBuilder emits none.
                builder.AppendLine("<br/><br/>");

                return builder.ToString();
            }
        }

        /// <summary>
        /// Builds one table with a group per item, sorted by item name; each group starts with the
        /// item name cell spanning that item's enemy rows, followed by one row per enemy that
        /// dropped it.
        /// </summary>
        private class ByItemBuilder : IHtmlSummaryBuilder
        {
            private ParseInstance _Parse;

            public ByItemBuilder(ParseInstance Parse)
            {
                _Parse = Parse;
            }

            #region Write Summary & Loot
            /// <summary>
            /// Writes a title row with the encoded item name across 40 columns.
            /// </summary>
            private void WriteSummaryRow(string ItemName, StringBuilder Builder)
            {
                Builder.AppendLine("\t\t\t<tr>");
                Builder.AppendLine(string.Format("\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">{0}</th>", WebUtility.HtmlEncode(ItemName)));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Six headers: the item cell from WriteItemTable plus the five cells from
            /// WriteEnemyRow.
            /// </summary>
            private void WriteLootHeaders(StringBuilder Builder) 
            {
                Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");

                string[] names = { "Item", "Enemy", "Drops", "Kills", "Drop %", "Avg. Drops" };
                foreach(string s in names)
                {
                    Builder.AppendLine(string.Format("\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>", s));
                }
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Five cells for one enemy inside an item group; WriteItemTable opens and closes the
            /// row around them.
            /// </summary>
            private void WriteEnemyRow(StringBuilder Builder, string EnemyName, int TotalDropCount, int NumKills, double DropRate, double AvgDropsPerKill)
            {
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>", WebUtility.HtmlEncode(EnemyName)));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", TotalDropCount.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", NumKills.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", DropRate.ToString("P")));
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>", AvgDropsPerKill.ToString("F2")));
            }

            /// <summary>
            /// Writes a Totals row over all battles: the item's total drops, the overall battle
            /// count, drop events over battles and items per drop event. For 6 drops in 4 events
            /// over 20 battles it shows 6, 20, 20.00% and 1.50, after a first cell holding the
            /// label.
            /// </summary>
            private void WriteTotalsRow(Guid ItemID, string ItemName, StringBuilder Builder)
            {
                if (_Parse == null) { return; }

                Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #7cb1cb\">");
                Builder.AppendLine("\t\t\t\t<td>");
                Builder.AppendLine("\t\t\t\t\t<b>Totals</b>");
                Builder.AppendLine("\t\t\t\t</td>");

                int numItems = _Parse.Database.LootCountTotalDrops(ItemID);
                int numBattles = _Parse.Database.BtlCountBattles();
                int numDropEvents = _Parse.Database.LootCountDropEvents(ItemID);
                double dropRate = 0.0;
                if (numBattles > 0) { dropRate = ((double)numDropEvents) / numBattles; }
                double avgDropsPerKill = ((double)numItems) / numDropEvents;

                Builder.AppendLine(string.Format("\t\t\t\t<td>{0}</td>", numItems.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td>{0}</td>", numBattles.ToString()));
                Builder.AppendLine(string.Format("\t\t\t\t<td>{0}</td>", dropRate.ToString("P")));
                Builder.AppendLine(string.Format("\t\t\t\t<td>{0}</td>", avgDropsPerKill.ToString("F2")));
                Builder.AppendLine("\t\t\t</tr>");
            }

            /// <summary>
            /// Counts enemies with at least one drop of this item to size the name cell's rowspan,
            /// then writes a row per such enemy in Enemies table order, not name order. The first
            /// row shares the row opened with the item cell. Both loops use the same totalDrops
            /// &gt; 0 test, which keeps the rowspan equal to the rows written.
            /// </summary>
            private void WriteItemTable(Guid ItemID, string ItemName, StringBuilder Builder)
            {
                if (_Parse == null) { return; }

                int enemyRows = 0;
                int totalDrops;
                foreach (BraroVik_SaveDataSet.EnemiesRow dE in _Parse.Database.Enemies)
                {
                    totalDrops = _Parse.Database.LootCountTotalDrops(ItemID, dE.EnemyID);
                    if (totalDrops > 0)
                    {
                        enemyRows++;
                    }
                }

                Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
                Builder.AppendLine(string.Format("\t\t\t\t<td bgcolor=\"#b8ced9\" rowspan=\"{0}\">{1}</td>", enemyRows, WebUtility.HtmlEncode(ItemName)));
                {
                    Guid EnemyID;
                    string EnemyName;
                    int numKills;
                    int totalItems;
                    double dropRate;
                    double avgDropsPerKill;
                    bool firstRow = true;
                    foreach (BraroVik_SaveDataSet.EnemiesRow dE in _Parse.Database.Enemies)
                    {
                        EnemyID = dE.EnemyID;
                        EnemyName = dE.EnemyName;
                        totalItems = _Parse.Database.LootCountTotalDrops(ItemID, EnemyID);
                        if (totalItems > 0)
                        {
                            if (firstRow == false) { Builder.AppendLine("\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">"); }
                            // Kills is the enemy's battle count, and Drop % divides this item's
                            // drop events from that enemy by it: 1 event in 10 battles gives
                            // 10.00%.
                            numKills = _Parse.Database.BtlCountBattles(EnemyID);
                            int numDropEvents = _Parse.Database.LootCountDropEvents(ItemID, EnemyID);
                            dropRate = 0.0;
                            if (numKills > 0) { dropRate = ((double)numDropEvents) / numKills; }
                            avgDropsPerKill = ((double)totalItems) / numDropEvents;
                            WriteEnemyRow(Builder, EnemyName, totalItems, numKills, dropRate, avgDropsPerKill);
                            Builder.AppendLine("\t\t\t</tr>");
                            firstRow = false;
                        }

                    }
                }
            }
            #endregion

            public string BuildSummary()
            {
                // No parse means no table at all.
                if (_Parse == null) { return string.Empty; }

                StringBuilder builder = new StringBuilder();

                builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
                builder.AppendLine("\t\t<tbody>");
                /// Sort Item List:
                SortedList<string, Guid> ItemList = new SortedList<string, Guid>();
                foreach (BraroVik_SaveDataSet.ItemsRow dI in _Parse.Database.Items)
                {
                    ItemList.Add(dI.ItemName, dI.ItemID);
                }

                WriteLootHeaders(builder);
                // Each item gets its group in name order under the one shared header row.
                foreach (KeyValuePair<string, Guid> kvp in ItemList)
                {
                    WriteItemTable(kvp.Value, kvp.Key, builder);
                }
                builder.AppendLine("\t\t</tbody>");
                builder.AppendLine("\t</table>");

                return builder.ToString();
            }
        }
        #endregion
    }
}
