// Stand-in for the DvsChatmon chat monitor library (which reads the running Final Fantasy XI
// client's chat log): one chat line as the monitor hands it on.
using System;

namespace DvsChatmon
{
    public class ChatLineInfo
    {
        public string HeaderString;
        public DateTime Time;
        public byte ChatCode;
        public string Text;
        public uint LineNumber;
        public uint ConversationThread;
    }
}
