/*
 * Lets the user pick an export file and which summaries to include, then writes them as one HTML
 * page. Loading the form proposes a timestamped name under an Exports folder in the current
 * directory, and Browse can replace it. OK first validates the path, creating its directory if
 * needed. It then builds one summary builder per checked box from ParserApp.ActiveParse, joins
 * their output and wraps it with HtmlWrapper before writing. Cancel closes the dialog through the
 * button's DialogResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;


namespace BraroVik.Interface
{
    public partial class ExportOptionsDialog : Form
    {
        public ExportOptionsDialog()
        {
            this.InitializeComponent();
        }

        private void ExportOptionsDialog_Load(object sender, EventArgs e)
        {
            DateTime Now = DateTime.Now;
            // D2 and D4 pad with zeros, so day 5, month 3, hour 9 and minute 7 give
            // "SavedParse--05_03_<four-digit year>--0907.html"; two exports within the same minute
            // propose the same name.
            string FileName = string.Format("SavedParse--{0:D2}_{1:D2}_{2:D4}--{3:D2}{4:D2}.html",Now.Day, Now.Month,Now.Year, Now.Hour, Now.Minute);

            textBoxExportFileName.Text = Environment.CurrentDirectory + @"\Exports\" + FileName;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog ExportFileDialog = new SaveFileDialog())
            {
                ExportFileDialog.AddExtension = true;
                ExportFileDialog.CheckFileExists = false;
                // Neither the file nor the folder has to exist, because PreExportHtml creates a
                // missing directory; OverwritePrompt still asks before an existing file is chosen.
                ExportFileDialog.CheckPathExists = false;
                ExportFileDialog.CreatePrompt = false;
                ExportFileDialog.DefaultExt = ".html";
                ExportFileDialog.InitialDirectory = Environment.CurrentDirectory + @"\Exports";
                ExportFileDialog.OverwritePrompt = true;
                ExportFileDialog.RestoreDirectory = true;
                ExportFileDialog.SupportMultiDottedExtensions = true;
                ExportFileDialog.Title = "Export Html Parse";
                ExportFileDialog.ValidateNames = true;

                if (ExportFileDialog.ShowDialog() == DialogResult.OK)
                {
                    textBoxExportFileName.Text = ExportFileDialog.FileName;
                }
            }
        }

        /// <summary>
        /// Returns true only when Path ends in a file name and splits at its last backslash into a
        /// rooted directory and a file name, neither containing invalid characters. On failure it
        /// shows the reason in a message box and returns false. Example: "C:\Exports\a.html" splits
        /// at index 10 into "C:\Exports" and "a.html".
        /// </summary>
        private bool PreExportHtml(string Path)
        {
            //validate the export path
            try
            {
                if (Path.EndsWith(@"\"))
                {
                    throw new Exception("The path specified must end with a valid filename.");
                }

                //find the index of the last seperator
                int FileIndex = Path.LastIndexOf(@"\");

                // A bare name such as "a.html" has no backslash and is rejected here; a relative
                // one such as "Exports\a.html" passes this check but fails the rooted check below.
                if (FileIndex == -1)
                {
                    throw new Exception("The path specified must contain absolute path information.");
                }

                string DirPath = Path.Substring(0, FileIndex);
                string FileName = Path.Substring(FileIndex + 1);

                //does our filename contain invalid chars?
                if (FileName.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) != -1)
                {
                    throw new Exception(string.Format("The filename {0} contains invalid characters.", FileName));
                }

                if (DirPath.IndexOfAny(System.IO.Path.GetInvalidPathChars()) != -1)
                {
                    throw new Exception(string.Format("The path {0} contains invalid characters.", DirPath));
                }

                //is our path valid and does it contain file info?
                if (!System.IO.Path.IsPathRooted(DirPath))
                {
                    throw new Exception("The path specified must contain absolute path information.");
                }

                //does the directory exist?
                if (!System.IO.Directory.Exists(DirPath))
                {
                    // The directory is created during validation, before any file is opened, so it
                    // remains even when the export stops later because no fields are selected.
                    System.IO.Directory.CreateDirectory(DirPath);
                }

            }
            catch (Exception Ex)
            {
                string Message = string.Format("An error occured while saving the file.  {0}", Ex.Message);
                MessageBox.Show(Message, "File Error");
                return false;
            }

            return true;
        }

        private void buttonOK_Click(object sender, EventArgs Args)
        {
            if (!this.PreExportHtml(this.textBoxExportFileName.Text))
            {
                return;
            }

            //Initialize the builders...
            List<IHtmlSummaryBuilder> Builders = new List<IHtmlSummaryBuilder>();

            // Builders are added in a fixed order (battle statistics, item summary, by item, by
            // enemy), and that is the order of the sections in the file.
            if (this.checkBoxBattleStats.Checked)
            {
                Builders.Add(new AllMeleeHtmlSummaryBuilder(ParserApp.ActiveParse, ParserApp.AppSettings.ReportFields, true));
            }
            if (this.checkBoxItemSummary.Checked)
            {
                Builders.Add(new LootSummaryBuilder(ParserApp.ActiveParse, LootSummaryBuilder.HtmlBuildMode.GlobalSummary));
            }
            if (this.checkBoxItemSortedItem.Checked)
            {
                Builders.Add(new LootSummaryBuilder(ParserApp.ActiveParse, LootSummaryBuilder.HtmlBuildMode.ByItem));
            }
            if (this.checkBoxItemSortedEnemy.Checked)
            {
                Builders.Add(new LootSummaryBuilder(ParserApp.ActiveParse, LootSummaryBuilder.HtmlBuildMode.ByEnemy));
            }

            // Checked after validation, so with every box cleared no file is opened, although the
            // directory may already exist.
            if (Builders.Count == 0)
            {
                MessageBox.Show("No export fields selected.");
                return;
            }

            //builders are ready, save the file...
            System.IO.StreamWriter Writer = null;
            try
            {
                // Passing false truncates an existing file; an overwrite was confirmed only if the
                // name came from Browse, since a typed name gets no prompt.
                Writer = new System.IO.StreamWriter(this.textBoxExportFileName.Text, false);

                //generate the html blob
                StringBuilder SummaryBuilder = new StringBuilder();
                foreach (IHtmlSummaryBuilder Builder in Builders)
                {
                    SummaryBuilder.Append(Builder.BuildSummary());
                    // Two line breaks follow every section, including the last.
                    SummaryBuilder.Append("<br/><br/>");
                }

                string WrappedHtml = HtmlWrapper.WrapHtml(SummaryBuilder.ToString());
                Writer.Write(WrappedHtml);

                // These run inside try, so they are skipped when building or writing throws and
                // the dialog stays open for another attempt; the finally block still flushes and
                // closes the writer after Close.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception Ex)
            {
                //notify the user...
                MessageBox.Show("An error occured while saving the file.  " + Ex.Message);
            }
            finally
            {
                //no matter what, flush and close!
                if (Writer != null)
                {
                    Writer.Flush();
                    Writer.Close();
                    Writer.Dispose();
                }
            }
        }

        /// <summary>
        /// The designer sets this button's DialogResult to Cancel, which closes the modal dialog
        /// without any code here.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            //do nothing
        }

        /// <summary>
        /// Disposes the designer's component container along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        
    }
}
