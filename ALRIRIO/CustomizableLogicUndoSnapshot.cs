/*
 * Base for undo snapshots; each subclass implements CreateCopy, which returns a snapshot.
 */
namespace ALRIRIO
{
    public abstract class CustomizableLogicUndoSnapshot
    {
        public abstract CustomizableLogicUndoSnapshot CreateCopy();
    }
}
