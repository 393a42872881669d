/*
 * Wraps an existing Windows Forms control so subclasses can add behavior to it without deriving
 * from that control's type. The control is fixed once in the constructor and exposed either as-is
 * or cast to a requested type.
 */
using System.Windows.Forms;

namespace ControlDesigner
{
    /// <summary>
    /// 機能拡張付きのコントロールのクラス
    /// </summary>
    public abstract class AppendixControl
    {
        /// <summary>
        /// 元のコントロール
        /// </summary>
        protected Control m_control = null;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">元のコントロール</param>
        protected AppendixControl(Control control)
        {
            m_control = control;
        }

        /// <summary>
        /// 元のコントロールを取得します
        /// </summary>
        public Control Control
        {
            get { return m_control; }
        }

        /// <summary>
        /// 指定した型の元のコントロールを取得します
        /// </summary>
        /// <typeparam name="TControl">コントロール</typeparam>
        public TControl GetControl<TControl>()
            where TControl : Control
        {
            // Uses as, so asking for a type the wrapped control is not gives null instead of
            // throwing.
            return m_control as TControl;
        }
    }
}
