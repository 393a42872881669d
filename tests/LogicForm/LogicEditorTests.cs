using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ALRIRIO;
using Xunit;

public class LogicEditorTests
{
	static LogicEditorTests()
	{
		CustomizableLogicIni.Read();
	}

	static CustomizableLogicForm NewProject()
	{
		var info = new CustomizableLogicInverterInfo();
		info.CopyFrom(CustomizableLogicIni.STARTUP.Inverter);
		var form = new CustomizableLogicForm(true, info);
		form.Show();
		return form;
	}

	static T Find<T>(Control parent) where T : Control
	{
		foreach (Control c in parent.Controls)
		{
			if (c is T) return (T)c;
			T found = Find<T>(c);
			if (found != null) return found;
		}
		return null;
	}

	static CustomizableLogicCanvasControl Canvas(CustomizableLogicForm form)
	{
		return Find<CustomizableLogicCanvasControl>(Find<CustomizableLogicTabControl>(form).SelectedCustomizableLogicTabPage);
	}

	static CustomizableLogicCommentControl AddComment(CustomizableLogicCanvasControl canvas, string text, Point location)
	{
		var comment = new CustomizableLogicCommentControl();
		comment.Comment = text;
		comment.Location = location;
		canvas.AddSymbolControl(comment, true);
		canvas.FixAddUndoBuffer();
		return comment;
	}

	static CustomizableLogicCommentControl[] Comments(CustomizableLogicCanvasControl canvas)
	{
		return canvas.Controls.OfType<CustomizableLogicCommentControl>().Where(c => !c.IsPossibleUndoDeleted).ToArray();
	}

	static void Key(CustomizableLogicCanvasControl canvas, Keys keys)
	{
		canvas.SendKeyEvent(new KeyEventArgs(keys));
	}

	[Fact]
	public void ProjectSavedAndReopenedIsEqual()
	{
		int g = CustomizableLogicIni.LAYOUT.GridLength;
		string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".cmx");
		// Written indented, as the program writes its projects.
		System.Xml.Linq.XDocument.Parse(
			"<?xml version=\"1.0\" encoding=\"utf-8\"?><CustomizableLogic><TargetInverter>" +
			"<KisyuCode>1</KisyuCode><GenerationCode>3</GenerationCode><RegionCode>0</RegionCode><VoltageCode>2</VoltageCode>" +
			"<Capacity>0.75</Capacity><MaxNumStep>10</MaxNumStep></TargetInverter><Assigned>False</Assigned>" +
			"<Tree><Project><Explanation /></Project><Programs><Program><RelativePath>\\P1</RelativePath><Name>P1</Name>" +
			"<Explanation>x</Explanation></Program><Expanded>True</Expanded></Programs><FunctionBlocks><Expanded>True</Expanded></FunctionBlocks></Tree>" +
			"<Tabs><Tab relativepath=\"\\P1\"><Scale>100</Scale><Symbols><Symbol type=\"Comment\"><SymbolID>0</SymbolID>" +
			"<Location>" + (4 * g) + "," + (2 * g) + "</Location><Comment>hello</Comment></Symbol></Symbols><Lines /></Tab></Tabs></CustomizableLogic>").Save(path);

		var first = new CustomizableLogicForm(false, null);
		Assert.True(first.Open(path));
		Assert.Equal(Path.GetFullPath(path), first.FileName);
		Assert.Equal(Path.GetFileName(path), Find<CustomizableLogicTreeView>(first).ProjectName);
		var comment = Comments(Canvas(first)).Single();
		Assert.Equal("hello", comment.Comment);
		comment.Selected = true;
		Message msg = new Message();
		Assert.True(Canvas(first).SendCmdKey(ref msg, Keys.Right));
		first.Save();
		string saved = File.ReadAllText(path);
		first.Dispose();

