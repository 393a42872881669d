using System.Windows.Forms;
using CommonParts;
using Xunit;

public class CommonFuncTests
{
	// The property dialogs refuse a text longer than the box's MaxLength in Shift-JIS bytes.
	[Fact]
	public void TextLengthIsCountedInShiftJisBytes()
	{
		TextBox box = new TextBox();
		box.MaxLength = 4;
		box.Text = "abcd";
		Assert.True(ControlFunc.IsInnerLength(box));
		box.Text = "\u3042\u3044\u3046";
		Assert.False(ControlFunc.IsInnerLength(box));
	}
}
