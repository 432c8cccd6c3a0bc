// Stand-in for the DvsChatmon chat monitor library. The real library reads the chat log out of the
// running Final Fantasy XI client; this one reads chat lines appended to a text file named by the
// environment variable DIRECTPARSE_CHATLOG. One line a chat line: the chat code in decimal, a comma,
// the text (for example "20,Abc hits the Goblin Thug for 35 points of damage."). The line number
// counts up; the header is the part before the text; lines of one chat code in a row share a
// conversation thread. Lines are handed on from a Windows Forms timer, so on the UI thread.
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace DvsChatmon
{
    public class ChatMonitor : IDisposable
    {
        public const string FileVariable = "DIRECTPARSE_CHATLOG";

        public delegate void LineDetectedCallback(ChatLineInfo Line);
        public event LineDetectedCallback OnLineDetected;

        private string _FileName;
        private long _Position;
        private string _Partial = string.Empty;
        private uint _LineNumber;
        private uint _Thread;
        private int _LastCode = -1;
        private Timer _Timer;

        /// <summary>
        /// Watches the given file from its current end.
        /// </summary>
        public ChatMonitor(string FileName)
        {
            _FileName = FileName;
            _Position = File.Exists(FileName) ? new FileInfo(FileName).Length : 0;
            _Timer = new Timer();
            _Timer.Interval = 250;
            _Timer.Tick += delegate { ReadNewLines(); };
            _Timer.Start();
        }

        private void ReadNewLines()
        {
            if (!File.Exists(_FileName))
                return;

            using (FileStream Stream = new FileStream(_FileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                if (Stream.Length < _Position)
                    _Position = 0;
                Stream.Seek(_Position, SeekOrigin.Begin);
                byte[] Buffer = new byte[Stream.Length - _Position];
                int Read = Stream.Read(Buffer, 0, Buffer.Length);
                _Position += Read;
                _Partial += Encoding.UTF8.GetString(Buffer, 0, Read);
            }

            int End;
            while ((End = _Partial.IndexOf('\n')) >= 0)
            {
                string Line = _Partial.Substring(0, End).TrimEnd('\r');
                _Partial = _Partial.Substring(End + 1);
                HandLineOn(Line);
            }
        }

        private void HandLineOn(string Line)
        {
            int Comma = Line.IndexOf(',');
            byte Code;
            if (Comma < 0 || !byte.TryParse(Line.Substring(0, Comma), out Code))
                return;

            if (Code != _LastCode)
                _Thread++;
            _LastCode = Code;

            ChatLineInfo Info = new ChatLineInfo();
            Info.HeaderString = Line.Substring(0, Comma);
            Info.Time = DateTime.Now;
            Info.ChatCode = Code;
            Info.Text = Line.Substring(Comma + 1);
            Info.LineNumber = ++_LineNumber;
            Info.ConversationThread = _Thread;

            if (OnLineDetected != null)
                OnLineDetected(Info);
        }

        public void Dispose()
        {
            _Timer.Dispose();
        }
    }
}