		var second = new CustomizableLogicForm(false, null);
		Assert.True(second.Open(path));
		Assert.Equal(new Point(5 * g, 2 * g), Comments(Canvas(second)).Single().Draggable.Scale100Location);
		second.Save();
		Assert.Equal(saved, File.ReadAllText(path));
		second.Dispose();
		File.Delete(path);
	}

	[Fact]
	public void ClipboardPastesOneGridStepAwayAndUndoRemovesThePaste()
	{
		int g = CustomizableLogicIni.LAYOUT.GridLength;
		var form = NewProject();
		var canvas = Canvas(form);
		var a = AddComment(canvas, "a", new Point(2 * g, 2 * g));
		var b = AddComment(canvas, "b", new Point(6 * g, 2 * g));
		a.Selected = true;
		b.Selected = true;
		Key(canvas, Keys.Control | Keys.C);
		Key(canvas, Keys.Control | Keys.V);
		var pasted = Comments(canvas).Where(c => c != a && c != b).OrderBy(c => c.Left).ToArray();
		Assert.Equal(new[] { "a", "b" }, pasted.Select(c => c.Comment));
		Assert.Equal(new Point(3 * g, 3 * g), pasted[0].Draggable.Scale100Location);
		Assert.Equal(new Point(7 * g, 3 * g), pasted[1].Draggable.Scale100Location);

		Key(canvas, Keys.Control | Keys.Z);
		Assert.Equal(2, Comments(canvas).Length);
		form.Dispose();
	}

	[Fact]
	public void UndoRestoresMovedAndDeletedSymbols()
	{
		int g = CustomizableLogicIni.LAYOUT.GridLength;
		var form = NewProject();
		var canvas = Canvas(form);
		var a = AddComment(canvas, "a", new Point(2 * g, 2 * g));
		a.Selected = true;
		Message msg = new Message();
		canvas.SendCmdKey(ref msg, Keys.Down);
		Assert.Equal(new Point(2 * g, 3 * g), a.Draggable.Scale100Location);
		Key(canvas, Keys.Control | Keys.Z);
		Assert.Equal(new Point(2 * g, 2 * g), a.Draggable.Scale100Location);

		a.Selected = true;
		Key(canvas, Keys.Delete);
		Assert.Empty(Comments(canvas));
		Key(canvas, Keys.Control | Keys.Z);
		Assert.Same(a, Comments(canvas).Single());
		form.Dispose();
	}

	[Fact]
	public void GridSnapping()
	{
		int g = CustomizableLogicIni.LAYOUT.GridLength;
		// view point at 100%: nearest grid point
		Assert.Equal(new Point(3 * g, 0), CustomizableLogicFunc.Convert_GridPoint(new Point(3 * g - g / 2 + 1, g / 2 - 1), 100));
		// at 200% a view distance of 3g is 1.5g at 100%, which rounds up to 2g
		Assert.Equal(new Point(2 * g, g), CustomizableLogicFunc.Convert_GridPoint(new Point(3 * g, 2 * g), 200));
		Assert.Equal(new Point(4 * g, 2 * g), CustomizableLogicFunc.Convert_ViewPointWithGrid(new Point(3 * g, 2 * g - 1), 200));
		// widths are rounded up to whole grid steps
		Assert.Equal(2 * g, CustomizableLogicFunc.GetNearyGridPoint(g + 1, 100, true));
		Assert.Equal(g, CustomizableLogicFunc.GetNearyGridPoint(g + 1, 100));
		Rectangle area = CustomizableLogicFunc.ExtendPointByHarfGrid(new Point(5 * g, 5 * g), 100);
		Assert.True(area.Contains(5 * g + g / 2 - 1, 5 * g));
		Assert.False(area.Contains(6 * g, 5 * g));
	}

	[Fact]
	public void FloatedTabReturnsToTheTabControl()
	{
		var form = NewProject();
		var tabs = Find<CustomizableLogicTabControl>(form);
		var canvas = Canvas(form);
		tabs.IsolateSelectedTabPage(form);
		Assert.Empty(tabs.TabPages);
		var floating = Application.OpenForms.OfType<CustomizableLogicFloatingTab>().Single();
		Find<ToolStrip>(floating).Items[0].PerformClick();
		Assert.Same(canvas, Canvas(form));
		form.Dispose();
	}

	[Fact]
	public void LineStartedWithoutADirectionRunsRight()
	{
		int g = CustomizableLogicIni.LAYOUT.GridLength;
		var form = NewProject();
		var line = new CustomizableLogicLine(Canvas(form), new Point(4 * g, 4 * g), null, null, null);
		Assert.Equal(new Point(6 * g, 4 * g), line.Connector5.CenterLocation);
		form.Dispose();
	}

	[Fact]
	public void LogicWithoutAStepFunctionIsSaved()
	{
		var form = NewProject();
		var canvas = Canvas(form);
		var logic = new CustomizableLogicLogicControl(null);
		canvas.AddSymbolControl(logic, true);
		var text = new StringWriter();
		using (var writer = System.Xml.XmlWriter.Create(text))
		{
			writer.WriteStartElement("Tab");
			canvas.WriteXml(writer);
			writer.WriteEndElement();
		}
		Assert.Contains("<Parameter2>", text.ToString());
		form.Dispose();
	}
}
