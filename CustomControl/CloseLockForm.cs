/*
 * Form that refuses closes made by the user, such as the title bar or Alt+F4, until this class's
 * Close is called. That method clears the lock before closing.
 */
using System.Windows.Forms;

namespace CustomControl
{
    /// <summary>
    /// 勝手に閉じないようにする.
    /// </summary>
    public class CloseLockForm : Form
    {
        /// <summary>
        /// 完了したときだけ閉じるか、
        /// </summary>
        protected bool m_bCloseLocked = true;

        /// <summary>
        /// 閉じる時に使用するここで呼びだす.
        /// Closeは使用できない
        /// </summary>
        public new void Close()
        {
            // The method hides Form.Close rather than overriding it, so a call through a
            // Form-typed reference skips this line and leaves the lock set.
            m_bCloseLocked = false;
            base.Close();
        }

        /// <summary>
        /// OnFormClosing
        /// </summary>
        /// <param name="e"></param>
        protected override void OnFormClosing(System.Windows.Forms.FormClosingEventArgs e)
        {
            if (m_bCloseLocked)
            {
                // Only UserClosing is cancelled; closes for other reasons, such as Windows
                // shutdown, go through.
                e.Cancel = e.CloseReason == CloseReason.UserClosing;
            }

            base.OnFormClosing(e);
        }
    }
}
