using ALRIRIO;
using Xunit;

public class UndoHistoryTests
{
	[Fact]
	public void UndoWalksBackAndDropsTheOldestWhenFull()
	{
		UndoFuncCodeRowCollection undo = new UndoFuncCodeRowCollection(3);
		undo.Save(1, "10.00", 10, 0, 0);
		undo.Save(2, "20.00", 20, 1, 0);
		Assert.Equal(2, undo.CurrentUndo.Row);
		Assert.True(undo.CurrentUndo.undoFlg);

		// one step back as LET_DataGridView_Undo does it
		undo.CurrentUndo.undoFlg = false;
		undo.index--;
		Assert.Equal(1, undo.CurrentUndo.Row);
		Assert.Equal("10.00", undo.CurrentUndo.stroldCodeVal);

		undo.Save(3, "30.00", 30, 0, 0);
		undo.Save(4, "40.00", 40, 0, 0);
		undo.Save(5, "50.00", 50, 0, 0);
		Assert.Equal(5, undo.CurrentUndo.Row);
		Assert.Equal(3, undo.undoMember[0].Row);   // rows 1 and 2 fell out
	}
}
