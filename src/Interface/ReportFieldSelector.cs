/*
 * A Windows Forms dialog that lets the user choose which statistics appear in a report, using
 * check boxes laid out in six group boxes across an Offensive tab and a Defensive tab. The
 * constructor must run InitializeComponent first, then lists the six groups in CheckGroups and
 * tags each check box with the stat info looked up by the box's Name. Options reads those tags to
 * build a map from stat Guid to checked state, and its setter goes the other way by finding boxes
 * by name. Select All and Unselect All links tick or clear every box in one group, and SetDefault
 * exposes the separate default check box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BraroVik;
using BraroVik.Statistics;

namespace BraroVik.Interface
{
    internal class ReportFieldSelector : Form
    {
        private System.ComponentModel.IContainer components = null;
        private CheckBox checkBoxMeleeTtl;
        private CheckBox checkBoxRangedTtl;
        private CheckBox checkBoxSkillTtl;
        private CheckBox checkBoxAbilityTtl;
        private CheckBox checkBoxAddtlEffDmg;
        private CheckBox checkBoxMeleeNoncritLowAvgHigh;
        private CheckBox checkBoxMeleeAcc;
        private CheckBox checkBoxMeleeHitsMisses;
        private CheckBox checkBoxRangedCritNoncritTotal;
        private CheckBox checkBoxRangedAcc;
        private CheckBox checkBoxTtlPct;
        private CheckBox checkBoxCritPct;
        private CheckBox checkBoxAbilityLowAvgHigh;
        private CheckBox checkBoxSkillHitPct;
        private CheckBox checkBoxSkillHitsMisses;
        private CheckBox checkBoxCritLowAvgHigh;
        private Button buttonOK;
        private Button buttonCancel;
        private GroupBox groupBoxMelee;
        private CheckBox checkBoxMeleeCritNoncritTtl;
        private CheckBox checkBoxMeleeCritNoncrit;
        private GroupBox groupBoxRanged;
        private CheckBox checkBoxRangedCritNoncrit;
        private CheckBox checkBoxRangedHitMiss;
        private CheckBox checkBoxRangedCritPct;
        private CheckBox checkBoxRangedNoncritLowAvgHigh;
        private CheckBox checkBoxRangedCritLowAvgHigh;
        private GroupBox groupBoxSkill;
        private LinkLabel linkLabelMeleeUnselect;
        private LinkLabel linkLabelMeleeSelect;
        private LinkLabel linkLabelRangedUnselect;
        private LinkLabel linkLabelRangedSelect;
        private LinkLabel linkLabelSkillUnselect;
        private LinkLabel linkLabelSkillSelect;
        private GroupBox groupBoxOther;
        private LinkLabel linkLabelOtherUnselect;
        private LinkLabel linkLabelOtherSelect;
        private CheckBox checkBoxCounterPct;
        private CheckBox checkBoxSpellTtl;
        private CheckBox checkBoxSetDefault;
        private CheckBox checkBoxAdjustedCounterPct;
        private TabControl tabControl1;
        private TabPage tabPageOffensive;
        private TabPage tabPageDefensive;
        private CheckBox checkBoxEvadePct;
        private GroupBox groupBoxMagicDefensive;
        private LinkLabel linkLabelMagicDefUnselect;
        private CheckBox checkBoxMagicDmgCured;
        private CheckBox checkBoxMagicDmgTaken;
        private LinkLabel linkLabelMagicDefSelect;
        private GroupBox groupBoxMeleeDefensive;
        private LinkLabel linkLabelMeleeDefUnselect;
        private CheckBox checkBoxAbsorbPct;
        private LinkLabel linkLabelMeleeDefSelect;
        private CheckBox checkBoxParryPct;
        private CheckBox checkBoxIntimidates;
        private CheckBox checkBoxMeleeTakenNoncritLowAvgHigh;
        private CheckBox checkBoxMeleeDmgTaken;
        private CheckBox checkBoxAnticipatePct;
        private CheckBox checkBoxSkillLowAvgHigh;
        private CheckBox checkBoxAbilityHitPct;
        private CheckBox checkBoxAbilityHitsMisses;
        private CheckBox checkBoxSeiganCounterPct;
        private CheckBox CheckBoxMeleeTakenCritLowAvgHigh;
        /// <summary>
        /// Holds the six groups whose check boxes are the selectable fields; the constructor,
        /// Options and the OK handler all walk this same list. checkBoxSetDefault sits directly on
        /// the form, not in any group, so it is never tagged, never reported in Options and never
        /// counted.
        /// </summary>
        private GroupBox[] CheckGroups;

        public ReportFieldSelector()
        {
            InitializeComponent();

            // This gives us an easy way of iterating over all the check boxes
            CheckGroups = new GroupBox[] {
                groupBoxOther,
                groupBoxSkill,
                groupBoxRanged,
                groupBoxMelee,
                groupBoxMeleeDefensive,
                groupBoxMagicDefensive
            };

            // We want to associate each check box with its stat definition. Doing it in the class
            // ensures that it's up-to-date with the options in the UI. The drawback, of course, is that
            // there's a dependency that matches the display info name to the check box name.
            foreach (GroupBox groupBox in CheckGroups)
            {
                foreach (Control control in groupBox.Controls)
                {
                    // Each group also holds its two link labels; they fail this cast and get no
                    // Tag.
                    CheckBox cb = control as CheckBox;
                    if (cb != null)
                    {
                        cb.Tag = ParserApp.StatManager.GetDisplayStatisticInfo(cb.Name);
                    }
                }
            }

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style layout code. Each check box's Name string is what the constructor passes
        /// to the stat lookup, so renaming a box here changes which stat it is tied to.
        /// SuspendLayout and ResumeLayout bracket the setup so layout runs once at the end rather
        /// than after every property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.checkBoxMeleeTtl = new CheckBox();
            this.checkBoxRangedTtl = new CheckBox();
            this.checkBoxSkillTtl = new CheckBox();
            this.checkBoxAbilityTtl = new CheckBox();
            this.checkBoxAddtlEffDmg = new CheckBox();
            this.checkBoxMeleeNoncritLowAvgHigh = new CheckBox();
            this.checkBoxMeleeAcc = new CheckBox();
            this.checkBoxMeleeHitsMisses = new CheckBox();
            this.checkBoxRangedCritNoncritTotal = new CheckBox();
            this.checkBoxRangedAcc = new CheckBox();
            this.checkBoxTtlPct = new CheckBox();
            this.checkBoxCritPct = new CheckBox();
            this.checkBoxAbilityLowAvgHigh = new CheckBox();
            this.checkBoxSkillHitPct = new CheckBox();
            this.checkBoxSkillHitsMisses = new CheckBox();
            this.checkBoxCritLowAvgHigh = new CheckBox();
            this.buttonOK = new Button();
            this.buttonCancel = new Button();
            this.groupBoxMelee = new GroupBox();
            this.checkBoxAdjustedCounterPct = new CheckBox();
            this.checkBoxCounterPct = new CheckBox();
            this.linkLabelMeleeUnselect = new LinkLabel();
            this.linkLabelMeleeSelect = new LinkLabel();
            this.checkBoxMeleeCritNoncritTtl = new CheckBox();
            this.checkBoxMeleeCritNoncrit = new CheckBox();
            this.groupBoxRanged = new GroupBox();
            this.linkLabelRangedUnselect = new LinkLabel();
            this.linkLabelRangedSelect = new LinkLabel();
            this.checkBoxRangedCritPct = new CheckBox();
            this.checkBoxRangedNoncritLowAvgHigh = new CheckBox();
            this.checkBoxRangedCritLowAvgHigh = new CheckBox();
            this.checkBoxRangedCritNoncrit = new CheckBox();
            this.checkBoxRangedHitMiss = new CheckBox();
            this.groupBoxSkill = new GroupBox();
            this.checkBoxAbilityHitPct = new CheckBox();
            this.checkBoxAbilityHitsMisses = new CheckBox();
            this.checkBoxSkillLowAvgHigh = new CheckBox();
            this.linkLabelSkillUnselect = new LinkLabel();
            this.linkLabelSkillSelect = new LinkLabel();
            this.groupBoxOther = new GroupBox();
            this.checkBoxSpellTtl = new CheckBox();
            this.linkLabelOtherUnselect = new LinkLabel();
            this.linkLabelOtherSelect = new LinkLabel();
            this.checkBoxSetDefault = new CheckBox();
            this.tabControl1 = new TabControl();
            this.tabPageOffensive = new TabPage();
            this.tabPageDefensive = new TabPage();
            this.groupBoxMagicDefensive = new GroupBox();
            this.linkLabelMagicDefUnselect = new LinkLabel();
            this.checkBoxMagicDmgCured = new CheckBox();
            this.checkBoxMagicDmgTaken = new CheckBox();
            this.linkLabelMagicDefSelect = new LinkLabel();
            this.groupBoxMeleeDefensive = new GroupBox();
            this.checkBoxIntimidates = new CheckBox();
            this.checkBoxMeleeTakenNoncritLowAvgHigh = new CheckBox();
            this.checkBoxMeleeDmgTaken = new CheckBox();
            this.checkBoxAnticipatePct = new CheckBox();
            this.linkLabelMeleeDefUnselect = new LinkLabel();
            this.checkBoxAbsorbPct = new CheckBox();
            this.linkLabelMeleeDefSelect = new LinkLabel();
            this.checkBoxParryPct = new CheckBox();
            this.checkBoxEvadePct = new CheckBox();
            this.checkBoxSeiganCounterPct = new CheckBox();
            this.CheckBoxMeleeTakenCritLowAvgHigh = new CheckBox();
            this.groupBoxMelee.SuspendLayout();
            this.groupBoxRanged.SuspendLayout();
            this.groupBoxSkill.SuspendLayout();
            this.groupBoxOther.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageOffensive.SuspendLayout();
            this.tabPageDefensive.SuspendLayout();
            this.groupBoxMagicDefensive.SuspendLayout();
            this.groupBoxMeleeDefensive.SuspendLayout();
            this.SuspendLayout();
            // 
            // checkBoxMeleeTtl
            // 
            this.checkBoxMeleeTtl.AutoSize = true;
            this.checkBoxMeleeTtl.Location = new Point(8, 16);
            this.checkBoxMeleeTtl.Name = "checkBoxMeleeTtl";
            this.checkBoxMeleeTtl.Size = new Size(107, 17);
            this.checkBoxMeleeTtl.TabIndex = 0;
            this.checkBoxMeleeTtl.Text = "Total Melee Dmg";
            this.checkBoxMeleeTtl.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedTtl
            // 
            this.checkBoxRangedTtl.AutoSize = true;
            this.checkBoxRangedTtl.Location = new Point(8, 16);
            this.checkBoxRangedTtl.Name = "checkBoxRangedTtl";
            this.checkBoxRangedTtl.Size = new Size(116, 17);
            this.checkBoxRangedTtl.TabIndex = 1;
            this.checkBoxRangedTtl.Text = "Total Ranged Dmg";
            this.checkBoxRangedTtl.UseVisualStyleBackColor = true;
            // 
            // checkBoxSkillTtl
            // 
            this.checkBoxSkillTtl.AutoSize = true;
            this.checkBoxSkillTtl.Location = new Point(8, 16);
            this.checkBoxSkillTtl.Name = "checkBoxSkillTtl";
            this.checkBoxSkillTtl.Size = new Size(97, 17);
            this.checkBoxSkillTtl.TabIndex = 3;
            this.checkBoxSkillTtl.Text = "Total Skill Dmg";
            this.checkBoxSkillTtl.UseVisualStyleBackColor = true;
            // 
            // checkBoxAbilityTtl
            // 
            this.checkBoxAbilityTtl.AutoSize = true;
            this.checkBoxAbilityTtl.Location = new Point(8, 55);
            this.checkBoxAbilityTtl.Name = "checkBoxAbilityTtl";
            this.checkBoxAbilityTtl.Size = new Size(105, 17);
            this.checkBoxAbilityTtl.TabIndex = 4;
            this.checkBoxAbilityTtl.Text = "Total Ability Dmg";
            this.checkBoxAbilityTtl.UseVisualStyleBackColor = true;
            // 
            // checkBoxAddtlEffDmg
            // 
            this.checkBoxAddtlEffDmg.AutoSize = true;
            this.checkBoxAddtlEffDmg.Location = new Point(16, 32);
            this.checkBoxAddtlEffDmg.Name = "checkBoxAddtlEffDmg";
            this.checkBoxAddtlEffDmg.Size = new Size(105, 17);
            this.checkBoxAddtlEffDmg.TabIndex = 5;
            this.checkBoxAddtlEffDmg.Text = "Add'l Effect Dmg";
            this.checkBoxAddtlEffDmg.UseVisualStyleBackColor = true;
            // 
            // checkBoxMeleeNoncritLowAvgHigh
            // 
            this.checkBoxMeleeNoncritLowAvgHigh.AutoSize = true;
            this.checkBoxMeleeNoncritLowAvgHigh.Location = new Point(136, 80);
            this.checkBoxMeleeNoncritLowAvgHigh.Name = "checkBoxMeleeNoncritLowAvgHigh";
            this.checkBoxMeleeNoncritLowAvgHigh.Size = new Size(134, 17);
            this.checkBoxMeleeNoncritLowAvgHigh.TabIndex = 9;
            this.checkBoxMeleeNoncritLowAvgHigh.Text = "Noncrit Low/Avg/High";
            this.checkBoxMeleeNoncritLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // checkBoxMeleeAcc
            // 
            this.checkBoxMeleeAcc.AutoSize = true;
            this.checkBoxMeleeAcc.Location = new Point(8, 96);
            this.checkBoxMeleeAcc.Name = "checkBoxMeleeAcc";
            this.checkBoxMeleeAcc.Size = new Size(77, 17);
            this.checkBoxMeleeAcc.TabIndex = 8;
            this.checkBoxMeleeAcc.Text = "Total Hit %";
            this.checkBoxMeleeAcc.UseVisualStyleBackColor = true;
            // 
            // checkBoxMeleeHitsMisses
            // 
            this.checkBoxMeleeHitsMisses.AutoSize = true;
            this.checkBoxMeleeHitsMisses.Location = new Point(8, 64);
            this.checkBoxMeleeHitsMisses.Name = "checkBoxMeleeHitsMisses";
            this.checkBoxMeleeHitsMisses.Size = new Size(118, 17);
            this.checkBoxMeleeHitsMisses.TabIndex = 6;
            this.checkBoxMeleeHitsMisses.Text = "Total # Hits/Misses";
            this.checkBoxMeleeHitsMisses.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedCritNoncritTotal
            // 
            this.checkBoxRangedCritNoncritTotal.AutoSize = true;
            this.checkBoxRangedCritNoncritTotal.Location = new Point(152, 16);
            this.checkBoxRangedCritNoncritTotal.Name = "checkBoxRangedCritNoncritTotal";
            this.checkBoxRangedCritNoncritTotal.Size = new Size(146, 17);
            this.checkBoxRangedCritNoncritTotal.TabIndex = 15;
            this.checkBoxRangedCritNoncritTotal.Text = "Total R. Crit/Noncrit Dmg";
            this.checkBoxRangedCritNoncritTotal.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedAcc
            // 
            this.checkBoxRangedAcc.AutoSize = true;
            this.checkBoxRangedAcc.Location = new Point(8, 96);
            this.checkBoxRangedAcc.Name = "checkBoxRangedAcc";
            this.checkBoxRangedAcc.Size = new Size(88, 17);
            this.checkBoxRangedAcc.TabIndex = 13;
            this.checkBoxRangedAcc.Text = "Total R. Hit%";
            this.checkBoxRangedAcc.UseVisualStyleBackColor = true;
            // 
            // checkBoxTtlPct
            // 
            this.checkBoxTtlPct.AutoSize = true;
            this.checkBoxTtlPct.Location = new Point(16, 16);
            this.checkBoxTtlPct.Name = "checkBoxTtlPct";
            this.checkBoxTtlPct.Size = new Size(94, 17);
            this.checkBoxTtlPct.TabIndex = 25;
            this.checkBoxTtlPct.Text = "% of TTL Dmg";
            this.checkBoxTtlPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxCritPct
            // 
            this.checkBoxCritPct.AutoSize = true;
            this.checkBoxCritPct.Location = new Point(8, 112);
            this.checkBoxCritPct.Name = "checkBoxCritPct";
            this.checkBoxCritPct.Size = new Size(68, 17);
            this.checkBoxCritPct.TabIndex = 24;
            this.checkBoxCritPct.Text = "Crit. Hit%";
            this.checkBoxCritPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxAbilityLowAvgHigh
            // 
            this.checkBoxAbilityLowAvgHigh.AutoSize = true;
            this.checkBoxAbilityLowAvgHigh.Location = new Point(8, 71);
            this.checkBoxAbilityLowAvgHigh.Name = "checkBoxAbilityLowAvgHigh";
            this.checkBoxAbilityLowAvgHigh.Size = new Size(127, 17);
            this.checkBoxAbilityLowAvgHigh.TabIndex = 21;
            this.checkBoxAbilityLowAvgHigh.Text = "Ability Low/Avg/High";
            this.checkBoxAbilityLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // checkBoxSkillHitPct
            // 
            this.checkBoxSkillHitPct.AutoSize = true;
            this.checkBoxSkillHitPct.Location = new Point(152, 32);
            this.checkBoxSkillHitPct.Name = "checkBoxSkillHitPct";
            this.checkBoxSkillHitPct.Size = new Size(101, 17);
            this.checkBoxSkillHitPct.TabIndex = 20;
            this.checkBoxSkillHitPct.Text = "Skill Accuracy%";
            this.checkBoxSkillHitPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxSkillHitsMisses
            // 
            this.checkBoxSkillHitsMisses.AutoSize = true;
            this.checkBoxSkillHitsMisses.Location = new Point(152, 16);
            this.checkBoxSkillHitsMisses.Name = "checkBoxSkillHitsMisses";
            this.checkBoxSkillHitsMisses.Size = new Size(103, 17);
            this.checkBoxSkillHitsMisses.TabIndex = 18;
            this.checkBoxSkillHitsMisses.Text = "Skill Hits/Misses";
            this.checkBoxSkillHitsMisses.UseVisualStyleBackColor = true;
            // 
            // checkBoxCritLowAvgHigh
            // 
            this.checkBoxCritLowAvgHigh.AutoSize = true;
            this.checkBoxCritLowAvgHigh.Location = new Point(136, 64);
            this.checkBoxCritLowAvgHigh.Name = "checkBoxCritLowAvgHigh";
            this.checkBoxCritLowAvgHigh.Size = new Size(118, 17);
            this.checkBoxCritLowAvgHigh.TabIndex = 26;
            this.checkBoxCritLowAvgHigh.Text = "Crit. Low/Avg/High";
            this.checkBoxCritLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = DialogResult.OK;
            this.buttonOK.Location = new Point(493, 396);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(72, 32);
            this.buttonOK.TabIndex = 29;
            this.buttonOK.Text = "&OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = DialogResult.Cancel;
            this.buttonCancel.Location = new Point(571, 396);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(72, 32);
            this.buttonCancel.TabIndex = 30;
            this.buttonCancel.Text = "&Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // groupBoxMelee
            // 
            this.groupBoxMelee.Controls.Add(this.checkBoxAdjustedCounterPct);
            this.groupBoxMelee.Controls.Add(this.checkBoxCounterPct);
            this.groupBoxMelee.Controls.Add(this.linkLabelMeleeUnselect);
            this.groupBoxMelee.Controls.Add(this.linkLabelMeleeSelect);
            this.groupBoxMelee.Controls.Add(this.checkBoxMeleeCritNoncritTtl);
            this.groupBoxMelee.Controls.Add(this.checkBoxMeleeCritNoncrit);
            this.groupBoxMelee.Controls.Add(this.checkBoxMeleeTtl);
            this.groupBoxMelee.Controls.Add(this.checkBoxMeleeNoncritLowAvgHigh);
            this.groupBoxMelee.Controls.Add(this.checkBoxMeleeHitsMisses);
            this.groupBoxMelee.Controls.Add(this.checkBoxCritLowAvgHigh);
            this.groupBoxMelee.Controls.Add(this.checkBoxMeleeAcc);
            this.groupBoxMelee.Controls.Add(this.checkBoxCritPct);
            this.groupBoxMelee.Location = new Point(6, 6);
            this.groupBoxMelee.Name = "groupBoxMelee";
            this.groupBoxMelee.Size = new Size(272, 160);
            this.groupBoxMelee.TabIndex = 31;
            this.groupBoxMelee.TabStop = false;
            this.groupBoxMelee.Text = "Melee Damage Fields";
            // 
            // checkBoxAdjustedCounterPct
            // 
            this.checkBoxAdjustedCounterPct.AutoSize = true;
            this.checkBoxAdjustedCounterPct.Location = new Point(136, 112);
            this.checkBoxAdjustedCounterPct.Name = "checkBoxAdjustedCounterPct";
            this.checkBoxAdjustedCounterPct.Size = new Size(95, 17);
            this.checkBoxAdjustedCounterPct.TabIndex = 40;
            this.checkBoxAdjustedCounterPct.Text = "Adj. Counter %";
            this.checkBoxAdjustedCounterPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxCounterPct
            // 
            this.checkBoxCounterPct.AutoSize = true;
            this.checkBoxCounterPct.Location = new Point(136, 96);
            this.checkBoxCounterPct.Name = "checkBoxCounterPct";
            this.checkBoxCounterPct.Size = new Size(74, 17);
            this.checkBoxCounterPct.TabIndex = 39;
            this.checkBoxCounterPct.Text = "Counter %";
            this.checkBoxCounterPct.UseVisualStyleBackColor = true;
            // 
            // linkLabelMeleeUnselect
            // 
            this.linkLabelMeleeUnselect.AutoSize = true;
            this.linkLabelMeleeUnselect.Location = new Point(144, 136);
            this.linkLabelMeleeUnselect.Name = "linkLabelMeleeUnselect";
            this.linkLabelMeleeUnselect.Size = new Size(63, 13);
            this.linkLabelMeleeUnselect.TabIndex = 38;
            this.linkLabelMeleeUnselect.TabStop = true;
            this.linkLabelMeleeUnselect.Text = "Unselect All";
            this.linkLabelMeleeUnselect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMeleeUnselect_LinkClicked);
            // 
            // linkLabelMeleeSelect
            // 
            this.linkLabelMeleeSelect.AutoSize = true;
            this.linkLabelMeleeSelect.Location = new Point(48, 136);
            this.linkLabelMeleeSelect.Name = "linkLabelMeleeSelect";
            this.linkLabelMeleeSelect.Size = new Size(51, 13);
            this.linkLabelMeleeSelect.TabIndex = 37;
            this.linkLabelMeleeSelect.TabStop = true;
            this.linkLabelMeleeSelect.Text = "Select All";
            this.linkLabelMeleeSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMeleeSelect_LinkClicked);
            // 
            // checkBoxMeleeCritNoncritTtl
            // 
            this.checkBoxMeleeCritNoncritTtl.AutoSize = true;
            this.checkBoxMeleeCritNoncritTtl.Location = new Point(136, 16);
            this.checkBoxMeleeCritNoncritTtl.Name = "checkBoxMeleeCritNoncritTtl";
            this.checkBoxMeleeCritNoncritTtl.Size = new Size(132, 17);
            this.checkBoxMeleeCritNoncritTtl.TabIndex = 29;
            this.checkBoxMeleeCritNoncritTtl.Text = "Total Crit/Noncrit Dmg";
            this.checkBoxMeleeCritNoncritTtl.UseVisualStyleBackColor = true;
            // 
            // checkBoxMeleeCritNoncrit
            // 
            this.checkBoxMeleeCritNoncrit.AutoSize = true;
            this.checkBoxMeleeCritNoncrit.Location = new Point(8, 80);
            this.checkBoxMeleeCritNoncrit.Name = "checkBoxMeleeCritNoncrit";
            this.checkBoxMeleeCritNoncrit.Size = new Size(117, 17);
            this.checkBoxMeleeCritNoncrit.TabIndex = 27;
            this.checkBoxMeleeCritNoncrit.Text = "Total # Crit/Noncrit";
            this.checkBoxMeleeCritNoncrit.UseVisualStyleBackColor = true;
            // 
            // groupBoxRanged
            // 
            this.groupBoxRanged.Controls.Add(this.linkLabelRangedUnselect);
            this.groupBoxRanged.Controls.Add(this.linkLabelRangedSelect);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedCritPct);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedNoncritLowAvgHigh);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedCritLowAvgHigh);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedCritNoncrit);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedHitMiss);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedAcc);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedTtl);
            this.groupBoxRanged.Controls.Add(this.checkBoxRangedCritNoncritTotal);
            this.groupBoxRanged.Location = new Point(294, 6);
            this.groupBoxRanged.Name = "groupBoxRanged";
            this.groupBoxRanged.Size = new Size(312, 160);
            this.groupBoxRanged.TabIndex = 32;
            this.groupBoxRanged.TabStop = false;
            this.groupBoxRanged.Text = "Ranged Damage Fields";
            // 
            // linkLabelRangedUnselect
            // 
            this.linkLabelRangedUnselect.AutoSize = true;
            this.linkLabelRangedUnselect.Location = new Point(152, 136);
            this.linkLabelRangedUnselect.Name = "linkLabelRangedUnselect";
            this.linkLabelRangedUnselect.Size = new Size(63, 13);
            this.linkLabelRangedUnselect.TabIndex = 40;
            this.linkLabelRangedUnselect.TabStop = true;
            this.linkLabelRangedUnselect.Text = "Unselect All";
            this.linkLabelRangedUnselect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelRangedUnselect_LinkClicked);
            // 
            // linkLabelRangedSelect
            // 
            this.linkLabelRangedSelect.AutoSize = true;
            this.linkLabelRangedSelect.Location = new Point(56, 136);
            this.linkLabelRangedSelect.Name = "linkLabelRangedSelect";
            this.linkLabelRangedSelect.Size = new Size(51, 13);
            this.linkLabelRangedSelect.TabIndex = 39;
            this.linkLabelRangedSelect.TabStop = true;
            this.linkLabelRangedSelect.Text = "Select All";
            this.linkLabelRangedSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelRangedSelect_LinkClicked);
            // 
            // checkBoxRangedCritPct
            // 
            this.checkBoxRangedCritPct.AutoSize = true;
            this.checkBoxRangedCritPct.Location = new Point(8, 112);
            this.checkBoxRangedCritPct.Name = "checkBoxRangedCritPct";
            this.checkBoxRangedCritPct.Size = new Size(79, 17);
            this.checkBoxRangedCritPct.TabIndex = 22;
            this.checkBoxRangedCritPct.Text = "R. Crit Hit%";
            this.checkBoxRangedCritPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedNoncritLowAvgHigh
            // 
            this.checkBoxRangedNoncritLowAvgHigh.AutoSize = true;
            this.checkBoxRangedNoncritLowAvgHigh.Location = new Point(152, 80);
            this.checkBoxRangedNoncritLowAvgHigh.Name = "checkBoxRangedNoncritLowAvgHigh";
            this.checkBoxRangedNoncritLowAvgHigh.Size = new Size(148, 17);
            this.checkBoxRangedNoncritLowAvgHigh.TabIndex = 21;
            this.checkBoxRangedNoncritLowAvgHigh.Text = "R. Noncrit Low/Avg/High";
            this.checkBoxRangedNoncritLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedCritLowAvgHigh
            // 
            this.checkBoxRangedCritLowAvgHigh.AutoSize = true;
            this.checkBoxRangedCritLowAvgHigh.Location = new Point(152, 64);
            this.checkBoxRangedCritLowAvgHigh.Name = "checkBoxRangedCritLowAvgHigh";
            this.checkBoxRangedCritLowAvgHigh.Size = new Size(132, 17);
            this.checkBoxRangedCritLowAvgHigh.TabIndex = 19;
            this.checkBoxRangedCritLowAvgHigh.Text = "R. Crit. Low/Avg/High";
            this.checkBoxRangedCritLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedCritNoncrit
            // 
            this.checkBoxRangedCritNoncrit.AutoSize = true;
            this.checkBoxRangedCritNoncrit.Location = new Point(8, 80);
            this.checkBoxRangedCritNoncrit.Name = "checkBoxRangedCritNoncrit";
            this.checkBoxRangedCritNoncrit.Size = new Size(131, 17);
            this.checkBoxRangedCritNoncrit.TabIndex = 17;
            this.checkBoxRangedCritNoncrit.Text = "Total # R. Crit/Noncrit";
            this.checkBoxRangedCritNoncrit.UseVisualStyleBackColor = true;
            // 
            // checkBoxRangedHitMiss
            // 
            this.checkBoxRangedHitMiss.AutoSize = true;
            this.checkBoxRangedHitMiss.Location = new Point(8, 64);
            this.checkBoxRangedHitMiss.Name = "checkBoxRangedHitMiss";
            this.checkBoxRangedHitMiss.Size = new Size(132, 17);
            this.checkBoxRangedHitMiss.TabIndex = 16;
            this.checkBoxRangedHitMiss.Text = "Total # R. Hits/Misses";
            this.checkBoxRangedHitMiss.UseVisualStyleBackColor = true;
            // 
            // groupBoxSkill
            // 
            this.groupBoxSkill.Controls.Add(this.checkBoxAbilityHitPct);
            this.groupBoxSkill.Controls.Add(this.checkBoxAbilityHitsMisses);
            this.groupBoxSkill.Controls.Add(this.checkBoxSkillLowAvgHigh);
            this.groupBoxSkill.Controls.Add(this.linkLabelSkillUnselect);
            this.groupBoxSkill.Controls.Add(this.linkLabelSkillSelect);
            this.groupBoxSkill.Controls.Add(this.checkBoxSkillTtl);
            this.groupBoxSkill.Controls.Add(this.checkBoxAbilityTtl);
            this.groupBoxSkill.Controls.Add(this.checkBoxSkillHitsMisses);
            this.groupBoxSkill.Controls.Add(this.checkBoxSkillHitPct);
            this.groupBoxSkill.Controls.Add(this.checkBoxAbilityLowAvgHigh);
            this.groupBoxSkill.Location = new Point(2, 186);
            this.groupBoxSkill.Name = "groupBoxSkill";
            this.groupBoxSkill.Size = new Size(276, 123);
            this.groupBoxSkill.TabIndex = 34;
            this.groupBoxSkill.TabStop = false;
            this.groupBoxSkill.Text = "Skill / Ability Fields";
            // 
            // checkBoxAbilityHitPct
            // 
            this.checkBoxAbilityHitPct.AutoSize = true;
            this.checkBoxAbilityHitPct.Location = new Point(152, 71);
            this.checkBoxAbilityHitPct.Name = "checkBoxAbilityHitPct";
            this.checkBoxAbilityHitPct.Size = new Size(109, 17);
            this.checkBoxAbilityHitPct.TabIndex = 45;
            this.checkBoxAbilityHitPct.Text = "Ability Accuracy%";
            this.checkBoxAbilityHitPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxAbilityHitsMisses
            // 
            this.checkBoxAbilityHitsMisses.AutoSize = true;
            this.checkBoxAbilityHitsMisses.Location = new Point(152, 55);
            this.checkBoxAbilityHitsMisses.Name = "checkBoxAbilityHitsMisses";
            this.checkBoxAbilityHitsMisses.Size = new Size(111, 17);
            this.checkBoxAbilityHitsMisses.TabIndex = 44;
            this.checkBoxAbilityHitsMisses.Text = "Ability Hits/Misses";
            this.checkBoxAbilityHitsMisses.UseVisualStyleBackColor = true;
            // 
            // checkBoxSkillLowAvgHigh
            // 
            this.checkBoxSkillLowAvgHigh.AutoSize = true;
            this.checkBoxSkillLowAvgHigh.Location = new Point(8, 32);
            this.checkBoxSkillLowAvgHigh.Name = "checkBoxSkillLowAvgHigh";
            this.checkBoxSkillLowAvgHigh.Size = new Size(119, 17);
            this.checkBoxSkillLowAvgHigh.TabIndex = 43;
            this.checkBoxSkillLowAvgHigh.Text = "Skill Low/Avg/High";
            this.checkBoxSkillLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // linkLabelSkillUnselect
            // 
            this.linkLabelSkillUnselect.AutoSize = true;
            this.linkLabelSkillUnselect.Location = new Point(148, 97);
            this.linkLabelSkillUnselect.Name = "linkLabelSkillUnselect";
            this.linkLabelSkillUnselect.Size = new Size(63, 13);
            this.linkLabelSkillUnselect.TabIndex = 42;
            this.linkLabelSkillUnselect.TabStop = true;
            this.linkLabelSkillUnselect.Text = "Unselect All";
            this.linkLabelSkillUnselect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelSkillUnselect_LinkClicked);
            // 
            // linkLabelSkillSelect
            // 
            this.linkLabelSkillSelect.AutoSize = true;
            this.linkLabelSkillSelect.Location = new Point(52, 97);
            this.linkLabelSkillSelect.Name = "linkLabelSkillSelect";
            this.linkLabelSkillSelect.Size = new Size(51, 13);
            this.linkLabelSkillSelect.TabIndex = 41;
            this.linkLabelSkillSelect.TabStop = true;
            this.linkLabelSkillSelect.Text = "Select All";
            this.linkLabelSkillSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelSkillSelect_LinkClicked);
            // 
            // groupBoxOther
            // 
            this.groupBoxOther.Controls.Add(this.checkBoxSpellTtl);
            this.groupBoxOther.Controls.Add(this.linkLabelOtherUnselect);
            this.groupBoxOther.Controls.Add(this.checkBoxTtlPct);
            this.groupBoxOther.Controls.Add(this.linkLabelOtherSelect);
            this.groupBoxOther.Controls.Add(this.checkBoxAddtlEffDmg);
            this.groupBoxOther.Location = new Point(294, 186);
            this.groupBoxOther.Name = "groupBoxOther";
            this.groupBoxOther.Size = new Size(312, 123);
            this.groupBoxOther.TabIndex = 35;
            this.groupBoxOther.TabStop = false;
            this.groupBoxOther.Text = "Other / Misc Fields";
            // 
            // checkBoxSpellTtl
            // 
            this.checkBoxSpellTtl.AutoSize = true;
            this.checkBoxSpellTtl.Location = new Point(155, 16);
            this.checkBoxSpellTtl.Name = "checkBoxSpellTtl";
            this.checkBoxSpellTtl.Size = new Size(92, 17);
            this.checkBoxSpellTtl.TabIndex = 45;
            this.checkBoxSpellTtl.Text = "Spell Damage";
            this.checkBoxSpellTtl.UseVisualStyleBackColor = true;
            // 
            // linkLabelOtherUnselect
            // 
            this.linkLabelOtherUnselect.AutoSize = true;
            this.linkLabelOtherUnselect.Location = new Point(152, 97);
            this.linkLabelOtherUnselect.Name = "linkLabelOtherUnselect";
            this.linkLabelOtherUnselect.Size = new Size(63, 13);
            this.linkLabelOtherUnselect.TabIndex = 44;
            this.linkLabelOtherUnselect.TabStop = true;
            this.linkLabelOtherUnselect.Text = "Unselect All";
            this.linkLabelOtherUnselect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOtherUnselect_LinkClicked);
            // 
            // linkLabelOtherSelect
            // 
            this.linkLabelOtherSelect.AutoSize = true;
            this.linkLabelOtherSelect.Location = new Point(59, 97);
            this.linkLabelOtherSelect.Name = "linkLabelOtherSelect";
            this.linkLabelOtherSelect.Size = new Size(51, 13);
            this.linkLabelOtherSelect.TabIndex = 43;
            this.linkLabelOtherSelect.TabStop = true;
            this.linkLabelOtherSelect.Text = "Select All";
            this.linkLabelOtherSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelOtherSelect_LinkClicked);
            // 
            // checkBoxSetDefault
            // 
            this.checkBoxSetDefault.AutoSize = true;
            this.checkBoxSetDefault.Location = new Point(325, 411);
            this.checkBoxSetDefault.Name = "checkBoxSetDefault";
            this.checkBoxSetDefault.Size = new Size(147, 17);
            this.checkBoxSetDefault.TabIndex = 36;
            this.checkBoxSetDefault.Text = "Set these fields as default";
            this.checkBoxSetDefault.UseVisualStyleBackColor = true;
            this.checkBoxSetDefault.CheckedChanged += new EventHandler(this.checkBoxSetDefault_CheckedChanged);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPageOffensive);
            this.tabControl1.Controls.Add(this.tabPageDefensive);
            this.tabControl1.Location = new Point(11, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(636, 378);
            this.tabControl1.TabIndex = 37;
            // 
            // tabPageOffensive
            // 
            this.tabPageOffensive.BackColor = SystemColors.Control;
            this.tabPageOffensive.Controls.Add(this.groupBoxOther);
            this.tabPageOffensive.Controls.Add(this.groupBoxMelee);
            this.tabPageOffensive.Controls.Add(this.groupBoxSkill);
            this.tabPageOffensive.Controls.Add(this.groupBoxRanged);
            this.tabPageOffensive.Location = new Point(4, 22);
            this.tabPageOffensive.Name = "tabPageOffensive";
            this.tabPageOffensive.Padding = new Padding(3);
            this.tabPageOffensive.Size = new Size(628, 352);
            this.tabPageOffensive.TabIndex = 0;
            this.tabPageOffensive.Text = "Offensive";
            // 
            // tabPageDefensive
            // 
            this.tabPageDefensive.BackColor = SystemColors.Control;
            this.tabPageDefensive.Controls.Add(this.groupBoxMagicDefensive);
            this.tabPageDefensive.Controls.Add(this.groupBoxMeleeDefensive);
            this.tabPageDefensive.Location = new Point(4, 22);
            this.tabPageDefensive.Name = "tabPageDefensive";
            this.tabPageDefensive.Padding = new Padding(3);
            this.tabPageDefensive.Size = new Size(628, 352);
            this.tabPageDefensive.TabIndex = 1;
            this.tabPageDefensive.Text = "Defensive";
            // 
            // groupBoxMagicDefensive
            // 
            this.groupBoxMagicDefensive.Controls.Add(this.linkLabelMagicDefUnselect);
            this.groupBoxMagicDefensive.Controls.Add(this.checkBoxMagicDmgCured);
            this.groupBoxMagicDefensive.Controls.Add(this.checkBoxMagicDmgTaken);
            this.groupBoxMagicDefensive.Controls.Add(this.linkLabelMagicDefSelect);
            this.groupBoxMagicDefensive.Location = new Point(293, 6);
            this.groupBoxMagicDefensive.Name = "groupBoxMagicDefensive";
            this.groupBoxMagicDefensive.Size = new Size(272, 160);
            this.groupBoxMagicDefensive.TabIndex = 39;
            this.groupBoxMagicDefensive.TabStop = false;
            this.groupBoxMagicDefensive.Text = "Magic Defensive Fields";
            // 
            // linkLabelMagicDefUnselect
            // 
            this.linkLabelMagicDefUnselect.AutoSize = true;
            this.linkLabelMagicDefUnselect.Location = new Point(144, 136);
            this.linkLabelMagicDefUnselect.Name = "linkLabelMagicDefUnselect";
            this.linkLabelMagicDefUnselect.Size = new Size(63, 13);
            this.linkLabelMagicDefUnselect.TabIndex = 38;
            this.linkLabelMagicDefUnselect.TabStop = true;
            this.linkLabelMagicDefUnselect.Text = "Unselect All";
            this.linkLabelMagicDefUnselect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMagicDefUnselect_LinkClicked);
            // 
            // checkBoxMagicDmgCured
            // 
            this.checkBoxMagicDmgCured.AutoSize = true;
            this.checkBoxMagicDmgCured.Location = new Point(8, 32);
            this.checkBoxMagicDmgCured.Name = "checkBoxMagicDmgCured";
            this.checkBoxMagicDmgCured.Size = new Size(82, 17);
            this.checkBoxMagicDmgCured.TabIndex = 40;
            this.checkBoxMagicDmgCured.Text = "Dmg. Cured";
            this.checkBoxMagicDmgCured.UseVisualStyleBackColor = true;
            // 
            // checkBoxMagicDmgTaken
            // 
            this.checkBoxMagicDmgTaken.AutoSize = true;
            this.checkBoxMagicDmgTaken.Enabled = false;
            this.checkBoxMagicDmgTaken.Location = new Point(8, 16);
            this.checkBoxMagicDmgTaken.Name = "checkBoxMagicDmgTaken";
            this.checkBoxMagicDmgTaken.Size = new Size(85, 17);
            this.checkBoxMagicDmgTaken.TabIndex = 39;
            this.checkBoxMagicDmgTaken.Text = "Dmg. Taken";
            this.checkBoxMagicDmgTaken.UseVisualStyleBackColor = true;
            // 
            // linkLabelMagicDefSelect
            // 
            this.linkLabelMagicDefSelect.AutoSize = true;
            this.linkLabelMagicDefSelect.Location = new Point(48, 136);
            this.linkLabelMagicDefSelect.Name = "linkLabelMagicDefSelect";
            this.linkLabelMagicDefSelect.Size = new Size(51, 13);
            this.linkLabelMagicDefSelect.TabIndex = 37;
            this.linkLabelMagicDefSelect.TabStop = true;
            this.linkLabelMagicDefSelect.Text = "Select All";
            this.linkLabelMagicDefSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMagicDefSelect_LinkClicked);
            // 
            // groupBoxMeleeDefensive
            // 
            this.groupBoxMeleeDefensive.Controls.Add(this.CheckBoxMeleeTakenCritLowAvgHigh);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxSeiganCounterPct);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxIntimidates);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxMeleeTakenNoncritLowAvgHigh);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxMeleeDmgTaken);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxAnticipatePct);
            this.groupBoxMeleeDefensive.Controls.Add(this.linkLabelMeleeDefUnselect);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxAbsorbPct);
            this.groupBoxMeleeDefensive.Controls.Add(this.linkLabelMeleeDefSelect);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxParryPct);
            this.groupBoxMeleeDefensive.Controls.Add(this.checkBoxEvadePct);
            this.groupBoxMeleeDefensive.Location = new Point(6, 6);
            this.groupBoxMeleeDefensive.Name = "groupBoxMeleeDefensive";
            this.groupBoxMeleeDefensive.Size = new Size(281, 160);
            this.groupBoxMeleeDefensive.TabIndex = 32;
            this.groupBoxMeleeDefensive.TabStop = false;
            this.groupBoxMeleeDefensive.Text = "Melee Defensive Fields";
            // 
            // checkBoxIntimidates
            // 
            this.checkBoxIntimidates.AutoSize = true;
            this.checkBoxIntimidates.Location = new Point(8, 16);
            this.checkBoxIntimidates.Name = "checkBoxIntimidates";
            this.checkBoxIntimidates.Size = new Size(76, 17);
            this.checkBoxIntimidates.TabIndex = 42;
            this.checkBoxIntimidates.Text = "Intimidates";
            this.checkBoxIntimidates.UseVisualStyleBackColor = true;
            // 
            // checkBoxMeleeTakenNoncritLowAvgHigh
            // 
            this.checkBoxMeleeTakenNoncritLowAvgHigh.AutoSize = true;
            this.checkBoxMeleeTakenNoncritLowAvgHigh.Location = new Point(136, 48);
            this.checkBoxMeleeTakenNoncritLowAvgHigh.Name = "checkBoxMeleeTakenNoncritLowAvgHigh";
            this.checkBoxMeleeTakenNoncritLowAvgHigh.Size = new Size(134, 17);
            this.checkBoxMeleeTakenNoncritLowAvgHigh.TabIndex = 41;
            this.checkBoxMeleeTakenNoncritLowAvgHigh.Text = "Noncrit Low/Avg/High";
            this.checkBoxMeleeTakenNoncritLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // checkBoxMeleeDmgTaken
            // 
            this.checkBoxMeleeDmgTaken.AutoSize = true;
            this.checkBoxMeleeDmgTaken.Location = new Point(136, 16);
            this.checkBoxMeleeDmgTaken.Name = "checkBoxMeleeDmgTaken";
            this.checkBoxMeleeDmgTaken.Size = new Size(114, 17);
            this.checkBoxMeleeDmgTaken.TabIndex = 40;
            this.checkBoxMeleeDmgTaken.Text = "Melee Dmg Taken";
            this.checkBoxMeleeDmgTaken.UseVisualStyleBackColor = true;
            // 
            // checkBoxAnticipatePct
            // 
            this.checkBoxAnticipatePct.AutoSize = true;
            this.checkBoxAnticipatePct.Location = new Point(8, 90);
            this.checkBoxAnticipatePct.Name = "checkBoxAnticipatePct";
            this.checkBoxAnticipatePct.Size = new Size(81, 17);
            this.checkBoxAnticipatePct.TabIndex = 39;
            this.checkBoxAnticipatePct.Text = "Anticipate%";
            this.checkBoxAnticipatePct.UseVisualStyleBackColor = true;
            // 
            // linkLabelMeleeDefUnselect
            // 
            this.linkLabelMeleeDefUnselect.AutoSize = true;
            this.linkLabelMeleeDefUnselect.Location = new Point(144, 136);
            this.linkLabelMeleeDefUnselect.Name = "linkLabelMeleeDefUnselect";
            this.linkLabelMeleeDefUnselect.Size = new Size(63, 13);
            this.linkLabelMeleeDefUnselect.TabIndex = 38;
            this.linkLabelMeleeDefUnselect.TabStop = true;
            this.linkLabelMeleeDefUnselect.Text = "Unselect All";
            this.linkLabelMeleeDefUnselect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMeleeDefUnselect_LinkClicked);
            // 
            // checkBoxAbsorbPct
            // 
            this.checkBoxAbsorbPct.AutoSize = true;
            this.checkBoxAbsorbPct.Location = new Point(8, 64);
            this.checkBoxAbsorbPct.Name = "checkBoxAbsorbPct";
            this.checkBoxAbsorbPct.Size = new Size(67, 17);
            this.checkBoxAbsorbPct.TabIndex = 2;
            this.checkBoxAbsorbPct.Text = "Absorb%";
            this.checkBoxAbsorbPct.UseVisualStyleBackColor = true;
            // 
            // linkLabelMeleeDefSelect
            // 
            this.linkLabelMeleeDefSelect.AutoSize = true;
            this.linkLabelMeleeDefSelect.Location = new Point(48, 136);
            this.linkLabelMeleeDefSelect.Name = "linkLabelMeleeDefSelect";
            this.linkLabelMeleeDefSelect.Size = new Size(51, 13);
            this.linkLabelMeleeDefSelect.TabIndex = 37;
            this.linkLabelMeleeDefSelect.TabStop = true;
            this.linkLabelMeleeDefSelect.Text = "Select All";
            this.linkLabelMeleeDefSelect.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelMeleeDefSelect_LinkClicked);
            // 
            // checkBoxParryPct
            // 
            this.checkBoxParryPct.AutoSize = true;
            this.checkBoxParryPct.Location = new Point(8, 48);
            this.checkBoxParryPct.Name = "checkBoxParryPct";
            this.checkBoxParryPct.Size = new Size(58, 17);
            this.checkBoxParryPct.TabIndex = 1;
            this.checkBoxParryPct.Text = "Parry%";
            this.checkBoxParryPct.UseVisualStyleBackColor = true;
            // 
            // checkBoxEvadePct
            // 
            this.checkBoxEvadePct.AutoSize = true;
            this.checkBoxEvadePct.Location = new Point(8, 32);
            this.checkBoxEvadePct.Name = "checkBoxEvadePct";
            this.checkBoxEvadePct.Size = new Size(65, 17);
            this.checkBoxEvadePct.TabIndex = 0;
            this.checkBoxEvadePct.Text = "Evade%";
            this.checkBoxEvadePct.UseVisualStyleBackColor = true;
            // 
            // checkBoxSeiganCounterPct
            // 
            this.checkBoxSeiganCounterPct.AutoSize = true;
            this.checkBoxSeiganCounterPct.Location = new Point(8, 106);
            this.checkBoxSeiganCounterPct.Name = "checkBoxSeiganCounterPct";
            this.checkBoxSeiganCounterPct.Size = new Size(107, 17);
            this.checkBoxSeiganCounterPct.TabIndex = 43;
            this.checkBoxSeiganCounterPct.Text = "Seigan Counter%";
            this.checkBoxSeiganCounterPct.UseVisualStyleBackColor = true;
            // 
            // CheckBoxMeleeTakenCritLowAvgHigh
            // 
            this.CheckBoxMeleeTakenCritLowAvgHigh.AutoSize = true;
            this.CheckBoxMeleeTakenCritLowAvgHigh.Location = new Point(136, 32);
            this.CheckBoxMeleeTakenCritLowAvgHigh.Name = "CheckBoxMeleeTakenCritLowAvgHigh";
            this.CheckBoxMeleeTakenCritLowAvgHigh.Size = new Size(115, 17);
            this.CheckBoxMeleeTakenCritLowAvgHigh.TabIndex = 44;
            this.CheckBoxMeleeTakenCritLowAvgHigh.Text = "Crit Low/Avg/High";
            this.CheckBoxMeleeTakenCritLowAvgHigh.UseVisualStyleBackColor = true;
            // 
            // ReportFieldSelector
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(659, 441);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.checkBoxSetDefault);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "ReportFieldSelector";
            this.Text = "Select Reporting Fields";
            this.Load += new EventHandler(this.ReportFieldSelector_Load);
            this.groupBoxMelee.ResumeLayout(false);
            this.groupBoxMelee.PerformLayout();
            this.groupBoxRanged.ResumeLayout(false);
            this.groupBoxRanged.PerformLayout();
            this.groupBoxSkill.ResumeLayout(false);
            this.groupBoxSkill.PerformLayout();
            this.groupBoxOther.ResumeLayout(false);
            this.groupBoxOther.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageOffensive.ResumeLayout(false);
            this.tabPageDefensive.ResumeLayout(false);
            this.groupBoxMagicDefensive.ResumeLayout(false);
            this.groupBoxMagicDefensive.PerformLayout();
            this.groupBoxMeleeDefensive.ResumeLayout(false);
            this.groupBoxMeleeDefensive.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void Check_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Looks only at the group's direct children, so link labels are skipped by the cast. It
        /// does not check Enabled, so the disabled Dmg. Taken box in the magic group is ticked or
        /// cleared like the rest.
        /// </summary>
        private void SetAllChecks(GroupBox group, bool Checked)
        {
            foreach (Control control in group.Controls)
            {
                CheckBox cb = control as CheckBox;
                if (cb != null)
                {
                    cb.Checked = Checked;
                }
            }
        }

        /// <summary>
        /// Read by the caller after the dialog closes; it is independent of the field choices in
        /// Options.
        /// </summary>
        public bool SetDefault
        {
            get { return checkBoxSetDefault.Checked; }
        }
        /// <summary>
        /// The getter builds a new dictionary on each call. Across the six groups there are 10 + 8
        /// + 8 + 3 + 2 + 9 = 40 check boxes, so the result has at most 40 entries. A box whose Tag
        /// is not a DependentStatTemplate is left out. If two boxes carried the same stat, the
        /// indexer assignment would keep the state of the last one visited.
        /// </summary>
        public Dictionary<Guid, bool> Options
        {
            get
            {
                Dictionary<Guid, bool> dic = new Dictionary<Guid, bool>();
                foreach (GroupBox groupBox in CheckGroups)
                {
                    foreach (Control control in groupBox.Controls)
                    {
                        CheckBox checkBox = control as CheckBox;
                        if (checkBox != null)
                        {
                            DependentStatTemplate stat = checkBox.Tag as DependentStatTemplate;
                            if (stat != null)
                            {
                                dic[stat.Guid] = checkBox.Checked;
                            }
                        }
                    }
                }

                return dic;
            }
            set
            {
                // Only keys present in the incoming dictionary are applied, and boxes whose stats
                // are not listed keep their current state. Each key is turned back into a check
                // box name through the stat's DisplayInfo, which reverses the Name-based tagging
                // done in the constructor.
                foreach (KeyValuePair<Guid, bool> pair in value)
                {
                    DependentStatTemplate stat = ParserApp.StatManager.GetDisplayStatisticInfo(pair.Key);
                    // Passing true searches every nested control, which is needed because the
                    // boxes sit inside group boxes inside tab pages. The first match is used, so
                    // each key is expected to name an existing box.
                    CheckBox checkBox = (CheckBox)this.Controls.Find(stat.DisplayInfo.CheckBoxName, true)[0];
                    checkBox.Checked = pair.Value;
                }
            }
        }

        /// <summary>
        /// Each Select or Unselect link passes its own group to SetAllChecks. Ticking a box here
        /// changes only that box's Checked state; Options reads it later.
        /// </summary>
        private void linkLabelOtherSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxOther, true);
        }

        private void linkLabelOtherUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxOther, false);
        }

        private void linkLabelSkillSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxSkill, true);
        }

        private void linkLabelSkillUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxSkill, false);
        }

        private void linkLabelRangedSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxRanged, true);
        }

        private void linkLabelRangedUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxRanged, false);
        }

        private void linkLabelMeleeSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxMelee, true);
        }

        private void linkLabelMeleeUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxMelee, false);
        }

        private void linkLabelMeleeDefSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxMeleeDefensive, true);
        }

        private void linkLabelMeleeDefUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxMeleeDefensive, false);
        }

        private void linkLabelMagicDefSelect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxMagicDefensive, true);
        }

        private void linkLabelMagicDefUnselect_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            SetAllChecks(groupBoxMagicDefensive, false);
        }

        private void ReportFieldSelector_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// buttonOK has DialogResult.OK set, so clicking it also closes a modal dialog with OK. The
        /// loop walks the same groups as Options, so it covers the 40 field boxes and leaves out
        /// checkBoxSetDefault.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            int optionsCount = 0;
            foreach (GroupBox groupBox in CheckGroups)
            {
                foreach (Control control in groupBox.Controls)
                {
                    CheckBox cb = control as CheckBox;
                    if (cb != null && cb.Checked)
                    {
                        optionsCount++;
                    }
                }
            }
        }

        private void checkBoxSetDefault_CheckedChanged(object sender, EventArgs e)
        {

        }

    }

}
