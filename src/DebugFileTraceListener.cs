/*
 * Writes trace output to a file in the current directory, replacing any file of that name when the
 * listener is created, and flushes after every write. WriteLine prefixes each line with an
 * optional timestamp, and a Write that follows a WriteLine gets the same prefix, so a line built
 * from several Write calls is stamped only at its start. Errors while writing are swallowed.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;

namespace BraroVik
{
    class DebugFileTraceListener : TraceListener
    {

        private StreamWriter _DebugWriter;
        private string _FilePath;
        /// <summary>
        /// True after a WriteLine, so the next Write knows it starts a fresh line; it starts false,
        /// so a Write before any WriteLine gets no prefix.
        /// </summary>
        private bool _JustWroteLine;

        public DebugFileTraceListener(string FileName)
        {
            this._FilePath = Environment.CurrentDirectory + @"\" + FileName;
            this._DebugWriter = new StreamWriter(this._FilePath, false);
        }

        /// <summary>
        /// The " - " separator is added whether or not the DateTime option is set, so with no
        /// options "abc" becomes " - abc".
        /// </summary>
        private string PrependOptionalFields(string Message)
        {
            StringBuilder Builder = new StringBuilder();

            if ((base.TraceOutputOptions & TraceOptions.DateTime) == TraceOptions.DateTime)
            {
                Builder.Append(DateTime.Now.ToString());
            }

            Builder.Append(" - ");
            Builder.Append(Message);

            return Builder.ToString();
        }

        public override void Write(string message)
        {
            try
            {
                if (this._JustWroteLine)
                {
                    message = this.PrependOptionalFields(message);
                }
                this._DebugWriter.Write(message);
                this._DebugWriter.Flush();
                this._JustWroteLine = false;
            }
            catch
            {
                //debug isn't working
            }
        }

        public override void WriteLine(string message)
        {
            try
            {
                message = this.PrependOptionalFields(message);
                this._DebugWriter.WriteLine(message);
                this._DebugWriter.Flush();
                this._JustWroteLine = true;
            }
            catch
            {
                //debug isn't working
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (this._DebugWriter != null)
            {
                this._DebugWriter.Flush();
                this._DebugWriter.Close();
                this._DebugWriter.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
