/*
 * Hosts an HTML summary in a WebBrowser that fills the control, replacing the browser each time
 * new HTML is set.
 */
namespace BraroVik
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BraroVik;
    using Log;
    using Properties;
    using Serialization;

    public class SummaryForm : UserControl
    {
        private IContainer components = null;
        public WebBrowser webBrowserHtmlSummary;

        public SummaryForm()
        {
            this.InitializeComponent();

            // Do not leave any remenants in the tab space left over.
            this.Dock = DockStyle.Fill;
        }

        private void toolStripButtonSelectFields_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Builds a browser locked down like the designer one: no navigation, drops, context menu,
        /// shortcuts or script error dialogs.
        /// </summary>
        private WebBrowser InitializeWebBrowser()
        {
            WebBrowser Browser = new WebBrowser();

            Browser.AllowNavigation = false;
            Browser.AllowWebBrowserDrop = false;
            Browser.Dock = System.Windows.Forms.DockStyle.Fill;
            Browser.IsWebBrowserContextMenuEnabled = false;
            Browser.Location = new System.Drawing.Point(0, 0);
            Browser.MinimumSize = new System.Drawing.Size(20, 20);
            Browser.Name = "webBrowserHtmlSummary";
            Browser.ScriptErrorsSuppressed = true;
            Browser.Size = new System.Drawing.Size(715, 471);
            Browser.TabIndex = 0;
            Browser.WebBrowserShortcutsEnabled = false;

            return Browser;
        }

        /// <summary>
        /// Write-only, since there is no getter, so the current HTML must be read through
        /// webBrowserHtmlSummary.DocumentText.
        /// </summary>
        public string HtmlText
        {
            set
            {
                // A fresh browser gets the HTML and is added before the old one is removed and
                // disposed, so the control always holds a browser. The first set replaces the
                // designer-built one.
                WebBrowser Old = webBrowserHtmlSummary;
                webBrowserHtmlSummary = InitializeWebBrowser();
                webBrowserHtmlSummary.DocumentText = value;
                this.Controls.Add(webBrowserHtmlSummary);
                if (Old != null)
                {
                    // Pop the old one off.
                    this.Controls.Remove(Old);
                    Old.Dispose();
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

        private void InitializeComponent()
        {
            this.webBrowserHtmlSummary = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // webBrowserHtmlSummary
            // 
            this.webBrowserHtmlSummary.AllowNavigation = false;
            this.webBrowserHtmlSummary.AllowWebBrowserDrop = false;
            this.webBrowserHtmlSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowserHtmlSummary.IsWebBrowserContextMenuEnabled = false;
            this.webBrowserHtmlSummary.Location = new System.Drawing.Point(0, 0);
            this.webBrowserHtmlSummary.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowserHtmlSummary.Name = "webBrowserHtmlSummary";
            this.webBrowserHtmlSummary.ScriptErrorsSuppressed = true;
            this.webBrowserHtmlSummary.ScrollBarsEnabled = false;
            this.webBrowserHtmlSummary.Size = new System.Drawing.Size(837, 446);
            this.webBrowserHtmlSummary.TabIndex = 0;
            this.webBrowserHtmlSummary.WebBrowserShortcutsEnabled = false;
            // 
            // SummaryForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.webBrowserHtmlSummary);
            this.Name = "SummaryForm";
            this.Size = new System.Drawing.Size(837, 446);
            this.ResumeLayout(false);
        }
    }
}
