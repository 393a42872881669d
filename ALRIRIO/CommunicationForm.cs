/*
 * Edits the communication settings for one of two connection targets and saves them through
 * CommunicationAPI. The constructor reads the stored target type, its settings and the
 * connection-check flag, and Load copies those settings into the controls. The target radio
 * handlers rebuild the baud-rate list and reload settings for the new target. The port-type
 * handlers, which changeConnectType also calls directly, enable only the controls that apply and
 * record the chosen port type in the shared dataComm. OK and the connection-setup button both read
 * the controls back with GetUserData and save them; Cancel has no click handler and writes
 * nothing.
 */
using System;
using System.Windows.Forms;
using ALRIRIO.FormSource.ConnectionForm;
using ALRIRIO.Properties;

namespace ALRIRIO
{
    /// <summary>
    /// 通信ウィンドウクラス
    /// </summary>
    public partial class CommunicationForm : Form
    {
        /// <summary>
        /// Target codes held in nType and passed to getSetting and setSetting; the OK and setup
        /// handlers swap between exactly these two values.
        /// </summary>
        private const int CONNECT_TO_INVERTER = 0; // インバータと接続
        private const int CONNECT_TO_SX = 1; // SXと接続
        /// <summary>
        /// Port-type codes stored in dataComm.nConnectType; Load maps each code to one radio, and
        /// getValueByRadio maps the checked radio back to its code.
        /// </summary>
        private const int PORT_RS485 = 0; // 通信切替(RS485)
        public const int PORT_USB = 1; // 通信切替(USB)

        public const int PORT_BOARD = 2; // 通信切替(BOARD)

        /// <summary>
        /// Returned by getValueByRadio when no port radio is checked, and then stored as the
        /// connect type by GetUserData.
        /// </summary>
        private const int PORT_ERROR = -1; // 通信エラー

        /// <summary>
        /// Current target code; it starts as the stored type read in the constructor and is
        /// overwritten by the Inverter and MICREX handlers.
        /// </summary>
        private int nType; /* 接続先タイプ */
        /// <summary>
        /// Mirrors the check box as soon as it changes, but reaches the store only through setCheck
        /// in the OK or setup handler.
        /// </summary>
        private bool bCheck; /* 接続確認 */
        /// <summary>
        /// Settings being edited; replaced by getSetting when the target changes, and updated field
        /// by field by the port-type handlers and GetUserData.
        /// </summary>
        private CommunicationViewData dataComm; /* 通信設定値 */
        private CommunicationAPI DLL_API; /* 通信API */

        /// <summary>
        /// Passed on to ConnectionForm when the setup button opens it.
        /// </summary>
        private bool bActive = true; /* ユーザの権限 */

        //IP Group Validate
        private string Paramater = "";

        //Port No Group Validate
        private string PortNo = "";

