/*
 * Interfaces of the customizable-logic canvas, tree and logger, kept apart from
 * ARQ_LOADER_total.cs because they name the logic classes.
 */
using System.Collections.Generic;

namespace ALRIRIO
{
	public interface ICustomizableLogicLinePartsControl : Interface.ISelectableControl, Interface.ISelectable, Interface.IControl
	{
		bool IsFocused { get; }

		CustomizableLogicLine ParentLine { get; }

		void UpdateControl(bool bRedraw);
	}

	public interface ICustomizableLogicLogger
	{
		void LogWriterError(string strMessage);

		void LogWriter(string strMessage);

		void LogWriter(string strMessage, CustomizableLogicLog.LogTypes logType);

		void LogWriter(string strMessage, CustomizableLogicLog.LogTypes logType, int logLevel);

		void LogWriter(CustomizableLogicLog log);
	}

	public interface ICustomizableLogicUndoTarget : Interface.ISelectable
	{
		bool IsPossibleUndoDeleted { get; }

		void CreateSnapshot();

		CustomizableLogicUndoSnapshot CopySnapshot();

		void DeletePossibleUndo(CustomizableLogicUndoSnapshot undoSnapshot);

		void UndoMove(CustomizableLogicUndoSnapshot undoSnapshot);

		void UndoAdd(CustomizableLogicUndoSnapshot undoSnapshot);

		void UndoDelete(CustomizableLogicUndoSnapshot snapshot);

		void OnBufferRemoved(CustomizableLogicDef.UndoOperations eOperation, CustomizableLogicUndoSnapshot undoSnapshot);
	}

	public interface ICustomizableLogicWriteToInverterTarget
	{
		bool IsWriteTarget { get; }

		bool CollectWriteFunctionCode(CustomizableLogicInverterFunctionCodeList writeFuncCodeList);

		void SetCompareResult(bool bDifference);
	}

	public interface ICustomizableLogicXmlNodeParent
	{
		CustomizableLogicTreeNode Instance { get; }

		string ChildXmlTag { get; }

		CustomizableLogicXmlNode CreateChildNode();

		List<CustomizableLogicXmlNode> GetChildNodeList(bool bGetAllChildren);
	}
}
