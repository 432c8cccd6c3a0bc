/*
 * Checks the program as TestApp brings it up. It checks the window title, that the statistic
 * definitions are loaded, and that a full parse has parse rules and shows its views in the tree.
 * It also checks that the settings dialog of a parse without an output directory has no save path,
 * and that a disposed battle view can be garbage collected.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using BraroVik;
using BraroVik.Interface;
using BraroVik.Settings;
using Xunit;

namespace DirectParse.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartShowsTheViewsWithStatisticsAndRulesLoaded()
        {
            Assert.Equal("DirectParse 2.2.92", TestApp.Form.Text);
            // More than 30 display statistics are loaded at startup.
            Assert.True(ParserApp.StatManager.StatDisplayCount > 30);
            Assert.NotNull(ParserApp.StatManager.GetDisplayStatisticInfo("checkBoxMeleeTtl"));

            ParseInstance Parse = TestApp.StartParse(ParseType.All);
            // The parse has parse rules for chat code 20.
            Assert.NotNull(Parse.LogEntryParsers.GetEntries(20));
            TreeView Tree = TestApp.Form.Controls.Find("treeView1", true).OfType<TreeView>().Single();
            TreeNode Root = Tree.Nodes["ParseRoot"];
            Assert.NotNull(Root.Nodes["NodeBattleParse"]);
            Assert.NotNull(Root.Nodes["NodeLootParse"]);
            // The raw chat node sits at the top of the tree, not under ParseRoot.
            Assert.NotNull(Tree.Nodes["NodeRawChat"]);
            Assert.NotNull(Root.Nodes["NodeSalvage"]);
        }

        [Fact]
        public void SettingsOfAParseThatSavesNothingAreEditedWithSavingOff()
        {
            ParseInstance Parse = TestApp.StartParse(ParseType.Battle);
            using (ParseFeaturesDialog Dialog = new ParseFeaturesDialog(Parse.Settings))
            {
                // A parse started without an output directory shows no save path in its settings
                // dialog.
                Assert.Null(Dialog.Settings.SaveFilePath);
            }
        }

        /// <summary>
        /// NoInlining keeps the form local in this method's own frame, so no reference to it can
        /// stay in the test's frame and keep it reachable.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static WeakReference DisposedBattleView()
        {
            BattleParseForm Battle = new BattleParseForm(TestApp.Form);
            Battle.Dispose();
            return new WeakReference(Battle);
        }

        [Fact]
        public void DisposedBattleViewIsReleased()
        {
            WeakReference Battle = DisposedBattleView();
            // A collection, a wait for finalizers and a second collection also free anything that
            // only became unreachable once finalizers ran.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
            Assert.False(Battle.IsAlive);
        }
    }
}