        /// <summary>
        /// Does not call InitializeComponent, so an instance made this way has no controls.
        /// </summary>
        private CommunicationForm()
        {
            // dummy(使用しない)
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="isActive">ユーザ権限</param>
        public CommunicationForm(bool isActive)
        {
            // Must run first, because the lines below use the controls it creates.
            InitializeComponent();

            // Without the right, the target and port groups and the check box are disabled; the
            // timeout and retry group and all buttons stay usable.
            Connection_groupBox.Enabled = isActive;
            Port_groupBox.Enabled = isActive;
            ConnectedCheckcheckBox.Enabled = isActive;

            bActive = isActive;

            //LoaderAPIの通信インスタンス作成
            DLL_API = new CommunicationAPI();

            //装置設定値を取得
            nType = DLL_API.getType();
            dataComm = DLL_API.getSetting(nType);
            bCheck = DLL_API.getCheck();
        }

        #region　初期化イベント

        /// <summary>
        /// 初期化イベント
        ///  通信One View情報
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void CommunicationForm_Load(object sender, EventArgs e)
        {
            // These values match the state InitializeComponent already set, so they raise no
            // CheckedChanged; dataComm keeps the settings read in the constructor for the stored
            // type, and the baud-rate list built next is the five-item Inverter list.
            Inverter_Radio.Checked = true;
            MICREX_Radio.Checked = false;

            //FormBox
            SX_comboBox.SelectedIndex = dataComm.nSxBusNo;

            //Comm
            changeConnectType(sender, e);
            // changeConnectType runs before this switch, and each port handler it calls writes its
            // own code into nConnectType when its radio is checked. A value outside 0 to 2 checks
            // no radio, so the port controls stay as changeConnectType left them.
            switch (dataComm.nConnectType)
            {
                case PORT_RS485:
                    // Checking a radio raises its CheckedChanged, and the radio it replaces in the
                    // same group box raises one too, so the enable states follow.
                    RS485_Radio.Checked = true;
                    break;
                case PORT_USB:
                    USB_Radio.Checked = true;
                    break;
                case PORT_BOARD:
                    Board_Radio.Checked = true;
                    break;
            }

            // SelectedIndex throws ArgumentOutOfRangeException for a value below -1 or not less
            // than the item count, so each stored index must fit its list. For the baud rate that
            // is 0 to 4, because Set_BaudRate has just built the Inverter list.
            Port_comboBox.SelectedIndex = dataComm.nPort;
            Baudrate_comboBox.SelectedIndex = dataComm.nBoo;
            Flow_comboBox.SelectedIndex = dataComm.nDTR_RTS;
            Length_comboBox.SelectedIndex = dataComm.nByteSize; //DBの値で変わるので注意。
            Parity_comboBox.SelectedIndex = dataComm.nParity;
            StopBit_comboBox.SelectedIndex = dataComm.nStopBits;
            USB_comboBox.SelectedIndex = dataComm.nUSBConTarget;

            //Send
            Type_comboBox.SelectedIndex = dataComm.nPortKind;
            Parameter_textBox.Text = dataComm.aszParameter;
            PortNo_textBox.Text = dataComm.aszPortNo;

            //Cond
            Retrying_comboBox.SelectedIndex = dataComm.nRetry;
            // The timeout list holds 27 resource items and the retry list 11, so these stored
            // indices must be below those counts.
            TimeOut_comboBox.SelectedIndex = dataComm.nTime_Out;

            //TP Check
            ConnectedCheckcheckBox.Checked = bCheck;
        }

        /// <summary>
        /// TypeのActive状態を変更する。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void changeConnectType(object sender, EventArgs e)
        {
            //BaudRateのコンボボックスを変更
            Set_BaudRate();

            //RS485タイプ(ボード接続は除く)
            RS485_Radio_CheckedChanged(sender, e);

            //USB/WiFiタイプ
            USB_Radio_CheckedChanged(sender, e);

            //ボード接続
            Board_Radio_CheckedChanged(sender, e);
        }

        #endregion

        #region　バス通信タイプ変更イベント

        //Inverter
        private void Inverter_Radio_CheckedChanged(object sender, EventArgs e)
        {
            // The handler also fires when Inverter is unchecked by a MICREX click; that case is
            // left to the MICREX handler.
            if (!Inverter_Radio.Checked) return;

            nType = CONNECT_TO_INVERTER;
            // Rebuilds the baud-rate list for Inverter and reapplies the enable states before the
            // new settings are loaded, so the indices below are set against the short list.
            changeConnectType(sender, e);

            //タイプを変更して、再描画
            dataComm = DLL_API.getSetting(nType);
            Port_comboBox.SelectedIndex = dataComm.nPort;
            // Clamps to the last of the five Inverter rates: a stored index of 7 gives 4 >= 7
            // false, so index 4 is selected.
            if (Baudrate_comboBox.Items.Count - 1 >= dataComm.nBoo)
            {
                Baudrate_comboBox.SelectedIndex = dataComm.nBoo;
            }
            else
            {
                Baudrate_comboBox.SelectedIndex = Baudrate_comboBox.Items.Count - 1;
            }
            Flow_comboBox.SelectedIndex = dataComm.nDTR_RTS;
            Length_comboBox.SelectedIndex = dataComm.nByteSize; //DBの値で変わるので注意。
            Parity_comboBox.SelectedIndex = dataComm.nParity;
            StopBit_comboBox.SelectedIndex = dataComm.nStopBits;
            USB_comboBox.SelectedIndex = dataComm.nUSBConTarget;

            Type_comboBox.SelectedIndex = dataComm.nPortKind;
            Parameter_textBox.Text = dataComm.aszParameter;
            PortNo_textBox.Text = dataComm.aszPortNo;
        }

        //MICREX
        private void MICREX_Radio_CheckedChanged(object sender, EventArgs e)
        {
            if (MICREX_Radio.Checked)
            {
                // The SX bus number and board connection are offered only while MICREX is the
                // target.
                nType = CONNECT_TO_SX;

                //ボードタイプONと台番の欄をアクティブに変更
                SX_comboBox.Enabled = true;
                Board_Radio.Enabled = true;

                // Rebuilds the baud-rate list with eight rates, so a stored index up to 7 fits
                // without the clamp the Inverter handler uses.
                changeConnectType(sender, e);

                //USBタイプの状態確認
                if (USB_Radio.Checked)
                {
                    // Keeps the USB target list disabled when USB is the port type.
                    USB_comboBox.Enabled = false;
                }

                //タイプを変更して、再描画
                dataComm = DLL_API.getSetting(nType);
                Port_comboBox.SelectedIndex = dataComm.nPort;
                Baudrate_comboBox.SelectedIndex = dataComm.nBoo;
                Flow_comboBox.SelectedIndex = dataComm.nDTR_RTS;
                Length_comboBox.SelectedIndex = dataComm.nByteSize; //DBの値で変わるので注意。
                Parity_comboBox.SelectedIndex = dataComm.nParity;
                StopBit_comboBox.SelectedIndex = dataComm.nStopBits;
                USB_comboBox.SelectedIndex = dataComm.nUSBConTarget;

                Type_comboBox.SelectedIndex = dataComm.nPortKind;
                Parameter_textBox.Text = dataComm.aszParameter;
                PortNo_textBox.Text = dataComm.aszPortNo;
            }
            else
            {
                //ボードタイプONと台番の欄をアクティブに変更
                SX_comboBox.Enabled = false;

                //ボードタイプがONの場合、RS485のみ使用可能にする。
                if (Board_Radio.Checked)
                {
                    // Moves the selection off Board before Board is disabled, so a disabled radio
                    // is not left as the port type. This raises the RS485 and Board handlers,
                    // which set nConnectType to RS485 and disable the board fields.
                    RS485_Radio.Checked = true;
                }

                Board_Radio.Enabled = false;
            }
        }

        #endregion

        #region　通信タイプ変更イベント

        //RS485
        private void RS485_Radio_CheckedChanged(object sender, EventArgs e)
        {
            if (RS485_Radio.Checked)
            {
                // Records the port type at once, so dataComm matches the radios even before
                // GetUserData runs.
                dataComm.nConnectType = PORT_RS485;

                Port_comboBox.Enabled = true;
                Baudrate_comboBox.Enabled = true;
                Flow_comboBox.Enabled = true;

                //MICREXの場合、詳細設定を有効にする。
                if (MICREX_Radio.Checked)
                {
                    // Data length, parity and stop bits are editable only for MICREX over RS485;
                    // for Inverter they stay disabled but keep their loaded values.
                    Length_comboBox.Enabled = true;
                    Parity_comboBox.Enabled = true;
                    StopBit_comboBox.Enabled = true;
                }
                else
                {
                    Length_comboBox.Enabled = false;
                    Parity_comboBox.Enabled = false;
                    StopBit_comboBox.Enabled = false;
                }
            }
            else
            {
                // When RS485 is not the port type, every serial field is disabled.
                Port_comboBox.Enabled = false;
                Baudrate_comboBox.Enabled = false;
                Flow_comboBox.Enabled = false;

                Length_comboBox.Enabled = false;
                Parity_comboBox.Enabled = false;
                StopBit_comboBox.Enabled = false;
            }
        }

        //USB
        private void USB_Radio_CheckedChanged(object sender, EventArgs e)
        {
            if (USB_Radio.Checked)
            {
                dataComm.nConnectType = PORT_USB;

                // No code in this class enables USB_comboBox; here it is disabled for the Inverter
                // target even when USB is chosen.
                if (Inverter_Radio.Checked)
                {
                    USB_comboBox.Enabled = false;
                }
            }
            else
            {
                USB_comboBox.Enabled = false;
            }
        }

        //BOARD接続
        private void Board_Radio_CheckedChanged(object sender, EventArgs e)
        {
            if (Board_Radio.Checked)
            {
                // Board connection takes a type, a parameter and a port number; these three fields
                // are enabled only while it is chosen.
                dataComm.nConnectType = PORT_BOARD;

                Type_comboBox.Enabled = true;
                Parameter_textBox.Enabled = true;
                PortNo_textBox.Enabled = true;
            }
            else
            {
                Type_comboBox.Enabled = false;
                Parameter_textBox.Enabled = false;
                PortNo_textBox.Enabled = false;
            }
        }

        #endregion

        #region　BaudRateのコンボボックスを設定

        /// <summary>
        /// BaudRateのコンボボックスを設定
        /// </summary>
        private void Set_BaudRate()
        {
            // Keeps the selection before Clear resets it, so the same rate can be chosen again in
            // the new list.
            int nbak = Baudrate_comboBox.SelectedIndex;
            //コンボボックスを削除
            Baudrate_comboBox.Items.Clear();
            // If neither target radio is checked, the list stays empty and the index below becomes
            // -1.
            if (Inverter_Radio.Checked)
            {
                string[] strItems =
                    {
                        Resources.Str_Bps2400,
                        Resources.Str_Bps4800,
                        Resources.Str_Bps9600,
                        Resources.Str_Bps19200,
                        Resources.Str_Bps38400
                    };
                Baudrate_comboBox.Items.AddRange(strItems);
            }
            else if (MICREX_Radio.Checked)
            {
                string[] strItems =
                    {
                        Resources.Str_Bps2400,
                        Resources.Str_Bps4800,
                        Resources.Str_Bps9600,
                        Resources.Str_Bps19200,
                        Resources.Str_Bps38400,
                        Resources.Str_Bps57600,
                        Resources.Str_Bps76800,
                        Resources.Str_Bps115200
                    };
                Baudrate_comboBox.Items.AddRange(strItems);
            }

            //選択中の番号が範囲外の場合、最後の項目を選択する。
            if (Baudrate_comboBox.Items.Count - 1 > nbak)
            {
                // Keeps the old index only if it is below the last one; otherwise the last item is
                // taken. Moving from MICREX at index 6 to Inverter gives 4 > 6 false, so index 4
                // is selected; an old index of -1 stays -1.
                Baudrate_comboBox.SelectedIndex = nbak;
            }
            else
            {
                Baudrate_comboBox.SelectedIndex = Baudrate_comboBox.Items.Count - 1;
            }
        }

        #endregion

        #region　コネクトタイプを取得する

        /// <summary>
        /// コネクトタイプを取得する
        /// </summary>
        /// <returns>コネクトタイプ</returns>
        private int getValueByRadio()
        {
            // Radios are tested in this order and the first checked one wins; the shared group box
            // normally keeps only one checked.
            if (RS485_Radio.Checked)
            {
                return PORT_RS485;
            }
            if (USB_Radio.Checked)
            {
                return PORT_USB;
            }
            if (Board_Radio.Checked)
            {
                return PORT_BOARD;
            }
            return PORT_ERROR;
        }

        #endregion

        #region　画面値を取得する

        /// <summary>
        /// 画面値を取得する
        /// </summary>
        private void GetUserData()
        {
            // Every value is read as a list index, not the shown text, and a list with no
            // selection gives -1. Retrying_comboBox is the only list not set to DropDownList, and
            // only its SelectedIndex is stored, not its text.
            dataComm.nConnectType = getValueByRadio();
            dataComm.nPort = Port_comboBox.SelectedIndex;
            dataComm.nBoo = Baudrate_comboBox.SelectedIndex;
            dataComm.nByteSize = Length_comboBox.SelectedIndex; //DBの値で変わるので注意。
            dataComm.nParity = Parity_comboBox.SelectedIndex;
            dataComm.nStopBits = StopBit_comboBox.SelectedIndex;
            dataComm.nDTR_RTS = Flow_comboBox.SelectedIndex;
            dataComm.nUSBConTarget = USB_comboBox.SelectedIndex;
            dataComm.nSxBusNo = SX_comboBox.SelectedIndex;

            dataComm.aszParameter = Parameter_textBox.Text;
            dataComm.aszPortNo = PortNo_textBox.Text;

            dataComm.nPortKind = Type_comboBox.SelectedIndex;
            dataComm.nRetry = Retrying_comboBox.SelectedIndex;
            dataComm.nTime_Out = TimeOut_comboBox.SelectedIndex;
        }

        #endregion

        #region　OKボタンイベント

        /// <summary>
        /// OKボタンイベント
        ///  通信One View情報
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OK_button_Click(object sender, EventArgs e)
        {
            // setType stores the current target and returns a value. A result of 0 saves the
            // settings for this target only; any other result saves the same settings under both
            // targets.
            int nType_bak = DLL_API.setType(nType);
            GetUserData();
            if (nType_bak == 0)
            {
                DLL_API.setSetting(nType, dataComm);
            }
            else
            {
                // For nType 1 this saves under 0 first and then under 1; the second expression
                // always equals nType, so the current target is written last.
                int nInvType = nType == CONNECT_TO_SX ? CONNECT_TO_INVERTER : CONNECT_TO_SX;
                DLL_API.setSetting(nInvType, dataComm);

                nInvType = nType == CONNECT_TO_SX ? CONNECT_TO_SX : CONNECT_TO_INVERTER;
                DLL_API.setSetting(nInvType, dataComm);
            }
            // The check flag is saved here and in the setup handler only; Cancel saves nothing.
            DLL_API.setCheck(bCheck);

            //ウィンドウを閉じる
            Close();
        }

        #endregion

        #region　コネクト設定ボタンイベント

        /// <summary>
        /// コネクト設定ボタンイベント
        ///  通信One View情報
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ConnectionSetup_button_Click(object sender, EventArgs e)
        {
            // Saves exactly as the OK handler does, so the settings on screen are stored before
            // connection info is initialized.
            int nType_bak = DLL_API.setType(nType);
            GetUserData();
            if (nType_bak == 0)
            {
                DLL_API.setSetting(nType, dataComm);
            }
            else
            {
                int nInvType = nType == CONNECT_TO_SX ? CONNECT_TO_INVERTER : CONNECT_TO_SX;
                DLL_API.setSetting(nInvType, dataComm);

                nInvType = nType == CONNECT_TO_SX ? CONNECT_TO_SX : CONNECT_TO_INVERTER;
                DLL_API.setSetting(nInvType, dataComm);
            }

            // A nonzero result shows an error message, but the dialog below still opens.
            int nRet = API.Loader_Com_InitializeConnectInfo();
            if (nRet != 0)
            {
                Common.dispError(Resources.WarnMsg_FileOpen);
            }
            DLL_API.setCheck(bCheck);

            //ダイアログを開く
            var frm = new ConnectionForm(dataComm.IsTPConnect(), bActive);
            // The new dialog is owned by this form's Owner, not by this form.
            frm.StartPosition = FormStartPosition.CenterParent;
            frm.Owner = Owner;
            frm.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            frm.Dispose();
        }

        private void ConnectedCheckcheckBox_CheckedChanged(object sender, EventArgs e)
        {
            bCheck = ConnectedCheckcheckBox.Checked;
        }

        /// <summary>
        /// パラメータの入力文字制限
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Parameter_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.KeyChar != '.' && e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// ポート番号の入力文字制限
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void PortNo_textBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (code 8) pass.
            if (e.KeyChar < '0' || '9' < e.KeyChar)
            {
                if (e.KeyChar != 8)
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// IP Groupのバリデーション
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void Parameter_textBox_Validated(object sender, EventArgs e)
        {
            // Runs after focus leaves the box. An empty box shows a warning and gets back the text
            // saved on Enter; if the box was already empty on Enter, it stays empty.
            if (Parameter_textBox.Text == "")
            {
                //空の場合は、直前のデータを表示する。
                Common.dispWarning(Resources.WarnMsg_NotParamater);
                Parameter_textBox.Text = Paramater;
            }
        }

        /// <summary>
        /// 直前のIPを取得する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void Parameter_textBox_Enter(object sender, EventArgs e)
        {
            // Remembers the text on entry so that the Validated handler can restore an emptied
            // box.
            Paramater = Parameter_textBox.Text;
        }

        /// <summary>
        /// 直前のPortNoを取得する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void PortNo_textBox_Enter(object sender, EventArgs e)
        {
            PortNo = PortNo_textBox.Text;
        }

        /// <summary>
        /// ポート番号のバリデーション
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">イベント引数</param>
        private void PortNo_textBox_Validated(object sender, EventArgs e)
        {
            // Same rule as the parameter box: clearing '8080' and leaving gives a warning and
            // restores '8080'.
            if (PortNo_textBox.Text == "")
            {
                //空の場合は、直前のデータを表示する。
                Common.dispWarning(Resources.WarnMsg_NotPortNo);
                PortNo_textBox.Text = PortNo;
            }
        }

        #endregion
    }
}
