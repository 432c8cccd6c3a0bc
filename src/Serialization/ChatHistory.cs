/*
 * Keeps recent chat lines ordered by time and then line number, capped at 10000. LineIncoming
 * wraps each line in a ChatHistoryLine keyed by a PrivateKey, trims the earliest line once the cap
 * is passed, and raises OnLineCountChanged when the count grows. Clear raises the same event with
 * 0. The indexer reads lines in the sorted order.
 */
namespace BraroVik.Serialization
{
    using System;
    using System.Collections.Generic;

    public class ChatHistoryLine
    {
        private byte _ChatCode = 0x00;
        private uint _LineNumber = 0x00;
        private uint _ConversationThread = 0x00;
        private string _Text = string.Empty;
        private DateTime _Time = DateTime.MinValue;

        public ChatHistoryLine(DateTime Time, byte ChatCode, string Text, uint LineNumber, uint ConversationThread)
        {
            _Time = Time;
            _ChatCode = ChatCode;
            _Text = Text;
            _LineNumber = LineNumber;
            _ConversationThread = ConversationThread;
        }

        public byte ChatCode
        {
            get
            {
                return _ChatCode;
            }
        }

        public uint LineNumber
        {
            get
            {
                return _LineNumber;
            }
        }

        public uint ConversationThread
        {
            get
            {
                return _ConversationThread;
            }
        }

        public string Text
        {
            get
            {
                return _Text;
            }
        }

        public DateTime Time
        {
            get
            {
                return _Time;
            }
        }
    }

    public class ChatHistory
    {
        // Used exclusively for hash table key uniqueness.
        internal class PrivateKey : IComparable
        {
            public DateTime _Time = DateTime.MinValue;
            public UInt32 _LineNumber = 0x00;

            public PrivateKey(DateTime Time, uint LineNumber)
            {
                _Time = Time;
                _LineNumber = LineNumber;
            }

            public override int GetHashCode()
            {
                return _Time.GetHashCode() ^ _LineNumber.GetHashCode();
            }

            public int CompareTo(object obj)
            {
                PrivateKey ToCompare = (PrivateKey)obj;
                int Retval = _Time.CompareTo(ToCompare._Time);
                if (Retval != 0)
                {
                    return Retval;
                }

                return _LineNumber.CompareTo(ToCompare._LineNumber);
            }
        }

        public delegate void LineCountChangedCallback(int NewLineCount);
        private SortedList<PrivateKey, ChatHistoryLine> _History = null;
        private Dictionary<ChatHistoryFilterMode, int> _LineCountCache = null;

        public ChatHistory()
        {
            _History = new SortedList<PrivateKey, ChatHistoryLine>();
            _LineCountCache = new Dictionary<ChatHistoryFilterMode, int>();
        }

        public ChatHistoryLine this[int Index]
        {
            get
            {
                // Index 0 is the earliest line; an index outside 0 to count-1 throws
                // ArgumentOutOfRangeException.
                return _History.Values[Index];
            }
        }

        public event LineCountChangedCallback OnLineCountChanged;

        public void Clear()
        {
            // Handlers are told 0 before the list is emptied, so GetLineCount still returns the
            // old count inside a handler.
            if (OnLineCountChanged != null)
            {
                OnLineCountChanged(0);
            }

            _History.Clear();
        }

        public int GetLineCount()
        {
            return _History.Count;
        }

        public void LineIncoming(DateTime Time, byte ChatCode, string Text, uint LineNumber, uint ConversationThread)
        {
            PrivateKey Key = new PrivateKey(Time, LineNumber);
            // Add throws ArgumentException when a line with the same time and line number is
            // already stored.
            _History.Add(Key, new ChatHistoryLine(Time, ChatCode, Text, LineNumber, ConversationThread));

            // For statistical purpose, we only need to keep the last 10K at the most.
            int LineCount = _History.Count;
            _LineCountCache[ChatHistoryFilterMode.All] = Math.Min(LineCount, 10000);
            // The count before each call is at most 10000. At 10001, RemoveAt(0) drops the
            // earliest-sorted line, which is the new one if it is older than all others. The count
            // returns to 10000 and no event is raised.
            if (LineCount > 10000)
            {
                // Too big, toss.
                _History.RemoveAt(0);
            }
            else
            {
                if (OnLineCountChanged != null)
                {
                    OnLineCountChanged(LineCount);
                }
            }
        }
    }
}
