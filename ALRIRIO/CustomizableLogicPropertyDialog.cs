/*
 * Base form for property dialogs. Setting ReadOnly stores the flag and then calls the overridable
 * UpdateUIMask, where subclasses enable or lock their inputs. CheckTextBoxInnerLength gives them a
 * shared length check for text boxes, which reports the problem itself.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// 編集・情報設定画面（共通機能の実装）
    /// </summary>
    public class CustomizableLogicPropertyDialog : Form
    {

        #region メンバ変数

        /// <summary>
        /// 読み取り専用フラグ
        /// </summary>
        private bool m_bReadOnly = false;

        #endregion ////////////////////////////////////////////////////////////////////
                        // メンバ変数


        #region プロパティ

        /// <summary>
        /// 読み取り専用フラグ
        /// </summary>
        public virtual bool ReadOnly
        {
            get
            {
                return m_bReadOnly;
            }
            set
            {
                // The flag is stored before UpdateUIMask runs, so overrides that read ReadOnly see
                // the new value. Setting the same value again still calls UpdateUIMask.
                m_bReadOnly = value;
                UpdateUIMask();
            }
        }

        #endregion ////////////////////////////////////////////////////////////////////
                        // プロパティ


        #region 仮想メソッド

        /// <summary>
        /// 入力制限画面を更新
        /// </summary>
        protected virtual void UpdateUIMask()
        {

        }
        #endregion ////////////////////////////////////////////////////////////////////
                        // 仮想メソッド

        #region 共通実装: テキストボックスの入力チェック

        /// <summary>
        /// テキストボックスへの入力文字が半角全角を考慮した次アプリの文字制限以下かを判定
        /// </summary>
        /// <param name="textBox">判定対象テキストボックス</param>
        /// <returns>true：問題なし、false：エラー</returns>
        protected static bool CheckTextBoxInnerLength(TextBoxBase textBox)
        {
            // On failure it shows the length-over message with the box's MaxLength and moves focus
            // to that box, so a caller only needs to stop when the result is false.
            if (!CommonParts.ControlFunc.IsInnerLength(textBox))
            {
                CustomizableLogicMsgBox.ShowStringLengthOver(textBox.MaxLength);

                CommonParts.ControlFunc.SetFocus(textBox);
                return false;
            }

            return true;
        }

        #endregion ////////////////////////////////////////////////////////////////////
                    // 共通実装: テキストボックスの入力チェック

    }
}
