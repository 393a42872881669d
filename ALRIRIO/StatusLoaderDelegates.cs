/*
 * Declares delegate types for events named after the output, step, monitor and clear buttons,
 * multiple selection and status messages, all taking a sender and plain EventArgs, plus one key
 * handler with a richer argument.
 */
using System.Windows.Forms;

namespace ALRIRIO
{
    //----------------------------------------
    //OutputSettingButton用イベントのデリゲート
    //----------------------------------------
    #region OutputSettingButton用デリゲート
    public delegate void OutputSettingButtonClickedHandler(object sender, System.EventArgs e);
    #endregion

    //----------------------------------------
    //StepSettingButton用イベントのデリゲート
    //----------------------------------------
    #region StepSettingButton用デリゲート
    public delegate void StepSettingButtonClickedHandler(object sender, System.EventArgs e);
    #endregion

    //----------------------------------------
    //MonitorButton用イベントのデリゲート
    //----------------------------------------
    #region StepMonitorButton用デリゲート
    public delegate void StepMonitorButtonClickedHandler(object sender, System.EventArgs e);
    #endregion

    //------------------------------------
    //ClearButton用イベントのデリゲート
    //------------------------------------
    #region StepClearButton用デリゲート
    public delegate void StepClearButtonClickedHandler(object sender, System.EventArgs e);
    #endregion

    //------------------------------------
    //ステップ機能複数選択時用イベントのデリゲート
    //------------------------------------
    #region MultiSelected用デリゲート
    public delegate void MultiSelectedHandler(object sender, System.EventArgs e);
    #endregion

    //------------------------------------
    //ステータス表示用イベントのデリゲート
    //------------------------------------
    #region StatusMessageChanged用デリゲート
    public delegate void StatusMessageChangedHandler(object sender, System.EventArgs e);
    #endregion

    /// <summary>
    /// Takes the Windows Forms PreviewKeyDownEventArgs, which carries the pressed key and its
    /// modifiers, so subscribers can read the key without casting; this is the reason
    /// System.Windows.Forms is imported.
    /// </summary>
    public delegate void TenKeyDownHandler(object sender, PreviewKeyDownEventArgs e);
}
