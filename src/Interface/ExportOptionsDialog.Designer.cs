namespace BraroVik.Interface
{
    partial class ExportOptionsDialog
    {
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.checkBoxBattleStats = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBoxItemSortedEnemy = new System.Windows.Forms.CheckBox();
            this.checkBoxItemSortedItem = new System.Windows.Forms.CheckBox();
            this.checkBoxItemSummary = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxExportFileName = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.checkBoxBattleStats);
            this.groupBox1.Location = new System.Drawing.Point(12, 86);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(317, 50);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Battle Stats";
            // 
            // checkBoxBattleStats
            // 
            this.checkBoxBattleStats.AutoSize = true;
            this.checkBoxBattleStats.Checked = true;
            this.checkBoxBattleStats.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxBattleStats.Location = new System.Drawing.Point(12, 19);
            this.checkBoxBattleStats.Name = "checkBoxBattleStats";
            this.checkBoxBattleStats.Size = new System.Drawing.Size(98, 17);
            this.checkBoxBattleStats.TabIndex = 0;
            this.checkBoxBattleStats.Text = "Battle Statistics";
            this.checkBoxBattleStats.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 70);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(173, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Select the fields you wish to export.";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBoxItemSortedEnemy);
            this.groupBox2.Controls.Add(this.checkBoxItemSortedItem);
            this.groupBox2.Controls.Add(this.checkBoxItemSummary);
            this.groupBox2.Location = new System.Drawing.Point(12, 142);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(317, 94);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Item Stats";
            // 
            // checkBoxItemSortedEnemy
            // 
            this.checkBoxItemSortedEnemy.AutoSize = true;
            this.checkBoxItemSortedEnemy.Checked = true;
            this.checkBoxItemSortedEnemy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItemSortedEnemy.Location = new System.Drawing.Point(15, 67);
            this.checkBoxItemSortedEnemy.Name = "checkBoxItemSortedEnemy";
            this.checkBoxItemSortedEnemy.Size = new System.Drawing.Size(106, 17);
            this.checkBoxItemSortedEnemy.TabIndex = 2;
            this.checkBoxItemSortedEnemy.Text = "Sorted by Enemy";
            this.checkBoxItemSortedEnemy.UseVisualStyleBackColor = true;
            // 
            // checkBoxItemSortedItem
            // 
            this.checkBoxItemSortedItem.AutoSize = true;
            this.checkBoxItemSortedItem.Checked = true;
            this.checkBoxItemSortedItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItemSortedItem.Location = new System.Drawing.Point(15, 44);
            this.checkBoxItemSortedItem.Name = "checkBoxItemSortedItem";
            this.checkBoxItemSortedItem.Size = new System.Drawing.Size(94, 17);
            this.checkBoxItemSortedItem.TabIndex = 1;
            this.checkBoxItemSortedItem.Text = "Sorted by Item";
            this.checkBoxItemSortedItem.UseVisualStyleBackColor = true;
            // 
            // checkBoxItemSummary
            // 
            this.checkBoxItemSummary.AutoSize = true;
            this.checkBoxItemSummary.Checked = true;
            this.checkBoxItemSummary.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxItemSummary.Location = new System.Drawing.Point(15, 21);
            this.checkBoxItemSummary.Name = "checkBoxItemSummary";
            this.checkBoxItemSummary.Size = new System.Drawing.Size(69, 17);
            this.checkBoxItemSummary.TabIndex = 0;
            this.checkBoxItemSummary.Text = "Summary";
            this.checkBoxItemSummary.UseVisualStyleBackColor = true;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(151, 248);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(86, 29);
            this.buttonOK.TabIndex = 3;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(243, 248);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(86, 29);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(171, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Select a name for the exported file.";
            // 
            // textBoxExportFileName
            // 
            this.textBoxExportFileName.Location = new System.Drawing.Point(15, 34);
            this.textBoxExportFileName.Name = "textBoxExportFileName";
            this.textBoxExportFileName.Size = new System.Drawing.Size(237, 20);
            this.textBoxExportFileName.TabIndex = 6;
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Location = new System.Drawing.Point(258, 34);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(71, 22);
            this.buttonBrowse.TabIndex = 7;
            this.buttonBrowse.Text = "Browse";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // ExportOptionsDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(341, 289);
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxExportFileName);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "ExportOptionsDialog";
            this.Text = "Export Parse";
            this.Load += new System.EventHandler(this.ExportOptionsDialog_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox checkBoxBattleStats;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBoxItemSortedEnemy;
        private System.Windows.Forms.CheckBox checkBoxItemSortedItem;
        private System.Windows.Forms.CheckBox checkBoxItemSummary;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxExportFileName;
        private System.Windows.Forms.Button buttonBrowse;
    }
}
