/*
 * A control that can be selected: the layout and line parts of the logic canvas.
 */
namespace Interface
{
	public interface ISelectableControl : IControl, ISelectable
	{
	}
}
