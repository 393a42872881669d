/*
 * TreeNode subclass that raises TextChanged when Text is set through this type, provides Select to
 * make the node current in its tree, and declares empty expand/collapse hooks for subclasses.
 */
using System;
using System.Windows.Forms;

namespace CustomControl
{
    public class ExtensionTreeNode : TreeNode
    {
        /// <summary>
        /// Declared with new, so a set through a TreeNode reference skips this and raises no event.
        /// </summary>
        public new string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                this.OnTextChanged(new EventArgs());
            }
        }

        public event EventHandler TextChanged;

        public void Select()
        {
            if (this.TreeView != null)
            {
                this.TreeView.SelectedNode = this;
            }
        }

        protected virtual void OnTextChanged(EventArgs e)
        {
            if (this.TextChanged != null)
            {
                TextChanged(this, e);
            }
        }

        public virtual void OnAfterExpand(TreeViewEventArgs e)
        {

        }

        public virtual void OnAfterCollapse(TreeViewEventArgs e)
        {

        }
    }
}
