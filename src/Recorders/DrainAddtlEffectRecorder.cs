/*
 * Recorder that records nothing: RecordEntry does no work and ResolveEntities returns an empty
 * array, so entries handled by it leave the database untouched and yield no entities.
 */
namespace BraroVik.Recorders
{
    class DrainAddtlEffectRecorder : DatabaseLogEntryRecorder
    {
        public DrainAddtlEffectRecorder()
        {
            // Empty Constructor
        }

        public override void RecordEntry(ParseInstance Parse, string[] ParamValues, EntityInfo[] Entities, uint ConversationThread)
        {
            // Empty implementation            
        }

        public override EntityInfo[] ResolveEntities(ParseInstance Parse, string[] ParamValues, AmbiguousEntityType TypeHint)
        {
            // Empty implementation

            return new EntityInfo[0];
        }
    }
}
