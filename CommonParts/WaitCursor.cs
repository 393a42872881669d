/*
 * Shows the wait cursor from construction until disposal, so a using block covers a long
 * operation.
 */
using System;
using System.Windows.Forms;

namespace CommonParts
{
    public class WaitCursor : IDisposable
    {
        public WaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        /// <summary>
        /// This is an explicit interface implementation, so it runs only through IDisposable, as a
        /// using block calls it, and it restores the default cursor.
        /// </summary>
        void IDisposable.Dispose()
        {
            Cursor.Current = Cursors.Default;
        }
    }
}
