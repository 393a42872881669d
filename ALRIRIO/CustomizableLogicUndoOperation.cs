/*
 * One undoable step of the canvas: an operation type and the items it touched, each with the
 * snapshot taken when it was added. Fix, Undo and RemoveIt pass the operation type on to every
 * item; Undo goes through the items in reverse order of addition.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
    /// <summary>
    /// Undo operation (one step)
    /// </summary>
    public class CustomizableLogicUndoOperation
    {
        private CustomizableLogicDef.UndoOperations m_eOperation;
        private List<CustomizableLogicUndoData> m_dataList = new List<CustomizableLogicUndoData>();

        public CustomizableLogicUndoOperation(CustomizableLogicDef.UndoOperations eOperation)
        {
            m_eOperation = eOperation;
        }

        /// <summary>
        /// Adds a target (keeps a snapshot of that moment)
        /// </summary>
        public void AddTarget(ICustomizableLogicUndoTarget undoTarget)
        {
            m_dataList.Add(new CustomizableLogicUndoData(undoTarget));
        }

        /// <summary>
        /// Fixes the operation
        /// </summary>
        public void Fix()
        {
            foreach (CustomizableLogicUndoData data in m_dataList)
            {
                data.Fix(m_eOperation);
            }
        }

        /// <summary>
        /// Undoes the operation
        /// </summary>
        public void Undo()
        {
            for (int i = m_dataList.Count - 1; i >= 0; i--)
            {
                m_dataList[i].Undo(m_eOperation);
            }
        }

        /// <summary>
        /// Notifies that it left the buffer
        /// </summary>
        public void RemoveIt()
        {
            foreach (CustomizableLogicUndoData data in m_dataList)
            {
                data.RemoveIt(m_eOperation);
            }
        }
    }
}
