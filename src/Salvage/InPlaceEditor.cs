/*
 * A text box with a browse button for editing a job rule in place. Text is turned into a
 * RuleEntry, whose constructor validates it. A valid entry raises EditingAccepted, while Escape,
 * empty text, or an invalid entry on leaving raises EditingCancelled. The browse button opens
 * JobChooserForm and writes the chosen jobs back as text.
 */
namespace BraroVik.Salvage
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BraroVik.Salvage;
    using JobCode = BraroVik.Salvage.PlayerInfo.Job;

    public class InPlaceEditor : UserControl
    {
        public delegate void OnEditAcceptedHandler(RuleEntry Entry);
        public delegate void OnEditCancelledHandler();
        private IContainer components = null;
        private TextBox textBoxEditor;
        private Button buttonBrowse;
        private SalvageInfo.Cell _CellType = SalvageInfo.Cell.Castellanus;

        public InPlaceEditor(SalvageInfo.Cell CellType)
        {
            InitializeComponent();
            _CellType = CellType;
        }

        public InPlaceEditor()
        {
            InitializeComponent();
        }

        public event OnEditCancelledHandler EditingCancelled;
        public event OnEditAcceptedHandler EditingAccepted;

        /// <summary>
        /// Text that fails to parse, for any exception, opens the chooser with an empty RuleEntry.
        /// The box changes only when the dialog returns OK, and no event is raised here.
        /// </summary>
        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            RuleEntry Entry = null;
            try
            {
                Entry = new RuleEntry(textBoxEditor.Text);
            }
            catch
            {
                Entry = new RuleEntry();
            }

            using (JobChooserForm Form = new JobChooserForm(Entry))
            {
                if (Form.ShowDialog() == DialogResult.OK)
                {
                    Entry = new RuleEntry(Form.SelectedJobs);
                    textBoxEditor.Text = Entry.ToString();
                }
            }
        }

        /// <summary>
        /// Leaving the control settles the edit. Non-empty text that parses is accepted, while
        /// empty text or an ArgumentException cancels. Other exception types are not caught and
        /// propagate.
        /// </summary>
        private void InPlaceEditor_Leave(object sender, EventArgs e)
        {
            bool EntryAvailable = false;
            RuleEntry Entry = null;

            if (textBoxEditor.Text != string.Empty)
            {
                try
                {
                    Entry = new RuleEntry(textBoxEditor.Text); // An invalid job specification cancels the edit.
                    EntryAvailable = true;
                }
                catch (ArgumentException)
                {
                }
            }

            if (EntryAvailable)
            {
                if (EditingAccepted != null)
                {
                    EditingAccepted(Entry);
                }
            }
            else if (EditingCancelled != null)
            {
                EditingCancelled();
            }
        }

        /// <summary>
        /// Only Enter ('\r') and Escape (27) act. Enter with text validates and accepts; an invalid
        /// entry shows a message box and raises neither event, so the editor stays open. Escape, or
        /// Enter on an empty box, cancels.
        /// </summary>
        private void textBoxEditor_KeyPress(object sender, KeyPressEventArgs evt)
        {
            if (evt.KeyChar == '\r' || evt.KeyChar == 27)
            {
                bool EntryAvailable = false;
                if (evt.KeyChar == '\r' && textBoxEditor.Text != string.Empty)
                {
                    EntryAvailable = true;
                }

                if (EntryAvailable)
                {
                    try
                    {
                        RuleEntry Entry = new RuleEntry(textBoxEditor.Text); // This will validate the string.
                        if (EditingAccepted != null)
                        {
                            EditingAccepted(Entry);
                        }
                    }
                    catch (Exception Except)
                    {
                        MessageBox.Show("Invalid job specification.  " + Except.Message);
                    }
                }
                else if (EditingCancelled != null)
                {
                    EditingCancelled();
                }
            }
        }

        public override string Text
        {
            get
            {
                return textBoxEditor.Text;
            }

            set
            {
                textBoxEditor.Text = value;
            }
        }

        public int SelectionStart
        {
            get
            {
                return textBoxEditor.SelectionStart;
            }

            set
            {
                textBoxEditor.SelectionStart = value;
            }
        }

        /// <summary>
        /// Focus that lands on the user control is passed to the text box, so typing goes straight
        /// into it.
        /// </summary>
        private void InPlaceEditor_Enter(object sender, EventArgs e)
        {
            textBoxEditor.Focus();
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
        /// The 186-pixel text box ends where the 33-pixel button starts at x 186. The box stretches
        /// with the control's width while the button stays anchored right.
        /// </summary>
        private void InitializeComponent()
        {
            this.textBoxEditor = new System.Windows.Forms.TextBox();
            this.buttonBrowse = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxEditor
            // 
            this.textBoxEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxEditor.Location = new System.Drawing.Point(0, 0);
            this.textBoxEditor.Name = "textBoxEditor";
            this.textBoxEditor.Size = new System.Drawing.Size(186, 20);
            this.textBoxEditor.TabIndex = 0;
            this.textBoxEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxEditor_KeyPress);
            // 
            // buttonBrowse
            // 
            this.buttonBrowse.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonBrowse.Location = new System.Drawing.Point(186, -1);
            this.buttonBrowse.Name = "buttonBrowse";
            this.buttonBrowse.Size = new System.Drawing.Size(33, 21);
            this.buttonBrowse.TabIndex = 1;
            this.buttonBrowse.Text = "...";
            this.buttonBrowse.UseVisualStyleBackColor = true;
            this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
            // 
            // InPlaceEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.buttonBrowse);
            this.Controls.Add(this.textBoxEditor);
            this.DoubleBuffered = true;
            this.Name = "InPlaceEditor";
            this.Size = new System.Drawing.Size(218, 19);
            this.Enter += new System.EventHandler(this.InPlaceEditor_Enter);
            this.Leave += new System.EventHandler(this.InPlaceEditor_Leave);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
