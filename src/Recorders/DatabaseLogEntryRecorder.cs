/*
 * Abstract recorder base: subclasses implement both recording a parsed entry with its entities and
 * thread, and resolving entities from parameters.
 */
using System;

namespace BraroVik.Recorders
{
    public abstract class DatabaseLogEntryRecorder : ILogEntryRecorder
    {
        public abstract void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, UInt32 ConversationThread);
        public abstract EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint);
    }
}
