/*
 * Builds an HTML report of per-player damage statistics. It writes one table for the whole parse,
 * then one table for each enemy that has at least one battle. Each table has a title row, a header
 * row, one row per player and a totals row, and always ends with a TTL DMG column filled by
 * TotalCalculator. The constructor chooses the columns once: if any statistic in Options is
 * switched on, the switched-on statistics are shown in dictionary order; otherwise a fixed list of
 * six statistic names is used. The header, entry and totals writers all walk the same list the
 * same way, which keeps each cell under its header.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using BraroVik;
using BraroVik.Calculators;
using BraroVik.Statistics;

namespace BraroVik.Interface
{
    internal class AllMeleeHtmlSummaryBuilder : IHtmlSummaryBuilder
    {
        /// <summary>
        /// Keeps the Options reference as passed, so later changes the caller makes to that
        /// dictionary show up in the next BuildSummary. With this overload, tracing stays off.
        /// </summary>
        public AllMeleeHtmlSummaryBuilder(
            ParseInstance Parse,
            Dictionary<Guid, bool> Options)
        {
            _Parse = Parse;
            _Options = Options;
            // One true value is enough to switch from the default column list to the checked
            // statistics. With an empty dictionary, or with every value false, _UseDefault keeps
            // its initial true.
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    _UseDefault = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Same as the two-argument constructor, but also sets whether each writer sends progress
        /// lines to System.Diagnostics.Trace.
        /// </summary>
        public AllMeleeHtmlSummaryBuilder(
            ParseInstance Parse,
            Dictionary<Guid, bool> Options,
            bool UseTracing)
        {
            _Parse = Parse;
            _Options = Options;
            _UseTracing = UseTracing;
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    _UseDefault = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Title row for the whole-parse table; colspan 40 lets the single cell stretch across the
        /// columns below it. BtlCountBattles with no argument counts every battle: 1 gives "Summary
        /// - 1 battle.", while 0 or 3 give the plural wording.
        /// </summary>
        private void WriteSummaryRow(StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                    "AllMeleeHtmlSummaryBuilder writing summary row."));
            Int32 battleCount = _Parse.Database.BtlCountBattles();
            Builder.AppendLine("\t\t\t<tr>");
            if (battleCount == 1)
            {
                Builder.AppendLine(
                String.Format(
                "\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">Summary - {0} battle.</th>",
                battleCount));
            }
            else
            {
                Builder.AppendLine(
                    String.Format(
                    "\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">Summary - {0} battles.</th>",
                    battleCount));
            }
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Title row for one enemy's table. It matches WriteSummaryRow, except that the count comes
        /// from BtlCountBattles(Row.EnemyID) and the enemy name is placed before "Summary".
        /// </summary>
        private void
            WriteEnemySummaryRow(StringBuilder Builder, BraroVik_SaveDataSet.EnemiesRow Row)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                    "AllMeleeEnemyHtmlSummaryBuilder writing summary row."));
            Int32 battleCount = _Parse.Database.BtlCountBattles(Row.EnemyID);
            Builder.AppendLine("\t\t\t<tr>");
            if (battleCount == 1)
            {
                Builder.AppendLine(
                    String.Format(
                    "\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">" + Row.EnemyName + " Summary - {0} battle.</th>",
                    battleCount));
            }
            else
            {
                Builder.AppendLine(
                    String.Format(
                    "\t\t\t\t<th align=\"left\" bgcolor=\"#7cb1cb\" colspan=\"40\">" + Row.EnemyName + " Summary - {0} battles.</th>",
                    battleCount));
            }
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Header row for the default column list; the first, empty cell sits above the player-name
        /// column.
        /// </summary>
        private void WriteDefaultHeadersRow(StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format("AllMeleeHtmlSummaryBuilder writing default headers."));
            Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");
            Builder.AppendLine("\t\t\t\t<td style=\"left:auto; white-space:nowrap\"></td>");
            DependentStatTemplate Info;
            foreach (String StatName in _DefaultCheckNames)
            {
                Info = ParserApp.StatManager.GetDisplayStatisticInfo(StatName);
                // Names that StatManager cannot resolve get no header cell.
                if (Info != null)
                {
                    Builder.AppendLine(
                        String.Format(
                        "\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>",
                        Info.DisplayInfo.ColumnText));
                }
            }
            // This last heading sits above the TotalCalculator cell that every entry row and
            // totals row appends.
            Builder.AppendLine(
                    String.Format(
                    "\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>",
                    "TTL DMG"));
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Header row for the checked statistics. It walks _Options in the same order as the
        /// standard entry and totals rows.
        /// </summary>
        private void WriteStandardHeadersRow(StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format("AllMeleeHtmlSummaryBuilder writing standard headers."));
            Builder.AppendLine("\t\t\t<tr style=\"FONT-WEIGHT: bold; BACKGROUND-COLOR: #b8ced9\">");
            Builder.AppendLine("\t\t\t\t<td style=\"left:auto; white-space:nowrap\"></td>");
            DependentStatTemplate TemplateInstance;
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(Statistic.Key);
                    // A statistic whose display info has an empty CheckBoxName gets no header
                    // cell.
                    if (TemplateInstance.DisplayInfo.CheckBoxName.Length != 0)
                    {
                        Builder.AppendLine(
                            String.Format(
                            "\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>",
                            TemplateInstance.DisplayInfo.ColumnText));
                    }
                }
            }
            Builder.AppendLine(
                String.Format(
                "\t\t\t\t<td style=\"left:auto; white-space:nowrap\">{0}</td>",
                "TTL DMG"));
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// One player's row for the checked statistics: a name cell, one cell for each true option,
        /// then the player's TTL DMG.
        /// </summary>
        private void WriteStandardEntryRow(EntityInfo Player, StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                "AllMeleeHtmlSummaryBuilder writing standard entry row for player {0}.",
                Player.EntityName));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
            Builder.AppendLine(
                String.Format(
                "\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>",
                Player.EntityName));
            DependentStatInstance StatInstance;
            String Content;
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    // Each cell comes from a per-player statistic instance that StatManager
                    // fetches by the option's Guid. The default rows instead use the template's
                    // UncachedCalculator.
                    StatInstance = ParserApp.StatManager.GetDisplayStatisticInstance(Player, Statistic.Key);
                    Content = StatInstance.Calculate(this._Parse);
                    Builder.AppendLine(
                        String.Format(
                        "\t\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>",
                        Content));
                }
            }
            // Physical, weaponskill, ability and item damage summed for this player, returned as a
            // string by the inherited Calculate.
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.Calculate(this._Parse, Player);
            Builder.AppendLine(
                String.Format(
                "\t\t\t\t\t<td style=\"BACKGROUND-COLOR: #dae6ec\">{0}",
                Total));
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Like WriteStandardEntryRow, but narrowed to one enemy: each statistic instance receives
        /// the whole enemy row, while the total receives only Row.EnemyName.
        /// </summary>
        private void WriteStandardEnemyEntryRow(EntityInfo Player, StringBuilder Builder,
            BraroVik_SaveDataSet.EnemiesRow Row)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                "AllMeleeEnemyHtmlSummaryBuilder writing standard entry row for player {0}.",
                Player.EntityName));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
            Builder.AppendLine(
                String.Format(
                "\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>",
                Player.EntityName));
            DependentStatInstance StatInstance;
            String Content;
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    StatInstance = ParserApp.StatManager.GetDisplayStatisticInstance(Player, Statistic.Key);
                    Content = StatInstance.Calculate(this._Parse, Row);
                    Builder.AppendLine(
                        String.Format(
                        "\t\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>",
                        Content));
                }
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.Calculate(this._Parse, Player, Row.EnemyName);
            Builder.AppendLine(
                String.Format(
                "\t\t\t\t\t<td style=\"BACKGROUND-COLOR: #dae6ec\">{0}",
                Total));
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Placeholder row for a parse with no battles, so the table still has a body row with
        /// blank cells, one per header column.
        /// </summary>
        private void WriteDefaultEntryRow(StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                "AllMeleeHtmlSummaryBuilder writing default entry row."));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
            Builder.AppendLine(
                    "\t\t\t\t<td bgcolor=\"#b8ced9\">");
            Builder.AppendLine(
                    "\t\t\t\t</td>");
            // The number of blank cells follows the active column list: six with the default list,
            // otherwise the count of true options. For example, three checked options give a name
            // cell, three blanks and a total cell.
            for (Int32 i = 0; i < (_UseDefault ? _DefaultCheckNames.Length : _Options.Count(Statistic => Statistic.Value)); i++)
            {
                Builder.AppendLine(
                    "\t\t\t\t<td></td>");
            }
            Builder.AppendLine(
                    "\t\t\t\t<td bgcolor=\"#b8ced9\">");
            Builder.AppendLine(
                    "\t\t\t\t</td>");
            Builder.AppendLine("\t\t\t</tr>");
        }
        /// <summary>
        /// One player's row for the default list. Each value comes straight from the template's
        /// UncachedCalculator, looked up by name in _DefaultCheckNames order, so the cells line up
        /// with WriteDefaultHeadersRow.
        /// </summary>
        private void WriteDefaultEntryRow(EntityInfo Player, StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                    "AllMeleeHtmlSummaryBuilder writing standard entry row for player {0}.",
                    Player.EntityName));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>",
                    Player.EntityName));
            DependentStatTemplate TemplateInstance;
            String Content;
            foreach (String StatName in _DefaultCheckNames)
            {
                TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(StatName);
                Content = TemplateInstance.UncachedCalculator.Calculate(this._Parse, Player);
                Builder.AppendLine(
                    String.Format(
                        "\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>",
                        Content));
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.Calculate(this._Parse, Player);
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t\t<td style=\"BACKGROUND-COLOR: #dae6ec\">{0}",
                    Total));
            Builder.AppendLine("\t\t\t</tr>");
        }
        /// <summary>
        /// Enemy version of the default player row; every calculator, TotalCalculator included,
        /// receives Row.EnemyName as a filter.
        /// </summary>
        private void WriteDefaultEnemyEntryRow(EntityInfo Player, StringBuilder Builder,
            BraroVik_SaveDataSet.EnemiesRow Row)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                    "AllMeleeEnemyHtmlSummaryBuilder writing standard entry row for player {0}.",
                    Player.EntityName));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #dae6ec\">");
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t<td bgcolor=\"#7cb1cb\">{0}</td>",
                    Player.EntityName));
            DependentStatTemplate TemplateInstance;
            String Content;
            foreach (String StatName in _DefaultCheckNames)
            {
                TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(StatName);
                Content = TemplateInstance.UncachedCalculator.Calculate(this._Parse, Player, Row.EnemyName);
                Builder.AppendLine(
                    String.Format(
                        "\t\t\t\t<td bgcolor=\"#b8ced9\">{0}</td>",
                        Content));
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.Calculate(this._Parse, Player, Row.EnemyName);
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t\t<td style=\"BACKGROUND-COLOR: #dae6ec\">{0}",
                    Total));
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Totals row for the default list: each column's CalculateTotal over the whole parse, then
        /// the parse-wide damage total in bold. What each pool cell shows depends on the
        /// calculator; NameCalculator and NullCalculator give empty strings.
        /// </summary>
        private void WriteDefaultTotalsRow(StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format("AllMeleeHtmlSummaryBuilder writing default totals row."));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #7cb1cb\">");
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                "\t\t\t\t\t<b>Totals</b>");
            Builder.AppendLine(
                "\t\t\t\t</td>");
            DependentStatTemplate TemplateInstance;
            String Content;
            foreach (String StatName in _DefaultCheckNames)
            {
                TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(StatName);
                Content = TemplateInstance.UncachedCalculator.CalculateTotal(this._Parse);
                Builder.AppendLine(
                    String.Format(
                        "\t\t\t\t<td>{0}</td>",
                        Content));
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.CalculateTotal(this._Parse);
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t\t<b>{0}</b>",
                    Total));
            Builder.AppendLine(
                "\t\t\t\t</td>");
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Enemy version of the default totals row; every pool value is limited to Row.EnemyName.
        /// </summary>
        private void WriteEnemyDefaultTotalsRow(StringBuilder Builder, BraroVik_SaveDataSet.EnemiesRow Row)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format("AllMeleeEnemyHtmlSummaryBuilder writing default totals row."));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #7cb1cb\">");
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                "\t\t\t\t\t<b>Totals</b>");
            Builder.AppendLine(
                "\t\t\t\t</td>");
            DependentStatTemplate TemplateInstance;
            String Content;
            foreach (String StatName in _DefaultCheckNames)
            {
                TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(StatName);
                Content = TemplateInstance.UncachedCalculator.CalculateTotal(this._Parse, Row.EnemyName);
                Builder.AppendLine(
                    String.Format(
                        "\t\t\t\t<td>{0}</td>",
                        Content));
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.CalculateTotal(this._Parse, Row.EnemyName);
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t\t<b>{0}</b>",
                    Total));
            Builder.AppendLine(
                "\t\t\t\t</td>");
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Totals row for the checked statistics. It walks _Options in the same order as the header
        /// and entry rows and uses each template's uncached pool calculation.
        /// </summary>
        private void WriteStandardTotalsRow(StringBuilder Builder)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format("AllMeleeHtmlSummaryBuilder writing standard totals row."));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #7cb1cb\">");
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                "\t\t\t\t\t<b>Totals</b>");
            Builder.AppendLine(
                "\t\t\t\t</td>");
            DependentStatTemplate TemplateInstance;
            String Content;
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(Statistic.Key);
                    Content = TemplateInstance.UncachedCalculator.CalculateTotal(this._Parse);
                    Builder.AppendLine(
                        String.Format(
                            "\t\t\t\t<td>{0}</td>",
                            Content));
                }
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.CalculateTotal(this._Parse);
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t\t<b>{0}</b>",
                    Total));
            Builder.AppendLine(
                "\t\t\t\t</td>");
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Enemy version of WriteStandardTotalsRow; every pool value is limited to Row.EnemyName.
        /// </summary>
        private void WriteEnemyStandardTotalsRow(StringBuilder Builder, BraroVik_SaveDataSet.EnemiesRow Row)
        {
            Trace.WriteLineIf(
                _UseTracing,
                String.Format("AllMeleeEnemyHtmlSummaryBuilder writing standard totals row."));
            Builder.AppendLine(
                "\t\t\t<tr style=\"BACKGROUND-COLOR: #7cb1cb\">");
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                "\t\t\t\t\t<b>Totals</b>");
            Builder.AppendLine(
                "\t\t\t\t</td>");
            DependentStatTemplate TemplateInstance;
            String Content;
            foreach (KeyValuePair<Guid, bool> Statistic in _Options)
            {
                if (Statistic.Value == true)
                {
                    TemplateInstance = ParserApp.StatManager.GetDisplayStatisticInfo(Statistic.Key);
                    Content = TemplateInstance.UncachedCalculator.CalculateTotal(this._Parse, Row.EnemyName);
                    Builder.AppendLine(
                        String.Format(
                            "\t\t\t\t<td>{0}</td>",
                            Content));
                }
            }
            TotalCalculator Calculator = new TotalCalculator();
            String Total = Calculator.CalculateTotal(this._Parse, Row.EnemyName);
            Builder.AppendLine(
                "\t\t\t\t<td>");
            Builder.AppendLine(
                String.Format(
                    "\t\t\t\t\t<b>{0}</b>",
                    Total));
            Builder.AppendLine(
                "\t\t\t\t</td>");
            Builder.AppendLine("\t\t\t</tr>");
        }

        /// <summary>
        /// Writes the player rows of the whole-parse table, one for each row in the Players table,
        /// choosing the default or the standard row writer by _UseDefault.
        /// </summary>
        private void WriteEntryRows(StringBuilder Builder)
        {
            Int32 battleCount = _Parse.Database.BtlCountBattles();
            Int32 playerCount = _Parse.Database.PlayerGetCount();
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                "AllMeleeHtmlSummaryBuilder writing entry rows for {0} player(s) and {1} battle(s).",
                playerCount, battleCount));
            // With no battles at all, a single blank placeholder row is written instead of player
            // rows. The method then returns before reading the Players table.
            if (battleCount == 0)
            {
                WriteDefaultEntryRow(Builder);
                return;
            }
            EntityInfo Player;
            foreach (BraroVik_SaveDataSet.PlayersRow PlayerRow in _Parse.Database.Players)
            {
                // A new EntityInfo is built from each player's name, and the row calculators work
                // from it.
                Player = new EntityInfo(_Parse, PlayerRow.PlayerName, EntityType.Player);
                if (_UseDefault)
                {
                    WriteDefaultEntryRow(Player, Builder);
                }
                else
                {
                    WriteStandardEntryRow(Player, Builder);
                }
            }
        }
        /// <summary>
        /// Player rows for one enemy's table. Unlike WriteEntryRows, it has no zero-battle
        /// placeholder, because BuildSummary calls it only for enemies with at least one battle.
        /// Here battleCount is used only for the trace line.
        /// </summary>
        private void WriteEnemyEntryRows(StringBuilder Builder, BraroVik_SaveDataSet.EnemiesRow EnemyRow)
        {
            Int32 battleCount = _Parse.Database.BtlCountBattles(EnemyRow.EnemyID);
            Int32 playerCount = _Parse.Database.PlayerGetCount();
            Trace.WriteLineIf(
                _UseTracing,
                String.Format(
                "AllMeleeEnemyHtmlSummaryBuilder writing entry rows for {0} player(s) and {1} battle(s).",
                playerCount, battleCount));
            EntityInfo Player;
            foreach (BraroVik_SaveDataSet.PlayersRow PlayerRow in _Parse.Database.Players)
            {
                Player = new EntityInfo(_Parse, PlayerRow.PlayerName, EntityType.Player);
                if (_UseDefault)
                {
                    WriteDefaultEnemyEntryRow(Player, Builder, EnemyRow);
                }
                else
                {
                    WriteStandardEnemyEntryRow(Player, Builder, EnemyRow);
                }
            }
        }

        /// <summary>
        /// Returns the whole HTML fragment, or an empty string when no parse was given. The main
        /// table comes first; each enemy with battles then adds a line break and a table of the
        /// same shape scoped to that enemy. Rows must be written in the order title, headers,
        /// entries, totals, because every writer appends to the same builder.
        /// </summary>
        public String BuildSummary()
        {
            if (_Parse == null)
            {
                return "";
            }
            StringBuilder Builder = new StringBuilder();
            Builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
            Builder.AppendLine("\t\t<tbody>");
            WriteSummaryRow(Builder);
            
            if (_UseDefault)
            {
                Trace.WriteLineIf(
                    _UseTracing,
                    String.Format("AllMeleeHtmlSummaryBuilder writing default table."));
                WriteDefaultHeadersRow(Builder);
                this.WriteEntryRows(Builder);
                WriteDefaultTotalsRow(Builder);
            }
            else
            {
                Trace.WriteLineIf(
                    _UseTracing,
                    String.Format("AllMeleeHtmlSummaryBuilder writing non-default table."));
                WriteStandardHeadersRow(Builder);
                WriteEntryRows(Builder);
                WriteStandardTotalsRow(Builder);
            }
            Builder.AppendLine("\t\t</tbody>");
            Builder.AppendLine("\t</table>");
            Int32 battleCount;
            // Enemies with zero battles are skipped, so an enemy listed in the Enemies table that
            // never fought produces no table.
            foreach (BraroVik_SaveDataSet.EnemiesRow EnemyRow in _Parse.Database.Enemies)
            {
                battleCount = _Parse.Database.BtlCountBattles(EnemyRow.EnemyID);
                if (battleCount > 0)
                {
                    Builder.AppendLine("\t<br>");
                    Builder.AppendLine("\t<table style=\"BORDER-RIGHT: #7cb1cb 1px solid; PADDING-RIGHT: 3px; BORDER-TOP: #7cb1cb 1px solid; PADDING-LEFT: 3px; FONT-SIZE: 7pt; BORDER-LEFT: #7cb1cb 1px solid; COLOR: black; BORDER-BOTTOM: #7cb1cb 1px solid; FONT-FAMILY: verdana; BORDER-COLLAPSE: collapse\" cellspacing=\"0\" cellpadding=\"0\" border=\"1\">");
                    Builder.AppendLine("\t\t<tbody>");
                    WriteEnemySummaryRow(Builder, EnemyRow);
                    // The enemy tables reuse the constructor's column choice, so their header rows
                    // match the main table's.
                    if (_UseDefault)
                    {
                        Trace.WriteLineIf(
                            _UseTracing,
                            String.Format("AllMeleeEnemyHtmlSummaryBuilder writing default table."));
                        WriteDefaultHeadersRow(Builder);
                        WriteEnemyEntryRows(Builder, EnemyRow);
                        WriteEnemyDefaultTotalsRow(Builder, EnemyRow);
                    }
                    else
                    {
                        Trace.WriteLineIf(
                            _UseTracing,
                            String.Format("AllMeleeEnemyHtmlSummaryBuilder writing non-default table."));
                        WriteStandardHeadersRow(Builder);
                        WriteEnemyEntryRows(Builder, EnemyRow);
                        WriteEnemyStandardTotalsRow(Builder, EnemyRow);
                    }
                    Builder.AppendLine("\t\t</tbody>");
                    Builder.AppendLine("\t</table>");
                }
            }
            return Builder.ToString();
        }

        /// <summary>
        /// Maps each statistic Guid to whether it is shown; the dictionary's enumeration order sets
        /// the column order.
        /// </summary>
        private Dictionary<Guid, Boolean> _Options;
        private ParseInstance _Parse;
        /// <summary>
        /// Starts true and is cleared by the constructors when any option is on.
        /// </summary>
        private Boolean _UseDefault = true;
        private Boolean _UseTracing;

        /// <summary>
        /// Statistic names used when no option is checked, each looked up through
        /// StatManager.GetDisplayStatisticInfo. The six names give six default columns before TTL
        /// DMG.
        /// </summary>
        private static String[] _DefaultCheckNames
            = new String[] { "checkBoxMeleeTtl", "checkBoxSkillTtl", "checkBoxAbilityTtl", "checkBoxMeleeAcc", "checkBoxCritPct", "checkBoxSkillLowAvgHigh" };
    }
}
