using System;
using BraroVik;
using BraroVik.Interface;
using BraroVik.Serialization;
using BraroVik.Settings;
using DvsChatmon;

namespace DirectParse.Tests
{
    /// <summary>
    /// The program as its start joins it (ParserApp.Initialize, once a test run), and lines fed to the
    /// active parse as the chat monitor hands them on.
    /// </summary>
    internal static class TestApp
    {
        public static readonly ParseDisplayForm Form = ParserApp.Initialize();

        /// <summary>
        /// Starts a new parse that saves to no file, as File > Start new parse does.
        /// </summary>
        public static ParseInstance StartParse(ParseType Flags)
        {
            LocalSettings Settings = new LocalSettings(DataStore.FileMode.Create);
            Settings.OutputDirectory = null;
            Settings.ParseFlags = Flags;
            return Start(Settings);
        }

        public static ParseInstance Start(LocalSettings Settings)
        {
            // Touching Form makes sure ParserApp.Initialize has run before any parse starts.
            GC.KeepAlive(Form);
            // Stops any parse an earlier test left running, so each test starts clean.
            ParserApp.Stop(true);
            ParserApp.Start(Settings);
            return ParserApp.ActiveParse;
        }

        /// <summary>
        /// Feeds "code,text" lines; lines of one call share a conversation thread.
        /// </summary>
        public static void Feed(params string[] Lines)
        {
            // TickCount wraps negative after about 24.9 days; the unchecked cast then gives a
            // large value instead of throwing.
            uint Thread = (uint)Environment.TickCount;
            foreach (string Line in Lines)
            {
                // Every line needs a comma: with none, Comma is -1 and Substring throws. The code
                // before it must parse as a byte, 0 to 255.
                int Comma = Line.IndexOf(',');
                ParserApp.ActiveParse.LineDetected(new ChatLineInfo
                {
                    HeaderString = Line.Substring(0, Comma),
                    Time = DateTime.Now,
                    ChatCode = byte.Parse(Line.Substring(0, Comma)),
                    Text = Line.Substring(Comma + 1),
                    ConversationThread = Thread,
                });
            }
        }

        public static EntityInfo Player(string Name)
        {
            // Built against the parse active now, so call it only after the parse it queries has
            // started.
            return new EntityInfo(ParserApp.ActiveParse, Name, EntityType.Player);
        }
    }
}
