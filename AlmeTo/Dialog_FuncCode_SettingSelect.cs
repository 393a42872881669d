/*
 * Modal dialog for choosing a model, then a region, voltage and capacity in cascade, plus a
 * definition file, where each list is filled from API calls keyed by the choices above it. The
 * constructor seeds all four lists and selections from the caller's indices. Changing a higher
 * level clears and reloads the lower lists and disables OK until a capacity is accepted; region,
 * voltage and capacity changes can ask for confirmation and revert on cancel. The private index
 * fields remember the last accepted choice, so handlers can ignore an unchanged selection and
 * restore a cancelled one. Callers read the final choices back through the properties after the
 * dialog closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

using ALRIRIO;
using ALRIRIO.Properties;

namespace AlmeTo
{
    /// <summary>
    /// 型式選定ダイアログ.
    /// </summary>
    public class Dialog_FuncCode_SettingSelect : System.Windows.Forms.Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private System.Windows.Forms.ComboBox comboBox_Capacity;
        private System.Windows.Forms.Label label_Capacity;
        private System.Windows.Forms.ComboBox comboBox_Voltage;
        private System.Windows.Forms.Label label_Voltage;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox Icon_Box;
        private System.Windows.Forms.ComboBox comboBox_Type;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBox_Select;
        private System.Windows.Forms.Label label3;

        // V1.07 2012/11/20 iV7機能追加.
        private System.Windows.Forms.Button FIT_button_Change;
        /// <summary>
        /// Shows only the file-name part of pathDefineFile, never the folder.
        /// </summary>
        private System.Windows.Forms.Label label_NowFileData;
        private System.Windows.Forms.Label FIT_label_NowFile;

        // V1.09 2012/12/13 V7機能追加.
        private System.Windows.Forms.ComboBox comboBox_INVCapa;
        private System.Windows.Forms.Label label_INVCapa;

        //////////////////////////////////////////////////////////////////////////
        // local variable.

        private int indexMode;
        /// <summary>
        /// Full path returned through PathDefineFile; it is replaced by a successful model change
        /// or by the file picker, and a cancelled picker leaves it as it was.
        /// </summary>
        private string pathDefineFile;      // iV7機能 定義ファイルパス 2012/11/29.
        /// <summary>
        /// Last accepted indices, where -1 means nothing is accepted yet; the voltage and capacity
        /// handlers skip their confirmation prompt when their stored value is -1.
        /// </summary>
        private int indexRegion;
        private int indexVoltage;
        private int indexCapacity;
        //////////////////////////////////////////////////////////////////////////

        #region コンストラクタ

        /// <summary>
        /// 型式選定ダイアログの初期化.
        /// V1.04 2012/10/12 地域/電圧/容量で選定.
        /// </summary>
        /// <param name="model">機種選択index.</param>
        /// <param name="region">地域選択index.</param>
        /// <param name="voltage">電圧選択index.</param>
        /// <param name="capacity">容量選択index.</param>
        /// <param name="pathDefineFile">定義ファイルパス.</param>
        public Dialog_FuncCode_SettingSelect(int model, int region, int voltage, int capacity, string pathDefineFile)
        {
            InitializeComponent();
            this.Icon_Box.Image = System.Drawing.SystemIcons.Question.ToBitmap();

            //機種/地域/電圧/容量/....の取得
            this.indexMode = model;    // 変更手前のモード.
            this.indexRegion = region; // 変更手前の地域.
            this.indexVoltage = voltage; // 変更手前の電圧.
            this.indexCapacity = capacity; // 変更手前の容量.

            // V1.04 地域/電圧/容量制御へ変更.
            comboBox_Type.Items.AddRange(API.GetModelList());
            comboBox_Select.Items.AddRange(API.GetRegionList(model));

            // V1.04 地域対応.
            this.comboBox_Voltage.Items.AddRange(API.GetVoltageList(region, model));
            this.comboBox_Capacity.Items.AddRange(API.GetCapacityList(region, model, voltage));

            //機種/地域/電圧/容量の設定.
            comboBox_Type.SelectedIndex = model;
            // The region handler is attached only after these assignments, and the voltage and
            // capacity handlers only on Enter, so seeding the selections raises no prompts.
            comboBox_Select.SelectedIndex = region;
            this.comboBox_Voltage.SelectedIndex = voltage;
            this.comboBox_Capacity.SelectedIndex = capacity;

            // V1.07 iV7機能追加.
            // 定義ファイルパスの保持.
            // 現在使用中の定義ファイルパスの保持.
            this.pathDefineFile = pathDefineFile;
            // The label gets the bare file name; the full path stays in the field.
            this.label_NowFileData.Text = System.IO.Path.GetFileName(pathDefineFile);

            // V1.07 2012/11/20 機能追加.
            comboBox_Select.SelectedIndexChanged += new EventHandler(this.comboBox_Select_SelectedIndexChanged);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Releases the designer-created components only on an explicit Dispose, not from a
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_FuncCode_SettingSelect));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.comboBox_Capacity = new System.Windows.Forms.ComboBox();
            this.label_Capacity = new System.Windows.Forms.Label();
            this.comboBox_Voltage = new System.Windows.Forms.ComboBox();
            this.label_Voltage = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.Icon_Box = new System.Windows.Forms.PictureBox();
            this.comboBox_Type = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBox_Select = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.FIT_button_Change = new System.Windows.Forms.Button();
            this.label_NowFileData = new System.Windows.Forms.Label();
            this.FIT_label_NowFile = new System.Windows.Forms.Label();
            this.comboBox_INVCapa = new System.Windows.Forms.ComboBox();
            this.label_INVCapa = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).BeginInit();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            // 
            // comboBox_Capacity
            // 
            this.comboBox_Capacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Capacity.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Capacity, "comboBox_Capacity");
            this.comboBox_Capacity.Name = "comboBox_Capacity";
            this.comboBox_Capacity.Enter += new System.EventHandler(this.comboBox_Capacity_Enter);
            // 
            // label_Capacity
            // 
            resources.ApplyResources(this.label_Capacity, "label_Capacity");
            this.label_Capacity.Name = "label_Capacity";
            // 
            // comboBox_Voltage
            // 
            this.comboBox_Voltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Voltage.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Voltage, "comboBox_Voltage");
            this.comboBox_Voltage.Name = "comboBox_Voltage";
            this.comboBox_Voltage.Enter += new System.EventHandler(this.comboBox_Voltage_Enter);
            // 
            // label_Voltage
            // 
            resources.ApplyResources(this.label_Voltage, "label_Voltage");
            this.label_Voltage.Name = "label_Voltage";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // Icon_Box
            // 
            resources.ApplyResources(this.Icon_Box, "Icon_Box");
            this.Icon_Box.Name = "Icon_Box";
            this.Icon_Box.TabStop = false;
            // 
            // comboBox_Type
            // 
            this.comboBox_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Type.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Type, "comboBox_Type");
            this.comboBox_Type.Name = "comboBox_Type";
            this.comboBox_Type.SelectedIndexChanged += new System.EventHandler(this.comboBox_Type_SelectedIndexChanged);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // comboBox_Select
            // 
            this.comboBox_Select.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Select.FormattingEnabled = true;
            resources.ApplyResources(this.comboBox_Select, "comboBox_Select");
            this.comboBox_Select.Name = "comboBox_Select";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // FIT_button_Change
            // 
            resources.ApplyResources(this.FIT_button_Change, "FIT_button_Change");
            this.FIT_button_Change.Name = "FIT_button_Change";
            this.FIT_button_Change.UseVisualStyleBackColor = true;
            this.FIT_button_Change.Click += new System.EventHandler(this.FIT_button_Change_Click);
            // 
            // label_NowFileData
            // 
            resources.ApplyResources(this.label_NowFileData, "label_NowFileData");
            this.label_NowFileData.Name = "label_NowFileData";
            // 
            // FIT_label_NowFile
            // 
            resources.ApplyResources(this.FIT_label_NowFile, "FIT_label_NowFile");
            this.FIT_label_NowFile.Name = "FIT_label_NowFile";
            // 
            // comboBox_INVCapa
            // 
            this.comboBox_INVCapa.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.comboBox_INVCapa, "comboBox_INVCapa");
            this.comboBox_INVCapa.FormattingEnabled = true;
            this.comboBox_INVCapa.Name = "comboBox_INVCapa";
            // 
            // label_INVCapa
            // 
            resources.ApplyResources(this.label_INVCapa, "label_INVCapa");
            this.label_INVCapa.Name = "label_INVCapa";
            // 
            // Dialog_FuncCode_SettingSelect
            // 
            this.AcceptButton = this.button_OK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.comboBox_INVCapa);
            this.Controls.Add(this.label_INVCapa);
            this.Controls.Add(this.FIT_button_Change);
            this.Controls.Add(this.label_NowFileData);
            this.Controls.Add(this.FIT_label_NowFile);
            this.Controls.Add(this.comboBox_Select);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.comboBox_Type);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Icon_Box);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.comboBox_Capacity);
            this.Controls.Add(this.label_Capacity);
            this.Controls.Add(this.comboBox_Voltage);
            this.Controls.Add(this.label_Voltage);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_FuncCode_SettingSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region プロパティ

        /// <summary>
        /// V1.03 機種プロパティ.
        /// </summary>
        public int IndexMode
        {
            // The index properties read the live combo selections, not the stored fields, so a
            // value is -1 when that list was cleared and nothing was chosen afterwards.
            get { return this.comboBox_Type.SelectedIndex; }    // V1.03 機種index.
        }

        /// <summary>
        /// 型式定義ファイルプロパティ.
        /// </summary>
        public string PathDefineFile
        {
            get { return this.pathDefineFile; }    // V1.07 定義ファイルパス.
        }

        /// <summary>
        /// 地域index取得プロパティ.
        /// </summary>
        public int IndexRegion
        {
            get { return this.comboBox_Select.SelectedIndex; }
        }

        /// <summary>
        /// 電圧index取得プロパティ.
        /// </summary>
        public int IndexVoltage
        {
            get { return this.comboBox_Voltage.SelectedIndex; }
        }

        /// <summary>
        /// 容量index取得プロパティ.
        /// </summary>
        public int IndexCapacity
        {
            get { return this.comboBox_Capacity.SelectedIndex; }
        }

        #endregion

        #region ロード時Enterイベント

        /// <summary>
        /// V1.04 電圧Enterイベント.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Voltage_Enter(object sender, EventArgs e)
        {
            if (this.comboBox_Voltage.Items.Count != 0)
            {
                if (this.comboBox_Voltage.SelectedIndex == -1) this.comboBox_Voltage.SelectedIndex = 0;
                // Removing before adding keeps exactly one subscription however often the box is
                // entered; removing a handler that is not attached does nothing.
                this.comboBox_Voltage.SelectedIndexChanged -= new EventHandler(this.comboBox_Voltage_SelectedIndexChanged);
                this.comboBox_Voltage.SelectedIndexChanged += new EventHandler(this.comboBox_Voltage_SelectedIndexChanged);
            }
        }

        /// <summary>
        /// V1.04 容量Enterイベント.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Capacity_Enter(object sender, EventArgs e)
        {
            if (this.comboBox_Capacity.Items.Count != 0)
            {
                // Picks the first capacity when none is selected, so OK can be enabled just below
                // with a valid selection.
                if (this.comboBox_Capacity.SelectedIndex == -1) this.comboBox_Capacity.SelectedIndex = 0;
                this.comboBox_Capacity.SelectedIndexChanged -= new EventHandler(this.comboBox_Capacity_SelectedIndexChanged);
                this.comboBox_Capacity.SelectedIndexChanged += new EventHandler(this.comboBox_Capacity_SelectedIndexChanged);
                this.button_OK.Enabled = true;
            }
        }
        #endregion

        #region イベント

        /// <summary>
        /// 地域index制御.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Select_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択index判定.
            if (this.comboBox_Select.SelectedIndex == this.indexRegion)
            {
                //前回と同じ場合は抜ける.
                return;
            }

            //ダイアログ問い合わせ
            if (Common.dispInfoOKCancel(Resources.InfoMsg_ChangeRegion) == DialogResult.OK)
            {
                //OK
                this.indexRegion = this.comboBox_Select.SelectedIndex;   //選択を保存.
                // Voltage and capacity depend on region, so their stored choices are reset before
                // the boxes are cleared; if a handler runs on a cleared box, index -1 matches the
                // stored -1 and it returns.
                this.indexVoltage = -1;                                  //電圧制御index初期化.
                this.indexCapacity = -1;                                 //容量制御index初期化.
                this.comboBox_Voltage.Items.Clear();
                this.comboBox_Capacity.Items.Clear();
                // Capacity stays disabled until a voltage is accepted, because the voltage handler
                // is what enables it.
                this.comboBox_Capacity.Enabled = false;
                this.button_OK.Enabled = false;                          //OKボタン無効.

                //イベントを一旦外す
                this.comboBox_Voltage.SelectedIndexChanged -= new EventHandler(this.comboBox_Voltage_SelectedIndexChanged);

                //地域データの設定
                //V1.04 地域/電圧/容量構成へ変更.
                try
                {
                    // Loads voltages for the new region and the current model. If the API throws,
                    // only the warning is shown and the voltage handler stays detached until
                    // comboBox_Voltage_Enter attaches it again.
                    this.comboBox_Voltage.Items.AddRange(API.GetVoltageList(this.comboBox_Select.SelectedIndex, this.comboBox_Type.SelectedIndex));  // V1.03 機種対応.
                    //イベント再結合
                    this.comboBox_Voltage.SelectedIndexChanged += new EventHandler(this.comboBox_Voltage_SelectedIndexChanged);
                }
                catch
                {
                    Common.dispWarning(Resources.WarnMsg_CapaErr);
                }
            }
            else
            {
                //キャンセル.
                this.comboBox_Select.SelectedIndex = this.indexRegion;   //元の状態へ戻す.
            }
        }

        /// <summary>
        /// V1.04 2012/09/19 電圧index制御.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Voltage_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択index判定.
            if (this.comboBox_Voltage.SelectedIndex == this.indexVoltage)
            {
                //前回と同じ場合は抜ける.
                return;
            }

            //保存indexが-1
            if (this.indexVoltage != -1)
            {
                //ダイアログ問い合わせ
                if (Common.dispInfoOKCancel(Resources.InfoMsg_ChangeVoltage) != DialogResult.OK)
                {
                    // Restoring the old index raises this handler again, but the index then equals
                    // indexVoltage, so that second call returns at once.
                    this.comboBox_Voltage.SelectedIndex = this.indexVoltage;
                    return;
                }
            }

            //OK
            this.indexVoltage = this.comboBox_Voltage.SelectedIndex;   //選択を保存.
            // Capacity depends on voltage, so the stored capacity is reset before the list is
            // cleared, for the same -1 match as in the region handler.
            this.indexCapacity = -1;	//容量制御index初期化.
            this.comboBox_Capacity.Items.Clear();
            // The capacity box opens for a choice, while OK stays off until a capacity is
            // accepted.
            this.comboBox_Capacity.Enabled = true;
            this.button_OK.Enabled = false;

            //イベントを一旦外す
            this.comboBox_Capacity.SelectedIndexChanged -= new EventHandler(this.comboBox_Capacity_SelectedIndexChanged);

            //V1.04 地域/電圧/容量構成へ変更.
            try
            {
                // The capacity handler was detached just above and is attached again only by
                // comboBox_Capacity_Enter.
                this.comboBox_Capacity.Items.AddRange(API.GetCapacityList(this.comboBox_Select.SelectedIndex, this.comboBox_Type.SelectedIndex, this.comboBox_Voltage.SelectedIndex));    // V1.03 機種対応.
            }
            catch
            {
                Common.dispWarning(Resources.WarnMsg_CapaErr);
            }
        }

        /// <summary>
        /// V1.04 2012/09/19 容量index制御.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Capacity_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択index判定.
            if (this.comboBox_Capacity.SelectedIndex == this.indexCapacity)
            {
                //前回と同じ場合は抜ける.
                return;
            }

            //保存indexが-1
            if (this.indexCapacity != -1)
            {
                //ダイアログ問い合わせ
                if (Common.dispInfoOKCancel(Resources.InfoMsg_ChangeCapacity) != DialogResult.OK)
                {
                    // As with voltage, the re-raised event finds the restored index equal to
                    // indexCapacity and returns.
                    this.comboBox_Capacity.SelectedIndex = this.indexCapacity;
                    return;
                }
            }
            //OK
            this.indexCapacity = this.comboBox_Capacity.SelectedIndex;   //選択を保存.
            // This is the only handler that enables OK, apart from comboBox_Capacity_Enter.
            this.button_OK.Enabled = true;
        }

        /// <summary>
        /// V1.02 機種選択.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
        {
            //選択index判定.
            if (this.comboBox_Type.SelectedIndex == this.indexMode)
            {
                //前回と同じ場合は抜ける.
                return;
            }

            // V1.07 iV7機能追加.
            int ret;                                // API返し値.
            // Fixed 500-byte buffer that the API fills with the definition-file path.
            byte[] readBuf = new byte[500];         // 読み込みバッファ.
            unsafe
            {
                fixed (byte* p = readBuf)
                {
                    // fixed pins readBuf so the API can write into it through the pointer, which
                    // is passed as char*.
                    ret = API.Loader_Func_File_Search_Get(this.comboBox_Type.SelectedIndex, (char*)p);
                }
            }
            // A return of 13 takes the warning branch and restores the previous model; any other
            // value is treated as a filled buffer.
            if (ret != 13)
            {
                // 00 のみのデータを除外.
                this.pathDefineFile = Encoding.GetEncoding(932).GetString(readBuf);

                // パスを\で分割して定義ファイル名部分のみを表示.
                string[] strPath = this.pathDefineFile.Split('\\');
                string dirStr = strPath[strPath.Length - 1];
                // For example, "dir\file.csv\0\0..." gives "file.csv\0\0..." as its last '\'
                // segment, and cutting at the first '\0' leaves "file.csv" for the label.
                string[] strFile = dirStr.Split('\0');

                this.label_NowFileData.Text = strFile[0];

                // パスを格納.
                string[] path = this.pathDefineFile.Split('\0');
                // Keeps the full path up to the first '\0', dropping the zero-filled remainder of
                // the buffer.
                this.pathDefineFile = path[0];

                // 機種に合わせて地域/電圧/容量を再設定.
                this.indexRegion = -1;
                // All three stored choices become -1 before their boxes are cleared, so handlers
                // that see an empty box return without prompting.
                this.indexVoltage = -1;
                this.indexCapacity = -1;
                this.comboBox_Select.Items.Clear();
                this.comboBox_Voltage.Items.Clear();
                this.comboBox_Capacity.Items.Clear();
                this.comboBox_Capacity.Enabled = false;
                this.button_OK.Enabled = false;
                // Only regions are reloaded for the new model; voltage and capacity stay empty
                // until a region is chosen.
                this.comboBox_Select.Items.AddRange(API.GetRegionList(this.comboBox_Type.SelectedIndex));
            }
            else
            {
                //モード選択変更を戻す.
                Common.dispWarning(Resources.WarnMsg_DefineFileNotFound);
                // Restoring the old model re-raises this handler, which returns because the index
                // equals indexMode; the line after this block then stores the same value.
                this.comboBox_Type.SelectedIndex = this.indexMode;
            }

            //index保持.
            this.indexMode = this.comboBox_Type.SelectedIndex;
        }

        #endregion

        #region 定義ファイル変更

        private void FIT_button_Change_Click(object sender, EventArgs e)
        {
            // V1.07 表示を型式定義に合わせて変更.
            OpenFileDialog ofd = new OpenFileDialog();

            // The prefix comes from the selected model, so with a prefix "ABC" the filter pattern
            // becomes "ABC*.csv".
            string fileAdd = API.GetFileHeader(this.comboBox_Type.SelectedIndex);

            //拡張子は.csv
            string fileAll = fileAdd + "*.csv";

            ofd.Filter = Resources.OpenDlg_Filter_Parameter_Files + "|" + fileAll;
            // The picker starts in the folder of the running executable.
            ofd.InitialDirectory = Path.GetDirectoryName(Application.ExecutablePath);

            // OKが押された.
            if (ofd.ShowDialog() == DialogResult.OK)
            {
                // Only OK replaces the stored path and the label; on cancel both keep their
                // earlier values.
                this.pathDefineFile = ofd.FileName;
                this.label_NowFileData.Text = Path.GetFileName(pathDefineFile);
            }

            // The dialog is disposed on both outcomes, because ShowDialog has returned before this
            // line.
            ofd.Dispose();
        }
        #endregion

        private void SetIniINVCapaComboBox(string targetName)
        {
            // Adds each comma-separated part in order, including empty parts; an empty string
            // splits into one empty part, so one blank item is added and selected.
            int cnt = 0;
            // 配列へ取得.
            string[] arrayName = targetName.Split(',');

            // コンボボックスへ追加.
            while (arrayName.Length > cnt)
            {
                this.comboBox_INVCapa.Items.Add(arrayName[cnt]);
                cnt++;
            }

            // 先頭のみを選択状態へ.
            if (comboBox_INVCapa.Items.Count != 0)
            {
                // Selects the first added entry whenever at least one was added.
                this.comboBox_INVCapa.SelectedIndex = 0;
            }
        }
    }
}
