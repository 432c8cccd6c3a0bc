#pragma warning disable 1591

namespace BraroVik.Interface
{
    partial class ParseFeaturesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ParseFeaturesDialog));
            this.textBoxOutputDir = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.labelFileName = new System.Windows.Forms.Label();
            this.textBoxParseName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxZeroHits = new System.Windows.Forms.CheckBox();
            this.checkBoxSalvage = new System.Windows.Forms.CheckBox();
            this.checkBoxOutsideKills = new System.Windows.Forms.CheckBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.checkBoxRawChat = new System.Windows.Forms.CheckBox();
            this.checkBoxChocobo = new System.Windows.Forms.CheckBox();
            this.checkBoxLoot = new System.Windows.Forms.CheckBox();
            this.checkBoxBattleStats = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.checkBoxSaveParse = new System.Windows.Forms.CheckBox();
            this.labelOutputDir = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxOutputDir
            // 
            this.textBoxOutputDir.Enabled = false;
            this.textBoxOutputDir.Location = new System.Drawing.Point(36, 56);
            this.textBoxOutputDir.Name = "textBoxOutputDir";
            this.textBoxOutputDir.ReadOnly = true;
            this.textBoxOutputDir.Size = new System.Drawing.Size(226, 20);
            this.textBoxOutputDir.TabIndex = 1;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Enabled = false;
            this.buttonBrowse.Location = new System.Drawing.Point(268, 56);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(63, 20);
            this.buttonBrowse.TabIndex = 2;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            // 
            // labelFileName
            // 
            this.labelFileName.AutoSize = true;
            this.labelFileName.Enabled = false;
            this.labelFileName.Location = new System.Drawing.Point(33, 79);
            this.labelFileName.Name = "labelFileName";
            this.labelFileName.Size = new System.Drawing.Size(54, 13);
            this.labelFileName.TabIndex = 3;
            this.labelFileName.Text = "File Name";
            // 
            // textBoxParseName
            // 
            this.textBoxParseName.Enabled = false;
            this.textBoxParseName.Location = new System.Drawing.Point(36, 95);
            this.textBoxParseName.Name = "textBoxParseName";
            this.textBoxParseName.Size = new System.Drawing.Size(295, 20);
            this.textBoxParseName.TabIndex = 4;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxZeroHits);
            this.groupBox1.Controls.Add(this.checkBoxSalvage);
            this.groupBox1.Controls.Add(this.checkBoxOutsideKills);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.checkBoxRawChat);
            this.groupBox1.Controls.Add(this.checkBoxChocobo);
            this.groupBox1.Controls.Add(this.checkBoxLoot);
            this.groupBox1.Controls.Add(this.checkBoxBattleStats);
            this.groupBox1.Location = new System.Drawing.Point(27, 137);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(304, 227);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parse Settings";
            // 
            // checkBoxZeroHits
            // 
            this.checkBoxZeroHits.AutoSize = true;
            this.checkBoxZeroHits.Location = new System.Drawing.Point(19, 204);
            this.checkBoxZeroHits.Name = "checkBoxZeroHits";
            this.checkBoxZeroHits.Size = new System.Drawing.Size(274, 17);
            this.checkBoxZeroHits.TabIndex = 8;
            this.checkBoxZeroHits.Text = "Include hits for zero in average damage calculations.";
            this.checkBoxZeroHits.UseVisualStyleBackColor = true;
            // 
            // checkBoxSalvage
            // 
            this.checkBoxSalvage.AutoSize = true;
            this.checkBoxSalvage.Location = new System.Drawing.Point(19, 121);
            this.checkBoxSalvage.Name = "checkBoxSalvage";
            this.checkBoxSalvage.Size = new System.Drawing.Size(65, 17);
            this.checkBoxSalvage.TabIndex = 7;
            this.checkBoxSalvage.Text = "Salvage";
            this.checkBoxSalvage.UseVisualStyleBackColor = true;
            this.checkBoxSalvage.Visible = true;
            // 
            // checkBoxOutsideKills
            // 
            this.checkBoxOutsideKills.AutoSize = true;
            this.checkBoxOutsideKills.Location = new System.Drawing.Point(19, 186);
            this.checkBoxOutsideKills.Name = "checkBoxOutsideKills";
            this.checkBoxOutsideKills.Size = new System.Drawing.Size(212, 17);
            this.checkBoxOutsideKills.TabIndex = 6;
            this.checkBoxOutsideKills.Text = "Include enemy kills from outside parties.";
            this.checkBoxOutsideKills.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 156);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(276, 27);
            this.label4.TabIndex = 5;
            this.label4.Text = "These settings affect the way in which the parser calculates statistics.";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(282, 56);
            this.label3.TabIndex = 4;
            this.label3.Text = resources.GetString("label3.Text");
            // 
            // checkBoxRawChat
            // 
            this.checkBoxRawChat.AutoSize = true;
            this.checkBoxRawChat.Location = new System.Drawing.Point(19, 98);
            this.checkBoxRawChat.Name = "checkBoxRawChat";
            this.checkBoxRawChat.Size = new System.Drawing.Size(94, 17);
            this.checkBoxRawChat.TabIndex = 3;
            this.checkBoxRawChat.Text = "Raw Chat Log";
            this.checkBoxRawChat.UseVisualStyleBackColor = true;
            // 
            // checkBoxChocobo
            // 
            this.checkBoxChocobo.AutoSize = true;
            this.checkBoxChocobo.Location = new System.Drawing.Point(152, 98);
            this.checkBoxChocobo.Name = "checkBoxChocobo";
            this.checkBoxChocobo.Size = new System.Drawing.Size(108, 17);
            this.checkBoxChocobo.TabIndex = 2;
            this.checkBoxChocobo.Text = "Chocobo Digging";
            this.checkBoxChocobo.UseVisualStyleBackColor = true;
            this.checkBoxChocobo.Visible = false;
            // 
            // checkBoxLoot
            // 
            this.checkBoxLoot.AutoSize = true;
            this.checkBoxLoot.Location = new System.Drawing.Point(152, 75);
            this.checkBoxLoot.Name = "checkBoxLoot";
            this.checkBoxLoot.Size = new System.Drawing.Size(92, 17);
            this.checkBoxLoot.TabIndex = 1;
            this.checkBoxLoot.Text = "Loot Statistics";
            this.checkBoxLoot.UseVisualStyleBackColor = true;
            // 
            // checkBoxBattleStats
            // 
            this.checkBoxBattleStats.AutoSize = true;
            this.checkBoxBattleStats.Location = new System.Drawing.Point(19, 75);
            this.checkBoxBattleStats.Name = "checkBoxBattleStats";
            this.checkBoxBattleStats.Size = new System.Drawing.Size(98, 17);
            this.checkBoxBattleStats.TabIndex = 0;
            this.checkBoxBattleStats.Text = "Battle Statistics";
            this.checkBoxBattleStats.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(160, 370);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(81, 25);
            this.buttonOK.TabIndex = 6;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(247, 370);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(84, 25);
            this.buttonCancel.TabIndex = 7;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // checkBoxSaveParse
            // 
            this.checkBoxSaveParse.AutoSize = true;
            this.checkBoxSaveParse.Location = new System.Drawing.Point(12, 22);
            this.checkBoxSaveParse.Name = "checkBoxSaveParse";
            this.checkBoxSaveParse.Size = new System.Drawing.Size(112, 17);
            this.checkBoxSaveParse.TabIndex = 8;
            this.checkBoxSaveParse.Text = "Save Parse to File";
            this.checkBoxSaveParse.UseVisualStyleBackColor = true;
            this.checkBoxSaveParse.CheckedChanged += new System.EventHandler(this.checkBoxSaveParse_CheckedChanged);
            // 
            // labelOutputDir
            // 
            this.labelOutputDir.AutoSize = true;
            this.labelOutputDir.Enabled = false;
            this.labelOutputDir.Location = new System.Drawing.Point(33, 40);
            this.labelOutputDir.Name = "labelOutputDir";
            this.labelOutputDir.Size = new System.Drawing.Size(71, 13);
            this.labelOutputDir.TabIndex = 9;
            this.labelOutputDir.Text = "Output Folder";
            // 
            // ParseFeaturesDialog
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(347, 407);
            this.Controls.Add(this.labelOutputDir);
            this.Controls.Add(this.checkBoxSaveParse);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.textBoxParseName);
            this.Controls.Add(this.labelFileName);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxOutputDir);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ParseFeaturesDialog";
            this.Text = "Create New Parse";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox textBoxOutputDir;
        private System.Windows.Forms.Button buttonBrowse;
        private System.Windows.Forms.Label labelFileName;
        private System.Windows.Forms.TextBox textBoxParseName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox checkBoxRawChat;
        private System.Windows.Forms.CheckBox checkBoxChocobo;
        private System.Windows.Forms.CheckBox checkBoxLoot;
        private System.Windows.Forms.CheckBox checkBoxBattleStats;
        private System.Windows.Forms.CheckBox checkBoxOutsideKills;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.CheckBox checkBoxSaveParse;
        private System.Windows.Forms.Label labelOutputDir;
        private System.Windows.Forms.CheckBox checkBoxSalvage;
        private System.Windows.Forms.CheckBox checkBoxZeroHits;
    }
}
