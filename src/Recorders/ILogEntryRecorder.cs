/*
 * Recorder contract: ResolveEntities maps parameter values to entities, and RecordEntry stores an
 * entry using such entities.
 */
namespace BraroVik.Recorders
{
    public interface ILogEntryRecorder
    {
        void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread);
        EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint);
    }
}
