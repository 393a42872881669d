/*
 * Binding list of display/value pairs for a list control. SetDataSource sets the target's
 * ValueMember and DisplayMember to Item's property names, then assigns itself as DataSource. It
 * does this through reflection, so any object with those three settable properties works.
 */
using System.Reflection;
using System.Windows.Forms;
namespace CommonParts
{
    using System.ComponentModel;

    public class ListControlDataSource<TValue> : BindingList<ListControlDataSource<TValue>.Item>
    {
        public class Item
        {
            public string DisplayMember { get; set; }
            public TValue ValueMember { get; set; }
            public Item(string strDisplay, TValue value)
            {
                DisplayMember = strDisplay;
                ValueMember = value;
            }
        }
        const string DATA_SOURCE = "DataSource";
        const string DISPLAY_MENBER = "DisplayMember";
        const string VALUE_MENBER = "ValueMember";

        public Item Add(string strDisplay, TValue value)
        {
            var item = new Item(strDisplay, value);
            Add(item);
            return item;
        }

        public void SetDataSource(object target)
        {
            // Replaces whatever member names the control already had, such as the StepNum names
            // set in InitializeComponent; a target without these properties makes InvokeMember
            // throw.
            target.GetType().InvokeMember(VALUE_MENBER, BindingFlags.SetProperty, null, target, new object[] { VALUE_MENBER });
            target.GetType().InvokeMember(DISPLAY_MENBER, BindingFlags.SetProperty, null, target, new object[] { DISPLAY_MENBER });
            // The data source is assigned last, after both member names are in place.
            target.GetType().InvokeMember(DATA_SOURCE, BindingFlags.SetProperty, null, target, new object[] { this });
        }
    }
}
