/*
 * Presents a job picker in which eighteen checkboxes sit in three group boxes, and each box's
 * CheckedChanged handler mirrors its state into one shared list through UpdateJobStatus. The user,
 * the per-group Select All and Unselect All links, and the constructor that preloads a RuleEntry's
 * jobs all change boxes rather than the list, so the list is only edited from those handlers.
 * SelectedJobs exposes the list, and the OK button will not close the form while it is empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace BraroVik.Salvage
{
    public class JobChooserForm : Form
    {
        private IContainer components;
        private GroupBox groupBoxTanks;
        private LinkLabel linkLabelUnselectAllTanks;
        private LinkLabel linkLabelSelectAllTanks;
        private CheckBox checkBoxPaladin;
        private CheckBox checkBoxNinja;
        private GroupBox groupBoxMelee;
        private CheckBox checkBoxThief;
        private CheckBox checkBoxBeastmaster;
        private CheckBox checkBoxDarkKnight;
        private CheckBox checkBoxSamurai;
        private CheckBox checkBoxDragoon;
        private CheckBox checkBoxMonk;
        private CheckBox checkBoxRanger;
        private LinkLabel linkLabelUnselectAllMelee;
        private LinkLabel linkLabelSelectAllMelee;
        private CheckBox checkBoxWarrior;
        private GroupBox groupBoxMages;
        private CheckBox checkBoxPuppetmaster;
        private CheckBox checkBoxCorsair;
        private LinkLabel linkLabelUnselectAllMages;
        private LinkLabel linkLabelSelectAllMages;
        private CheckBox checkBoxSummoner;
        private CheckBox checkBoxBlueMage;
        private CheckBox checkBoxRedMage;
        private CheckBox checkBoxBard;
        private CheckBox checkBoxBlackMage;
        private CheckBox checkBoxWhiteMage;
        private Button buttonOK;
        private Button buttonCancel;
        /// <summary>
        /// Jobs whose boxes are currently checked, in the order they were checked, with no
        /// duplicates thanks to UpdateJobStatus. For example, checking Bard then Ninja gives [Bard,
        /// Ninja], and then unchecking Bard leaves [Ninja].
        /// </summary>
        private List<PlayerInfo.Job> _JobList;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every checkbox and link to its handler. No box's Checked
        /// is set here, so no CheckedChanged fires before the constructors assign _JobList. A box
        /// set checked in the designer would call UpdateJobStatus on a null list. Ranger, Corsair
        /// and Puppetmaster are added to the Melee group box, and CheckAllMelee covers them too.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBoxTanks = new System.Windows.Forms.GroupBox();
            this.checkBoxNinja = new System.Windows.Forms.CheckBox();
            this.checkBoxPaladin = new System.Windows.Forms.CheckBox();
            this.linkLabelSelectAllTanks = new System.Windows.Forms.LinkLabel();
            this.linkLabelUnselectAllTanks = new System.Windows.Forms.LinkLabel();
            this.groupBoxMelee = new System.Windows.Forms.GroupBox();
            this.checkBoxDragoon = new System.Windows.Forms.CheckBox();
            this.checkBoxMonk = new System.Windows.Forms.CheckBox();
            this.checkBoxDarkKnight = new System.Windows.Forms.CheckBox();
            this.checkBoxSamurai = new System.Windows.Forms.CheckBox();
            this.checkBoxThief = new System.Windows.Forms.CheckBox();
            this.checkBoxBeastmaster = new System.Windows.Forms.CheckBox();
            this.checkBoxWarrior = new System.Windows.Forms.CheckBox();
            this.linkLabelUnselectAllMelee = new System.Windows.Forms.LinkLabel();
            this.linkLabelSelectAllMelee = new System.Windows.Forms.LinkLabel();
            this.groupBoxMages = new System.Windows.Forms.GroupBox();
            this.checkBoxRanger = new System.Windows.Forms.CheckBox();
            this.checkBoxBlueMage = new System.Windows.Forms.CheckBox();
            this.checkBoxBard = new System.Windows.Forms.CheckBox();
            this.checkBoxSummoner = new System.Windows.Forms.CheckBox();
            this.checkBoxWhiteMage = new System.Windows.Forms.CheckBox();
            this.checkBoxBlackMage = new System.Windows.Forms.CheckBox();
            this.checkBoxRedMage = new System.Windows.Forms.CheckBox();
            this.linkLabelUnselectAllMages = new System.Windows.Forms.LinkLabel();
            this.linkLabelSelectAllMages = new System.Windows.Forms.LinkLabel();
            this.checkBoxPuppetmaster = new System.Windows.Forms.CheckBox();
            this.checkBoxCorsair = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.groupBoxTanks.SuspendLayout();
            this.groupBoxMelee.SuspendLayout();
            this.groupBoxMages.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxTanks
            // 
            this.groupBoxTanks.Controls.Add(this.linkLabelUnselectAllTanks);
            this.groupBoxTanks.Controls.Add(this.linkLabelSelectAllTanks);
            this.groupBoxTanks.Controls.Add(this.checkBoxPaladin);
            this.groupBoxTanks.Controls.Add(this.checkBoxNinja);
            this.groupBoxTanks.Location = new System.Drawing.Point(20, 13);
            this.groupBoxTanks.Name = "groupBoxTanks";
            this.groupBoxTanks.Size = new System.Drawing.Size(187, 75);
            this.groupBoxTanks.TabIndex = 0;
            this.groupBoxTanks.TabStop = false;
            this.groupBoxTanks.Text = "Tanks";
            // 
            // checkBoxNinja
            // 
            this.checkBoxNinja.AutoSize = true;
            this.checkBoxNinja.Location = new System.Drawing.Point(18, 26);
            this.checkBoxNinja.Name = "checkBoxNinja";
            this.checkBoxNinja.Size = new System.Drawing.Size(50, 17);
            this.checkBoxNinja.TabIndex = 0;
            this.checkBoxNinja.Text = "Ninja";
            this.checkBoxNinja.UseVisualStyleBackColor = true;
            this.checkBoxNinja.CheckedChanged += new System.EventHandler(this.checkBoxNinja_CheckedChanged);
            // 
            // checkBoxPaladin
            // 
            this.checkBoxPaladin.AutoSize = true;
            this.checkBoxPaladin.Location = new System.Drawing.Point(89, 26);
            this.checkBoxPaladin.Name = "checkBoxPaladin";
            this.checkBoxPaladin.Size = new System.Drawing.Size(61, 17);
            this.checkBoxPaladin.TabIndex = 1;
            this.checkBoxPaladin.Text = "Paladin";
            this.checkBoxPaladin.UseVisualStyleBackColor = true;
            this.checkBoxPaladin.CheckedChanged += new System.EventHandler(this.checkBoxPaladin_CheckedChanged);
            // 
            // linkLabelSelectAllTanks
            // 
            this.linkLabelSelectAllTanks.AutoSize = true;
            this.linkLabelSelectAllTanks.Location = new System.Drawing.Point(15, 46);
            this.linkLabelSelectAllTanks.Name = "linkLabelSelectAllTanks";
            this.linkLabelSelectAllTanks.Size = new System.Drawing.Size(51, 13);
            this.linkLabelSelectAllTanks.TabIndex = 2;
            this.linkLabelSelectAllTanks.TabStop = true;
            this.linkLabelSelectAllTanks.Text = "Select All";
            this.linkLabelSelectAllTanks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelectAllTanks_LinkClicked);
            // 
            // linkLabelUnselectAllTanks
            // 
            this.linkLabelUnselectAllTanks.AutoSize = true;
            this.linkLabelUnselectAllTanks.Location = new System.Drawing.Point(86, 46);
            this.linkLabelUnselectAllTanks.Name = "linkLabelUnselectAllTanks";
            this.linkLabelUnselectAllTanks.Size = new System.Drawing.Size(63, 13);
            this.linkLabelUnselectAllTanks.TabIndex = 3;
            this.linkLabelUnselectAllTanks.TabStop = true;
            this.linkLabelUnselectAllTanks.Text = "Unselect All";
            this.linkLabelUnselectAllTanks.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUnselectAllTanks_LinkClicked);
            // 
            // groupBoxMelee
            // 
            this.groupBoxMelee.Controls.Add(this.checkBoxPuppetmaster);
            this.groupBoxMelee.Controls.Add(this.checkBoxCorsair);
            this.groupBoxMelee.Controls.Add(this.checkBoxRanger);
            this.groupBoxMelee.Controls.Add(this.linkLabelUnselectAllMelee);
            this.groupBoxMelee.Controls.Add(this.linkLabelSelectAllMelee);
            this.groupBoxMelee.Controls.Add(this.checkBoxWarrior);
            this.groupBoxMelee.Controls.Add(this.checkBoxThief);
            this.groupBoxMelee.Controls.Add(this.checkBoxBeastmaster);
            this.groupBoxMelee.Controls.Add(this.checkBoxDarkKnight);
            this.groupBoxMelee.Controls.Add(this.checkBoxSamurai);
            this.groupBoxMelee.Controls.Add(this.checkBoxDragoon);
            this.groupBoxMelee.Controls.Add(this.checkBoxMonk);
            this.groupBoxMelee.Location = new System.Drawing.Point(20, 94);
            this.groupBoxMelee.Name = "groupBoxMelee";
            this.groupBoxMelee.Size = new System.Drawing.Size(187, 130);
            this.groupBoxMelee.TabIndex = 1;
            this.groupBoxMelee.TabStop = false;
            this.groupBoxMelee.Text = "Melee";
            // 
            // checkBoxDragoon
            // 
            this.checkBoxDragoon.AutoSize = true;
            this.checkBoxDragoon.Location = new System.Drawing.Point(89, 19);
            this.checkBoxDragoon.Name = "checkBoxDragoon";
            this.checkBoxDragoon.Size = new System.Drawing.Size(67, 17);
            this.checkBoxDragoon.TabIndex = 5;
            this.checkBoxDragoon.Text = "Dragoon";
            this.checkBoxDragoon.UseVisualStyleBackColor = true;
            this.checkBoxDragoon.CheckedChanged += new System.EventHandler(this.checkBoxDragoon_CheckedChanged);
            // 
            // checkBoxMonk
            // 
            this.checkBoxMonk.AutoSize = true;
            this.checkBoxMonk.Location = new System.Drawing.Point(18, 19);
            this.checkBoxMonk.Name = "checkBoxMonk";
            this.checkBoxMonk.Size = new System.Drawing.Size(53, 17);
            this.checkBoxMonk.TabIndex = 4;
            this.checkBoxMonk.Text = "Monk";
            this.checkBoxMonk.UseVisualStyleBackColor = true;
            this.checkBoxMonk.CheckedChanged += new System.EventHandler(this.checkBoxMonk_CheckedChanged);
            // 
            // checkBoxDarkKnight
            // 
            this.checkBoxDarkKnight.AutoSize = true;
            this.checkBoxDarkKnight.Location = new System.Drawing.Point(89, 35);
            this.checkBoxDarkKnight.Name = "checkBoxDarkKnight";
            this.checkBoxDarkKnight.Size = new System.Drawing.Size(82, 17);
            this.checkBoxDarkKnight.TabIndex = 7;
            this.checkBoxDarkKnight.Text = "Dark Knight";
            this.checkBoxDarkKnight.UseVisualStyleBackColor = true;
            this.checkBoxDarkKnight.CheckedChanged += new System.EventHandler(this.checkBoxDarkKnight_CheckedChanged);
            // 
            // checkBoxSamurai
            // 
            this.checkBoxSamurai.AutoSize = true;
            this.checkBoxSamurai.Location = new System.Drawing.Point(18, 35);
            this.checkBoxSamurai.Name = "checkBoxSamurai";
            this.checkBoxSamurai.Size = new System.Drawing.Size(64, 17);
            this.checkBoxSamurai.TabIndex = 6;
            this.checkBoxSamurai.Text = "Samurai";
            this.checkBoxSamurai.UseVisualStyleBackColor = true;
            this.checkBoxSamurai.CheckedChanged += new System.EventHandler(this.checkBoxSamurai_CheckedChanged);
            // 
            // checkBoxThief
            // 
            this.checkBoxThief.AutoSize = true;
            this.checkBoxThief.Location = new System.Drawing.Point(18, 50);
            this.checkBoxThief.Name = "checkBoxThief";
            this.checkBoxThief.Size = new System.Drawing.Size(50, 17);
            this.checkBoxThief.TabIndex = 9;
            this.checkBoxThief.Text = "Thief";
            this.checkBoxThief.UseVisualStyleBackColor = true;
            this.checkBoxThief.CheckedChanged += new System.EventHandler(this.checkBoxThief_CheckedChanged);
            // 
            // checkBoxBeastmaster
            // 
            this.checkBoxBeastmaster.AutoSize = true;
            this.checkBoxBeastmaster.Location = new System.Drawing.Point(89, 50);
            this.checkBoxBeastmaster.Name = "checkBoxBeastmaster";
            this.checkBoxBeastmaster.Size = new System.Drawing.Size(84, 17);
            this.checkBoxBeastmaster.TabIndex = 8;
            this.checkBoxBeastmaster.Text = "Beastmaster";
            this.checkBoxBeastmaster.UseVisualStyleBackColor = true;
            this.checkBoxBeastmaster.CheckedChanged += new System.EventHandler(this.checkBoxBeastmaster_CheckedChanged);
            // 
            // checkBoxWarrior
            // 
            this.checkBoxWarrior.AutoSize = true;
            this.checkBoxWarrior.Location = new System.Drawing.Point(18, 65);
            this.checkBoxWarrior.Name = "checkBoxWarrior";
            this.checkBoxWarrior.Size = new System.Drawing.Size(60, 17);
            this.checkBoxWarrior.TabIndex = 10;
            this.checkBoxWarrior.Text = "Warrior";
            this.checkBoxWarrior.UseVisualStyleBackColor = true;
            this.checkBoxWarrior.CheckedChanged += new System.EventHandler(this.checkBoxWarrior_CheckedChanged);
            // 
            // linkLabelUnselectAllMelee
            // 
            this.linkLabelUnselectAllMelee.AutoSize = true;
            this.linkLabelUnselectAllMelee.Location = new System.Drawing.Point(86, 101);
            this.linkLabelUnselectAllMelee.Name = "linkLabelUnselectAllMelee";
            this.linkLabelUnselectAllMelee.Size = new System.Drawing.Size(63, 13);
            this.linkLabelUnselectAllMelee.TabIndex = 5;
            this.linkLabelUnselectAllMelee.TabStop = true;
            this.linkLabelUnselectAllMelee.Text = "Unselect All";
            this.linkLabelUnselectAllMelee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUnselectAllMelee_LinkClicked);
            // 
            // linkLabelSelectAllMelee
            // 
            this.linkLabelSelectAllMelee.AutoSize = true;
            this.linkLabelSelectAllMelee.Location = new System.Drawing.Point(15, 101);
            this.linkLabelSelectAllMelee.Name = "linkLabelSelectAllMelee";
            this.linkLabelSelectAllMelee.Size = new System.Drawing.Size(51, 13);
            this.linkLabelSelectAllMelee.TabIndex = 4;
            this.linkLabelSelectAllMelee.TabStop = true;
            this.linkLabelSelectAllMelee.Text = "Select All";
            this.linkLabelSelectAllMelee.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelectAllMelee_LinkClicked);
            // 
            // groupBoxMages
            // 
            this.groupBoxMages.Controls.Add(this.linkLabelUnselectAllMages);
            this.groupBoxMages.Controls.Add(this.linkLabelSelectAllMages);
            this.groupBoxMages.Controls.Add(this.checkBoxSummoner);
            this.groupBoxMages.Controls.Add(this.checkBoxBlueMage);
            this.groupBoxMages.Controls.Add(this.checkBoxRedMage);
            this.groupBoxMages.Controls.Add(this.checkBoxBard);
            this.groupBoxMages.Controls.Add(this.checkBoxBlackMage);
            this.groupBoxMages.Controls.Add(this.checkBoxWhiteMage);
            this.groupBoxMages.Location = new System.Drawing.Point(20, 230);
            this.groupBoxMages.Name = "groupBoxMages";
            this.groupBoxMages.Size = new System.Drawing.Size(187, 99);
            this.groupBoxMages.TabIndex = 2;
            this.groupBoxMages.TabStop = false;
            this.groupBoxMages.Text = "Mages";
            // 
            // checkBoxRanger
            // 
            this.checkBoxRanger.AutoSize = true;
            this.checkBoxRanger.Location = new System.Drawing.Point(89, 65);
            this.checkBoxRanger.Name = "checkBoxRanger";
            this.checkBoxRanger.Size = new System.Drawing.Size(61, 17);
            this.checkBoxRanger.TabIndex = 11;
            this.checkBoxRanger.Text = "Ranger";
            this.checkBoxRanger.UseVisualStyleBackColor = true;
            this.checkBoxRanger.CheckedChanged += new System.EventHandler(this.checkBoxRanger_CheckedChanged);
            // 
            // checkBoxBlueMage
            // 
            this.checkBoxBlueMage.AutoSize = true;
            this.checkBoxBlueMage.Location = new System.Drawing.Point(89, 58);
            this.checkBoxBlueMage.Name = "checkBoxBlueMage";
            this.checkBoxBlueMage.Size = new System.Drawing.Size(77, 17);
            this.checkBoxBlueMage.TabIndex = 18;
            this.checkBoxBlueMage.Text = "Blue Mage";
            this.checkBoxBlueMage.UseVisualStyleBackColor = true;
            this.checkBoxBlueMage.CheckedChanged += new System.EventHandler(this.checkBoxBlueMage_CheckedChanged);
            // 
            // checkBoxBard
            // 
            this.checkBoxBard.AutoSize = true;
            this.checkBoxBard.Location = new System.Drawing.Point(7, 57);
            this.checkBoxBard.Name = "checkBoxBard";
            this.checkBoxBard.Size = new System.Drawing.Size(48, 17);
            this.checkBoxBard.TabIndex = 17;
            this.checkBoxBard.Text = "Bard";
            this.checkBoxBard.UseVisualStyleBackColor = true;
            this.checkBoxBard.CheckedChanged += new System.EventHandler(this.checkBoxBard_CheckedChanged);
            // 
            // checkBoxSummoner
            // 
            this.checkBoxSummoner.AutoSize = true;
            this.checkBoxSummoner.Location = new System.Drawing.Point(89, 42);
            this.checkBoxSummoner.Name = "checkBoxSummoner";
            this.checkBoxSummoner.Size = new System.Drawing.Size(76, 17);
            this.checkBoxSummoner.TabIndex = 15;
            this.checkBoxSummoner.Text = "Summoner";
            this.checkBoxSummoner.UseVisualStyleBackColor = true;
            this.checkBoxSummoner.CheckedChanged += new System.EventHandler(this.checkBoxSummoner_CheckedChanged);
            // 
            // checkBoxWhiteMage
            // 
            this.checkBoxWhiteMage.AutoSize = true;
            this.checkBoxWhiteMage.Location = new System.Drawing.Point(7, 42);
            this.checkBoxWhiteMage.Name = "checkBoxWhiteMage";
            this.checkBoxWhiteMage.Size = new System.Drawing.Size(84, 17);
            this.checkBoxWhiteMage.TabIndex = 14;
            this.checkBoxWhiteMage.Text = "White Mage";
            this.checkBoxWhiteMage.UseVisualStyleBackColor = true;
            this.checkBoxWhiteMage.CheckedChanged += new System.EventHandler(this.checkBoxWhiteMage_CheckedChanged);
            // 
            // checkBoxBlackMage
            // 
            this.checkBoxBlackMage.AutoSize = true;
            this.checkBoxBlackMage.Location = new System.Drawing.Point(89, 26);
            this.checkBoxBlackMage.Name = "checkBoxBlackMage";
            this.checkBoxBlackMage.Size = new System.Drawing.Size(83, 17);
            this.checkBoxBlackMage.TabIndex = 13;
            this.checkBoxBlackMage.Text = "Black Mage";
            this.checkBoxBlackMage.UseVisualStyleBackColor = true;
            this.checkBoxBlackMage.CheckedChanged += new System.EventHandler(this.checkBoxBlackMage_CheckedChanged);
            // 
            // checkBoxRedMage
            // 
            this.checkBoxRedMage.AutoSize = true;
            this.checkBoxRedMage.Location = new System.Drawing.Point(7, 26);
            this.checkBoxRedMage.Name = "checkBoxRedMage";
            this.checkBoxRedMage.Size = new System.Drawing.Size(76, 17);
            this.checkBoxRedMage.TabIndex = 12;
            this.checkBoxRedMage.Text = "Red Mage";
            this.checkBoxRedMage.UseVisualStyleBackColor = true;
            this.checkBoxRedMage.CheckedChanged += new System.EventHandler(this.checkBoxRedMage_CheckedChanged);
            // 
            // linkLabelUnselectAllMages
            // 
            this.linkLabelUnselectAllMages.AutoSize = true;
            this.linkLabelUnselectAllMages.Location = new System.Drawing.Point(86, 77);
            this.linkLabelUnselectAllMages.Name = "linkLabelUnselectAllMages";
            this.linkLabelUnselectAllMages.Size = new System.Drawing.Size(63, 13);
            this.linkLabelUnselectAllMages.TabIndex = 20;
            this.linkLabelUnselectAllMages.TabStop = true;
            this.linkLabelUnselectAllMages.Text = "Unselect All";
            this.linkLabelUnselectAllMages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUnselectAllMages_LinkClicked);
            // 
            // linkLabelSelectAllMages
            // 
            this.linkLabelSelectAllMages.AutoSize = true;
            this.linkLabelSelectAllMages.Location = new System.Drawing.Point(15, 77);
            this.linkLabelSelectAllMages.Name = "linkLabelSelectAllMages";
            this.linkLabelSelectAllMages.Size = new System.Drawing.Size(51, 13);
            this.linkLabelSelectAllMages.TabIndex = 19;
            this.linkLabelSelectAllMages.TabStop = true;
            this.linkLabelSelectAllMages.Text = "Select All";
            this.linkLabelSelectAllMages.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelSelectAllMages_LinkClicked);
            // 
            // checkBoxPuppetmaster
            // 
            this.checkBoxPuppetmaster.AutoSize = true;
            this.checkBoxPuppetmaster.Location = new System.Drawing.Point(89, 81);
            this.checkBoxPuppetmaster.Name = "checkBoxPuppetmaster";
            this.checkBoxPuppetmaster.Size = new System.Drawing.Size(91, 17);
            this.checkBoxPuppetmaster.TabIndex = 13;
            this.checkBoxPuppetmaster.Text = "Puppetmaster";
            this.checkBoxPuppetmaster.UseVisualStyleBackColor = true;
            this.checkBoxPuppetmaster.CheckedChanged += new System.EventHandler(this.checkBoxPuppetmaster_CheckedChanged);
            // 
            // checkBoxCorsair
            // 
            this.checkBoxCorsair.AutoSize = true;
            this.checkBoxCorsair.Location = new System.Drawing.Point(18, 81);
            this.checkBoxCorsair.Name = "checkBoxCorsair";
            this.checkBoxCorsair.Size = new System.Drawing.Size(58, 17);
            this.checkBoxCorsair.TabIndex = 12;
            this.checkBoxCorsair.Text = "Corsair";
            this.checkBoxCorsair.UseVisualStyleBackColor = true;
            this.checkBoxCorsair.CheckedChanged += new System.EventHandler(this.checkBoxCorsair_CheckedChanged);
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(31, 335);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(71, 25);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(109, 335);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(71, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // JobChooserForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(219, 380);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBoxMages);
            this.Controls.Add(this.groupBoxMelee);
            this.Controls.Add(this.groupBoxTanks);
            this.Name = "JobChooserForm";
            this.Text = "Select Jobs";
            this.groupBoxTanks.ResumeLayout(false);
            this.groupBoxTanks.PerformLayout();
            this.groupBoxMelee.ResumeLayout(false);
            this.groupBoxMelee.PerformLayout();
            this.groupBoxMages.ResumeLayout(false);
            this.groupBoxMages.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Starts with nothing checked, so SelectedJobs stays empty until the user checks a box.
        /// </summary>
        public JobChooserForm()
        {
            this.InitializeComponent();
            this._JobList = new List<PlayerInfo.Job>();
        }

        public JobChooserForm(RuleEntry Entry)
        {
            this.InitializeComponent();
            // The list must exist before the loop below, because each EnableJob call raises
            // CheckedChanged, whose handler writes into it.
            this._JobList = new List<PlayerInfo.Job>();

            // If a job repeats in Entry.Jobs, the second pass sets an already checked box, which
            // raises no second CheckedChanged, and UpdateJobStatus would skip the job anyway.
            // Entry and its Jobs must be non-null.
            foreach (PlayerInfo.Job Job in Entry.Jobs)
            {
                this.EnableJob(Job);
            }
        }

        /// <summary>
        /// Checks the box matching Job and lets that box's CheckedChanged handler add the job to
        /// _JobList. It only ever checks boxes and never unchecks them. A job value with no case
        /// here is ignored, so it gets no box and no list entry.
        /// </summary>
        private void EnableJob(PlayerInfo.Job Job)
        {
            switch (Job)
            {
                case PlayerInfo.Job.Bard:
                    this.checkBoxBard.Checked = true;
                    break;
                case PlayerInfo.Job.Beastmaster:
                    this.checkBoxBeastmaster.Checked = true;
                    break;
                case PlayerInfo.Job.BlackMage:
                    this.checkBoxBlackMage.Checked = true;
                    break;
                case PlayerInfo.Job.BlueMage:
                    this.checkBoxBlueMage.Checked = true;
                    break;
                case PlayerInfo.Job.Corsair:
                    this.checkBoxCorsair.Checked = true;
                    break;
                case PlayerInfo.Job.DarkKnight:
                    this.checkBoxDarkKnight.Checked = true;
                    break;
                case PlayerInfo.Job.Dragoon:
                    this.checkBoxDragoon.Checked = true;
                    break;
                case PlayerInfo.Job.Monk:
                    this.checkBoxMonk.Checked = true;
                    break;
                case PlayerInfo.Job.Ninja:
                    this.checkBoxNinja.Checked = true;
                    break;
                case PlayerInfo.Job.Paladin:
                    this.checkBoxPaladin.Checked = true;
                    break;
                case PlayerInfo.Job.Puppetmaster:
                    this.checkBoxPuppetmaster.Checked = true;
                    break;
                case PlayerInfo.Job.Ranger:
                    this.checkBoxRanger.Checked = true;
                    break;
                case PlayerInfo.Job.RedMage:
                    this.checkBoxRedMage.Checked = true;
                    break;
                case PlayerInfo.Job.Samurai:
                    this.checkBoxSamurai.Checked = true;
                    break;
                case PlayerInfo.Job.Summoner:
                    this.checkBoxSummoner.Checked = true;
                    break;
                case PlayerInfo.Job.Thief:
                    this.checkBoxThief.Checked = true;
                    break;
                case PlayerInfo.Job.Warrior:
                    this.checkBoxWarrior.Checked = true;
                    break;
                case PlayerInfo.Job.WhiteMage:
                    this.checkBoxWhiteMage.Checked = true;
                    break;

            }
        }

        /// <summary>
        /// Adds Job when its box becomes checked, unless it is already listed, and removes it when
        /// the box is unchecked. Remove on an absent job just returns false, so an uncheck without
        /// a prior add does no harm.
        /// </summary>
        private void UpdateJobStatus(PlayerInfo.Job Job, bool Enabled)
        {
            if (Enabled)
            {
                if (!this._JobList.Contains(Job))
                    this._JobList.Add(Job);
            }
            else
                this._JobList.Remove(Job);
        }

        /// <summary>
        /// Returns the form's own list rather than a copy, so what it yields reflects any checkbox
        /// changes made after it was obtained.
        /// </summary>
        public IEnumerable<PlayerInfo.Job> SelectedJobs
        {
            get { return this._JobList; }
        }

        /// <summary>
        /// Each of the eighteen handlers below follows this pattern: it passes its matching job and
        /// its own box's current Checked state. The list therefore follows the box whichever way
        /// the box flipped.
        /// </summary>
        private void checkBoxNinja_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Ninja, this.checkBoxNinja.Checked);
        }

        private void checkBoxPaladin_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Paladin, this.checkBoxPaladin.Checked);
        }

        private void checkBoxMonk_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Monk, this.checkBoxMonk.Checked);
        }

        private void checkBoxDragoon_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Dragoon, this.checkBoxDragoon.Checked);
        }

        private void checkBoxSamurai_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Samurai, this.checkBoxSamurai.Checked);
        }

        private void checkBoxDarkKnight_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.DarkKnight, this.checkBoxDarkKnight.Checked);
        }

        private void checkBoxThief_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Thief, this.checkBoxThief.Checked);
        }

        private void checkBoxBeastmaster_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Beastmaster, this.checkBoxBeastmaster.Checked);
        }

        private void checkBoxWarrior_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Warrior, this.checkBoxWarrior.Checked);
        }

        private void checkBoxRanger_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Ranger, this.checkBoxRanger.Checked);
        }

        private void checkBoxCorsair_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Corsair, this.checkBoxCorsair.Checked);
        }

        private void checkBoxPuppetmaster_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Puppetmaster, this.checkBoxPuppetmaster.Checked);
        }

        private void checkBoxRedMage_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.RedMage, this.checkBoxRedMage.Checked);
        }

        private void checkBoxBlackMage_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.BlackMage, this.checkBoxBlackMage.Checked);
        }

        private void checkBoxWhiteMage_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.WhiteMage, this.checkBoxWhiteMage.Checked);
        }

        private void checkBoxSummoner_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Summoner, this.checkBoxSummoner.Checked);
        }

        private void checkBoxBard_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.Bard, this.checkBoxBard.Checked);
        }

        private void checkBoxBlueMage_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateJobStatus(PlayerInfo.Job.BlueMage, this.checkBoxBlueMage.Checked);
        }

        /// <summary>
        /// Sets all six Mages boxes to one state. Only assignments that actually change a box fire
        /// its handler, so the list updates box by box, and boxes already in that state cause no
        /// call.
        /// </summary>
        private void CheckAllMages(bool Checked)
        {
            this.checkBoxBard.Checked = Checked;
            this.checkBoxRedMage.Checked = Checked;
            this.checkBoxBlackMage.Checked = Checked;
            this.checkBoxBlueMage.Checked = Checked;
            this.checkBoxSummoner.Checked = Checked;
            this.checkBoxWhiteMage.Checked = Checked;
        }

        /// <summary>
        /// Covers the ten boxes added to the Melee group box, in the same way as CheckAllMages.
        /// </summary>
        private void CheckAllMelee(bool Checked)
        {
            this.checkBoxMonk.Checked = Checked;
            this.checkBoxDragoon.Checked = Checked;
            this.checkBoxSamurai.Checked = Checked;
            this.checkBoxDarkKnight.Checked = Checked;
            this.checkBoxThief.Checked = Checked;
            this.checkBoxBeastmaster.Checked = Checked;
            this.checkBoxWarrior.Checked = Checked;
            this.checkBoxRanger.Checked = Checked;
            this.checkBoxCorsair.Checked = Checked;
            this.checkBoxPuppetmaster.Checked = Checked;
        }

        /// <summary>
        /// Sets the two Tanks boxes, Ninja and Paladin.
        /// </summary>
        private void CheckAllTanks(bool Checked)
        {
            this.checkBoxNinja.Checked = Checked;
            this.checkBoxPaladin.Checked = Checked;
        }

        /// <summary>
        /// Each of the six link handlers only picks a group and a state. All list changes come from
        /// the checkbox handlers that the group method triggers.
        /// </summary>
        private void linkLabelSelectAllMages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAllMages(true);
        }

        private void linkLabelSelectAllMelee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAllMelee(true);
        }

        private void linkLabelSelectAllTanks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAllTanks(true);
        }

        private void linkLabelUnselectAllTanks_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAllTanks(false);
        }

        private void linkLabelUnselectAllMelee_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAllMelee(false);
        }

        private void linkLabelUnselectAllMages_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.CheckAllMages(false);
        }

        /// <summary>
        /// With an empty list, the message shows and the form stays open without DialogResult being
        /// set. Otherwise the form closes reporting OK.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (this._JobList.Count == 0)
            {
                MessageBox.Show("You must select at least one job.");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Closes reporting Cancel without clearing _JobList, so SelectedJobs still holds whatever
        /// was checked. Only DialogResult tells a cancel apart from an OK.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
