/*
 * Keeps the main and terminal trial-run controls, their menu items, a toolbar button, each
 * control's last recorded visibility and the docking panel in static fields, with each per-control
 * table keyed by TrialRunDef.Control, so other forms can reach them. Callers register both
 * controls and the dock panel through the properties before any switch, because the switching code
 * reads both controls without null checks. switchControlVisible and closeAllControls gate a change
 * behind inverter access or a quit confirmation, start or end communication, set Visible and then
 * call changeControlVisible. That method compares the new state with the previous snapshot to
 * start monitoring when the first control appears or quit the trial run when the last one
 * disappears, then refreshes the snapshot and the check marks.
 */
namespace ALRIRIO
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using WeifenLuo.WinFormsUI.Docking;
    using AxGRPVGLDRLib;

    /// <summary>
    /// 試運転・統合関連で使用する、メインフォーム以外はグローバル変数は持てないため
    /// スタティッククラスを用意して、そこから各統合コントロールクラスを参照する。
    /// </summary>
    public static class TrialRunGlobal
    {
        #region カスタムクラス
        /// <summary>
        /// 各コントロールに対応した汎用的なDictionary
        /// ※TrialRunDef.Controlというのが邪魔で・・・・・（右も左も・・・とかちゃんと定義しろよっと突っ込まれても対応できるように
        /// </summary>
        /// <typeparam name="TValue">Dictionary値の型</typeparam>
        private class CustomDictionary<TValue> : Dictionary<TrialRunDef.Control, TValue>
        {
            /// <summary>
            /// キー値指定によるパラメータ値の取得/設定
            /// </summary>
            /// <param name="eKey">キー値</param>
            /// <returns>値</returns>
            public new TValue this[TrialRunDef.Control eKey]
            {
                // A missing key yields default(TValue), that is null for controls, menus and
                // buttons or false for the visibility flags, instead of KeyNotFoundException; the
                // getters below rely on this before anything is registered.
                get
                {
                    TValue oValue = default(TValue);
                    this.TryGetValue(eKey, out oValue);
                    return oValue;
                }

                set
                {
                    // Adds or overwrites, so registering a control again replaces the earlier
                    // entry.
                    base[eKey] = value;
                }
            }
        }

        #endregion // カスタムクラス

        #region メンバ変数

        /// <summary>
        /// 統合コントロールの参照
        /// </summary>
        private static CustomDictionary<TrialRunControlBase> m_oControlRef = new CustomDictionary<TrialRunControlBase>();

        /// <summary>
        /// 統合コントロールの可視化前の状態
        /// </summary>
        private static CustomDictionary<bool> m_oControlBeforeVisible = new CustomDictionary<bool>();

        /// <summary>
        /// 統合コントロールを表示するメニュー
        /// </summary>
        private static CustomDictionary<ToolStripMenuItem> m_oToolStripMenuItem = new CustomDictionary<ToolStripMenuItem>();

        /// <summary>
        /// 統合コントロールを表示するボタン
        /// </summary>
        private static CustomDictionary<ToolStripButton> m_oToolStripButton = new CustomDictionary<ToolStripButton>();

        /// <summary>
        /// ドッキングパネルの参照
        /// </summary>
        private static DockPanel m_dockPanelRef = null;

        #endregion // メンバ変数

        #region プロパティ

        /// <summary>
        /// メインコントロールの参照
        /// </summary>
        public static TrialRunMainControl MainControlRef
        {
            get
            {
                return m_oControlRef[TrialRunDef.Control.MainControl] as TrialRunMainControl;
            }

            set
            {
                // Registering also snapshots the control's current Visible and syncs its check
                // marks; a menu assigned after this stays unsynced until the next
                // changeControlVisible.
                m_oControlRef[TrialRunDef.Control.MainControl] = value;
                updateControlBeforeVisible(TrialRunDef.Control.MainControl);
                updateMemuChecked(TrialRunDef.Control.MainControl);
            }
        }

        /// <summary>
        /// ターミナルコントロールの参照
        /// </summary>
        public static TrialRunTerminalControl TerminalControlRef
        {
            get
            {
                return m_oControlRef[TrialRunDef.Control.TerminalControl] as TrialRunTerminalControl;
            }

            set
            {
                m_oControlRef[TrialRunDef.Control.TerminalControl] = value;
                updateControlBeforeVisible(TrialRunDef.Control.TerminalControl);
                updateMemuChecked(TrialRunDef.Control.TerminalControl);
            }
        }

        /// <summary>
        /// ドッキングパネルの参照
        /// </summary>
        public static DockPanel DockPanelRef
        {
            get
            {
                return m_dockPanelRef;
            }

            set
            {
                m_dockPanelRef = value;
            }
        }

        /// <summary>
        /// メインコントロールの可視化前の状態が表示状態かどうか
        /// </summary>
        public static Boolean IsMainControlBeforeVisible
        {
            get
            {
                // Reads false until a MainControl entry has been recorded.
                return m_oControlBeforeVisible[TrialRunDef.Control.MainControl];
            }
        }

        /// <summary>
        /// ターミナルコントロールの可視化前の状態が表示状態かどうか
        /// </summary>
        public static Boolean IsTerminalControlBeforeVisible
        {
            get
            {
                return m_oControlBeforeVisible[TrialRunDef.Control.TerminalControl];
            }
        }

        /// <summary>
        /// メインコントロールを表示するメニュー
        /// </summary>
        public static ToolStripMenuItem MainControlMenu
        {
            get
            {
                return m_oToolStripMenuItem[TrialRunDef.Control.MainControl];
            }

            set
            {
                m_oToolStripMenuItem[TrialRunDef.Control.MainControl] = value;
            }
        }

        /// <summary>
        /// ターミナルコントロールを表示するメニュー
        /// </summary>
        public static ToolStripMenuItem TerminalControlMenu
        {
            get
            {
                return m_oToolStripMenuItem[TrialRunDef.Control.TerminalControl];
            }

            set
            {
                m_oToolStripMenuItem[TrialRunDef.Control.TerminalControl] = value;
            }
        }

        /// <summary>
        /// メインコントロールを表示するボタン
        /// </summary>
        public static ToolStripButton MainControlButton
        {
            get
            {
                return m_oToolStripButton[TrialRunDef.Control.MainControl];
            }

            set
            {
                // This is the only writer of the button table, so only MainControl can have a
                // button and the terminal's button update is skipped by ContainsKey.
                m_oToolStripButton[TrialRunDef.Control.MainControl] = value;
            }
        }

        #endregion //プロパティ

        #region メソッド

        /// <summary>
        /// 指定した統合コントロールの可視状態を切り替える
        /// 統合コントロール同士は排他しているの注意
        /// 他の統合コントロールの操作を可能にする場合は終了確認ダイアログを出力
        /// </summary>
        /// <param name="eControl">統合コントロール</param>
        /// <param name="bVisible">可視状態</param>
        /// <returns>切り替え成功可否</returns>
        public static Boolean switchControlVisible(TrialRunDef.Control eControl, Boolean bVisible)
        {
            Boolean isConfirmation = false;

            // Showing requires inverter access first; if refused, nothing changes and false is
            // returned. Communication is started before the control becomes visible.
            if (bVisible)
            {
                // LR13B66042 試運転実行時にインバータ実機に切替 if文追加
                // インバータ実機に切り替っていたら後続処理に進む
                if (!CustomizableLogicFunc.IsAnyFormsInverterAccessOK())
                {
                    // NGの場合はここで処理終了
                    return false;
                }

                //通信開始 
                PrdAdaptor.StartCommunicationWithoutPortLock(eControl);                  
            }
            else
            {
                //通信終了は終了確認の後で行う
                
            }

            //終了確認
            switch (eControl)
            {
                // A confirmation is needed only when hiding the sole visible control: main
                // visible, terminal hidden and bVisible false asks, while hiding main with both
                // shown does not. Both controls must be registered or these reads throw.
                case TrialRunDef.Control.MainControl:
                    isConfirmation = MainControlRef.Visible && !TerminalControlRef.Visible && !bVisible;
                    break;

                case TrialRunDef.Control.TerminalControl:
                    isConfirmation = !MainControlRef.Visible && TerminalControlRef.Visible && !bVisible;
                    break;
                   
            }
            
            if ( isConfirmation )
            {
                // Any result other than OK cancels, leaving the control visible and communication
                // running.
                if (showQuitMessageBox() != System.Windows.Forms.DialogResult.OK)
                {
                    //終了確認がキャンセルならここまで
                    return false;
                }                                
            }

            // Communication ends only after the confirmation passes, so a cancelled close keeps it
            // open.
            if (!bVisible)
            {
                //通信終了
                PrdAdaptor.EndCommunication(eControl);
            }

            restoreActiveMdiForm();

            // An unregistered eControl reads as null here, so it must have been registered.
            m_oControlRef[eControl].Visible = bVisible;
            
            
            // Must follow the Visible change, since it compares the new state with the snapshot
            // from the previous call.
            changeControlVisible();

            return true;
        }

        /// <summary>
        /// 指定した統合コントロールの可視状態を反転する
        /// </summary>
        /// <param name="eControl">統合コントロール</param>
        /// <returns>切り替え成功可否</returns>
        /// <seealso cref="ALRIRIO.TrialRunGlobal.switchControlVisible"/>
        public static Boolean switchControlVisible(TrialRunDef.Control eControl)
        {
            // Toggles: a visible control is hidden, possibly after a confirmation, and a hidden
            // one is shown.
            return switchControlVisible(eControl, !m_oControlRef[eControl].Visible);
        }

        /// <summary>
        /// 試運転画面全体を閉じる
        /// </summary>
        /// <returns>処理成功可否</returns>
        public static Boolean closeAllControls()
        {
            DialogResult eResult = DialogResult.No;
            // Only the first visible control triggers the dialog; after OK, eResult is no longer
            // No, so later visible controls are hidden without asking. A cancel returns false
            // before that control is hidden, and the controls handled before it were already
            // hidden. With none visible, no dialog appears and the all-hidden branch still runs.
            foreach (TrialRunControlBase oControl in m_oControlRef.Values)
            {
                if (oControl.Visible && eResult == DialogResult.No)
                {
                    eResult = showQuitMessageBox();
                    if (eResult != DialogResult.OK)
                    {
                        return false;
                    }
                }

                restoreActiveMdiForm();
                oControl.Visible = false;
            }

            changeControlVisible();

            return true;
        }

        /// <summary>
        /// 試運転終了確認ダイアログを表示する
        /// </summary>
        /// <returns>押下されたボタン</returns>
        public static DialogResult showQuitMessageBox()
        {
            // Callers treat only OK as consent.
            return Common.dispInfoOKCancel(ALRIRIO.Properties.Resources.InfoMsg_TrialRun_Quit);
        }

        /// <summary>
        /// アクティブなフォームを元に戻す
        /// </summary>
        public static void restoreActiveMdiForm()
        {
            try
            {
                // Gives focus back to the main form's active MDI child; with no main form or child
                // nothing happens, and any exception is swallowed.
                Form oActiveMdicForm = getActiveMdiForm();
                if (oActiveMdicForm != null)
                {
                    getMainForm().ActiveControl = oActiveMdicForm;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// メインフォームを返す
        /// </summary>
        /// <returns>メインフォーム</returns>
        public static MainForm getMainForm()
        {
            // Returns the first open MainForm in Application.OpenForms order, or null when none is
            // open.
            foreach (Form oForm in Application.OpenForms)
            {
                if (oForm is MainForm)
                {
                    return oForm as MainForm;
                }
            }

            return null;
        }

        /// <summary>
        /// アクティブ中のフォームを返す
        /// </summary>
        /// <returns>アクティブ中のフォーム</returns>
        public static Form getActiveMdiForm()
        {
            MainForm oMainForm = getMainForm();
            if (oMainForm != null)
            {
                return oMainForm.ActiveMdiChild;
            }

            return null;
        }

        #endregion // メソッド

        #region 他クラスのイベントから実行されるメソッド

        /// <summary>
        /// 統合コントロールの可視前の状態を更新する
        /// </summary>
        /// <param name="eCotrol">コントロールの列挙値</param>
        private static void updateControlBeforeVisible(TrialRunDef.Control eCotrol)
        {
            TrialRunControlBase oTrialRunControl = m_oControlRef[eCotrol];
            if (oTrialRunControl != null)
            {
                // Nothing is recorded for an unregistered control, so its snapshot keeps reading
                // false.
                m_oControlBeforeVisible[eCotrol] = oTrialRunControl.Visible;
            }
        }

        /// <summary>
        /// チェック状態の更新
        /// </summary>
        /// <param name="eCotrol">コントロールの列挙値</param>
        private static void updateMemuChecked(TrialRunDef.Control eCotrol)
        {
            TrialRunControlBase oTrialRunControl = m_oControlRef[eCotrol];
            // Menu and button are optional; each is updated only when registered for this control.
            if (oTrialRunControl != null && m_oToolStripMenuItem.ContainsKey(eCotrol))
            {
                m_oToolStripMenuItem[eCotrol].Checked = oTrialRunControl.Visible;
            }

            if (oTrialRunControl != null && m_oToolStripButton.ContainsKey(eCotrol))
            {
                m_oToolStripButton[eCotrol].Checked = oTrialRunControl.Visible;
            }
        }

        /// <summary>
        /// 統合コントロールの表示をアクティブにし、もう片方を無効にする。
        /// 統合コントロールを全て無効(Visible = false)にしたら、試運転を終了する。
        /// </summary>
        private static void changeControlVisible()
        {
            // Exceptions are swallowed; a failure such as an unset DockPanelRef skips the
            // remaining steps, including the snapshot update.
            try
            {
                // Raising order matters: terminal after main puts the terminal on top when both
                // are shown, and the dock panel is raised last.
                if (MainControlRef.Visible || TerminalControlRef.Visible)
                {
                    // どちらかのコントロールが表示になったら、表示を前に持ってくる。
                    if (MainControlRef.Visible)
                    {
                        MainControlRef.BringToFront();
                    }

                    if (TerminalControlRef.Visible)
                    {
                        TerminalControlRef.BringToFront();
                    }

                    // Dockpanelも同時に表示状態にする
                    if (DockPanelRef.Visible)
                    {
                        DockPanelRef.BringToFront();
                    }

                    MainControlRef.Enabled = true;
                    TerminalControlRef.Enabled = true;

                    // The snapshot still holds the state before this change, so this holds only
                    // when going from no control shown to one shown; showing the terminal while
                    // main is already visible does not restart monitoring.
                    if (!IsMainControlBeforeVisible &&
                        !IsTerminalControlBeforeVisible)
                    {
                        // どちらのコントロールも非表示だった場合は、自動モニタを開始する。
                        MainControlRef.requestStartMonitor();
                    }
                }
                else if (!MainControlRef.Visible && !TerminalControlRef.Visible)
                {
                    // 統合コントロールが全部見えていない状態なら、終了する。
                    MainControlRef.requestQuitTrialRun();
                    // Both hidden: the trial run is quit and both controls are disabled.
                    MainControlRef.Enabled = false;
                    TerminalControlRef.Enabled = false;
                }

                // Refreshed after being read, so the next call compares against this state; the
                // check marks then follow the new Visible values.
                updateControlBeforeVisible(TrialRunDef.Control.MainControl);
                updateControlBeforeVisible(TrialRunDef.Control.TerminalControl);

                updateMemuChecked(TrialRunDef.Control.MainControl);
                updateMemuChecked(TrialRunDef.Control.TerminalControl);
            }
            catch
            {
            }
        }

        #endregion // 他クラスのイベントから実行されるメソッド
    }
}
