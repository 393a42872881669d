using System;
using System.Windows.Forms;


namespace ALRIRIO
{
    /// <summary>
    /// 試運転画面の基底クラスです
    /// </summary>
    public class TrialRunControlBase:UserControl
    {
        /// <summary>
        /// 配下の画面部品を更新します
        /// </summary>
        public virtual void updateUIMask()
        {
        }


        /// <summary>
        /// コントロールの可視状態が変わると呼ばれます
        /// </summary>
        /// <param name="e">イベントデータ</param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            updateUIMask();

            base.OnVisibleChanged(e);
        }
    }
}
