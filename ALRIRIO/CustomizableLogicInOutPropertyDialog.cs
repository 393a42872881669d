/*
 * Dialogs for editing one OUTPUT terminal of the custom logic. The base class keeps the control
 * being edited and a dictionary that maps terminal numbers to controls, and it lists the numbers
 * that other controls hold. The output dialog copies the control's values into the embedded
 * property control in its constructor. It keeps the function code in its own field until OK is
 * pressed, and redraws the read-only boxes from that field in UpdateData. On OK the property
 * control validates its input, and only then are the values written back to the control. The
 * used-number list reaches the property control in OnShown, before Initialize runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズ編集設定INPUT/OUTPUT用のダイアログで使われる情報の基底クラスです.
    /// </summary>
    public class CustomizableLogicInOutPropertyDialog : CustomizableLogicPropertyDialog
    {
        /// <summary>
        /// 編集中のカスタマイズ編集設定INPUT/OUTPUTを保持しています.
        /// </summary>
        protected CustomizableLogicInOutControl m_control;

        /// <summary>
        /// 入出力番号(人が見る値)とカスタマイズ編集設定(INPUT/OUTPUT/フローチャート制御)
        /// を関連づけたディクショナリーを保持しています.
        /// </summary>
        protected Dictionary<int, CustomizableLogicInOutControl> m_fbInOutControlDictionary;

        /// <summary>
        ///  このクラスを初期化します.
        /// </summary>
        /// <param name="control">カスタマイズ編集設定INPUT/OUTPUTを指定します。このパラメータにnullを指定すると編集用として扱われます. </param>
        protected CustomizableLogicInOutPropertyDialog(CustomizableLogicInOutControl control)
        {
            // The subclass constructor reads the control's fields right after this assignment.
            m_control = control;
        }

        /// <summary>
        ///  このクラスを初期化します.
        /// </summary>
        private CustomizableLogicInOutPropertyDialog()
        {
        }

        /// <summary>
        /// 入出力番号(人が見る値)とカスタマイズ編集設定(INPUT/OUTPUT/フローチャート制御)
        /// を関連づけたディクショナリーにアクセスします.
        /// </summary>
        public Dictionary<int, CustomizableLogicInOutControl> FbInOutControlDictionary
        {
            get
            {
                return m_fbInOutControlDictionary;
            }
            set
            {
                m_fbInOutControlDictionary = value;
            }
        }

        /// <summary>
        /// 使用中の端子番号リストを取得します.
        /// </summary>
        /// <returns>使用中の端子番号リストを返します.</returns>
        public List<int> GetUsedFbInOutNoList()
        {
            List<int> result = new List<int>();

            if (m_fbInOutControlDictionary != null)
            {
                foreach (int nFbInOutNo in m_fbInOutControlDictionary.Keys)
                {
                    // Controls are compared by reference, so the control under edit keeps its own
                    // number selectable. Example: {1: A, 2: B, 3: C} with B being edited gives [1,
                    // 3]. A null dictionary gives an empty list.
                    if (m_fbInOutControlDictionary[nFbInOutNo] != m_control)
                    {
                        result.Add(nFbInOutNo);
                    }
                }
            }

            return result;
        }
    }/// <summary>
     /// カスタマイズ編集設定OUTPUT用のダイアログクラスです.
     /// </summary>
    public class CustomizableLogicOutputPropertyDialog : CustomizableLogicInOutPropertyDialog
    {
        /// <summary>
        /// 編集中の機能コードを保持しています.
        /// </summary>
        private int m_nOutputSelection;

        /// <summary>
        /// このクラスを初期化します.
        /// </summary>
        /// <param name="control">カスタマイズ編集設定OUTPUTを指定します。このパラメータにnullを指定すると編集用として扱われます. </param>
        /// <param name="eFileType">ファイル種別。カスタマイズ編集設定OUTPUTの場合は、ファイルありの種別のみ有効です.</param>
        /// <param name="nFbInOutCount">戻り値端子数を指定します.</param>
        public CustomizableLogicOutputPropertyDialog(
            CustomizableLogicInOutControl control,
            CustomizableLogicInOutSetting.FileTypes eFileType,
            int nFbInOutCount)
            : base(control)
        {
            // Must run first, because it creates inoutPropertyControl and the buttons used below.
            InitializeComponent();

            // カスタマイズ編集設定の初期化
            inoutPropertyControl.KisyuInfo = m_control.InverterInfo.Kisyu;
            // These values replace the designer defaults (StepInput, counts of 0, an empty
            // InOutNo).
            inoutPropertyControl.FileType = eFileType;
            inoutPropertyControl.FbInOutCount = nFbInOutCount;
            inoutPropertyControl.InOutNo = m_control.InOutNo;
            inoutPropertyControl.FbInOutNo = m_control.FbInOutNo;

            // 編集中の機能コードを退避。OKを押した時に設定する
            m_nOutputSelection = m_control.OutputSelection;

            // 自動設定をいったん外す
            button_Select.Enabled = false;
            // With the button hidden and disabled, its click handler that pops up contextMenuStrip
            // cannot be reached from the dialog.
            button_Select.Visible = false;
        }

        /// <summary>
        /// ダイアログの表示情報を更新します.
        /// </summary>
        protected override void UpdateUIMask()
        {
            // ReadOnly comes from the base dialog, and disabling OK means nothing can be written
            // back to m_control.
            inoutPropertyControl.ReadOnly = ReadOnly;
            button_OK.Enabled = !ReadOnly;
        }

        /// <summary>
        ///  　ダイアログの表示情報を更新します.
        /// </summary>
        private void UpdateData()
        {
            // The step text needs both a step of 1 or more and an output setting for it. Example:
            // U71No 5 and step 2 are passed to the format as {0}=5 and {1}=2. Otherwise the box is
            // cleared.
            CustomizableLogicOutputOperationOutput outputSetting
                = CustomizableLogicGlobal.GetOutputSetting(m_control.StepNo);

            // 端子番号
            if (m_control.StepNo >= 1 && outputSetting != null)
            {
                textBox_So.Text = string.Format(
                    CustomizableLogicResources.Output_SoWithNo_Format,
                    outputSetting.U71No,
                    m_control.StepNo); /* 人が見る段数を表示 */
            }
            else
            {
                textBox_So.Text = string.Empty;
            }

            // 機能コードの表示
            if (m_nOutputSelection >= 1)
            {
                // Only selections of 1 or more are formatted; 0 or less shows the empty marker.
                textBox_Cl.Text = string.Format(
                                      CustomizableLogicResources.OutputSelection_Cl_Format,
                                      m_nOutputSelection);
            }
            else
            {
                textBox_Cl.Text = CustomizableLogicResources.Property_FunctionCodeEmpty;
            }
            // The code lookup needs both the kisyu ini and a positive selection; otherwise both
            // code fields get the empty marker.
            if (m_control.KisyuIni != null && m_nOutputSelection >= 1)
            {
                CustomizableLogicOutputFunctionCode functionCode
                    = m_control.KisyuIni.OutputFunctionCodeGroup.GetFunctionCode(m_nOutputSelection);
                textBox_U71FunctionCode.Text = functionCode.U71FunctionCode;
                inoutPropertyControl.FunctionCode = functionCode.U81FunctionCode;
            }
            else
            {
                textBox_U71FunctionCode.Text = CustomizableLogicResources.Property_FunctionCodeEmpty;
                inoutPropertyControl.FunctionCode = CustomizableLogicResources.Property_FunctionCodeEmpty;
            }
            // Called after FunctionCode is set in either branch, so the control redraws with the
            // new value.
            inoutPropertyControl.UpdateFunctionCode();
        }

        protected override void OnShown(EventArgs e)
        {
            // Numbers held by other terminals are appended before Initialize is called on the
            // property control.
            inoutPropertyControl.DiableFbInOutNoList.AddRange(GetUsedFbInOutNoList());
            inoutPropertyControl.Initialize();
            // Rebuilds the menu items 1..MaxOutputSelection each time the dialog is shown.
            contextMenuStrip.Initialize();

            inoutPropertyControl.Focus();
            // Runs after both Initialize calls, so the boxes reflect the control's values on top
            // of the set-up control.
            UpdateData();

            base.OnShown(e);
        }

        private void button_OK_Click(object sender, EventArgs e)
        {
            // Returns false on an invalid terminal number; the dialog stays open and m_control is
            // left untouched.
            if (!inoutPropertyControl.UpdateData())
            {
                /* 入出力端子番号不正 */
                return; // エラーがあるときは中止する
            }

            m_control.InOutNo = inoutPropertyControl.InOutNo;
            m_control.FbInOutNo = inoutPropertyControl.FbInOutNo;
            // The function code comes from the saved field, so a menu choice made before Cancel
            // never reaches m_control.
            m_control.OutputSelection = m_nOutputSelection;

            // Set before Close so the caller of ShowDialog sees OK.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void button_Select_Click(object sender, EventArgs e)
        {
            // MousePosition is in screen coordinates, so the menu opens at the cursor.
            contextMenuStrip.Show(MousePosition);
        }

        private void contextMenuStrip_MenuItemClick(object sender,
                                                    CustomizableLogicOutputSelectionContextMenuStrip.MenuItemEventArgs e)
        {
            // The event args give 0 when the item carries no ItemData, which UpdateData shows as
            // the empty marker.
            m_nOutputSelection = e.OutputSelection;
            UpdateData();
        }

        #region デザイナ

        private IContainer components;
        private CustomizableLogicInOutPropertyControl inoutPropertyControl;
        private TextBox textBox_Cl;
        private TextBox textBox_So;
        private Button button_Cancel;
        private Button button_OK;
        private Button button_Select;
        private CustomizableLogicOutputSelectionContextMenuStrip contextMenuStrip;
        private TextBox textBox_U71FunctionCode;
        private Label label_OutputSelection;
        private Label label_U71FunctionCode;
        private CustomControl.SplitterLine splitterLine1;
        private Label label_FunctionSelection;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// button_Cancel has DialogResult Cancel and is also CancelButton, so Esc closes without
        /// writing. button_OK has no DialogResult and closes only through its handler.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomizableLogicOutputPropertyDialog));
            button_Select = new Button();
            textBox_Cl = new TextBox();
            textBox_So = new TextBox();
            button_Cancel = new Button();
            button_OK = new Button();
            inoutPropertyControl = new CustomizableLogicInOutPropertyControl();
            contextMenuStrip = new CustomizableLogicOutputSelectionContextMenuStrip();
            components = new Container();
            components.Add(contextMenuStrip);
            textBox_U71FunctionCode = new TextBox();
            label_OutputSelection = new Label();
            label_U71FunctionCode = new Label();
            splitterLine1 = new CustomControl.SplitterLine();
            label_FunctionSelection = new Label();
            SuspendLayout();
            //
            // button_Select
            //
            resources.ApplyResources(button_Select, "button_Select");
            button_Select.Name = "button_Select";
            button_Select.UseVisualStyleBackColor = true;
            button_Select.Click += button_Select_Click;
            //
            // textBox_Cl
            //
            resources.ApplyResources(textBox_Cl, "textBox_Cl");
            textBox_Cl.Name = "textBox_Cl";
            textBox_Cl.ReadOnly = true;
            //
            // textBox_So
            //
            resources.ApplyResources(textBox_So, "textBox_So");
            textBox_So.Name = "textBox_So";
            textBox_So.ReadOnly = true;
            //
            // button_Cancel
            //
            resources.ApplyResources(button_Cancel, "button_Cancel");
            button_Cancel.DialogResult = DialogResult.Cancel;
            button_Cancel.Name = "button_Cancel";
            button_Cancel.UseVisualStyleBackColor = true;
            //
            // button_OK
            //
            resources.ApplyResources(button_OK, "button_OK");
            button_OK.Name = "button_OK";
            button_OK.UseVisualStyleBackColor = true;
            button_OK.Click += button_OK_Click;
            //
            // inoutPropertyControl
            //
            inoutPropertyControl.FbInOutCount = 0;
            inoutPropertyControl.FbInOutNo = 0;
            inoutPropertyControl.FileType = CustomizableLogicInOutSetting.FileTypes.StepInput;
            inoutPropertyControl.FunctionCode = Properties.Resources.String1;
            inoutPropertyControl.InOutNo = "";
            inoutPropertyControl.KisyuInfo = null;
            resources.ApplyResources(inoutPropertyControl, "inoutPropertyControl");
            inoutPropertyControl.Name = "inoutPropertyControl";
            //
            // contextMenuStrip
            //
            contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(contextMenuStrip, "contextMenuStrip");
            contextMenuStrip.MenuItemClick += contextMenuStrip_MenuItemClick;
            //
            // textBox_U71FunctionCode
            //
            resources.ApplyResources(textBox_U71FunctionCode, "textBox_U71FunctionCode");
            textBox_U71FunctionCode.Name = "textBox_U71FunctionCode";
            textBox_U71FunctionCode.ReadOnly = true;
            //
            // label_OutputSelection
            //
            resources.ApplyResources(label_OutputSelection, "label_OutputSelection");
            label_OutputSelection.Name = "label_OutputSelection";
            //
            // label_U71FunctionCode
            //
            resources.ApplyResources(label_U71FunctionCode, "label_U71FunctionCode");
            label_U71FunctionCode.Name = "label_U71FunctionCode";
            //
            // splitterLine1
            //
            resources.ApplyResources(splitterLine1, "splitterLine1");
            splitterLine1.BackColor = Color.Transparent;
            splitterLine1.MinimumSize = new Size(6, 6);
            splitterLine1.Name = "splitterLine1";
            //
            // label_FunctionSelection
            //
            resources.ApplyResources(label_FunctionSelection, "label_FunctionSelection");
            label_FunctionSelection.Name = "label_FunctionSelection";
            //
            // CustomizableLogicOutputPropertyDialog
            //
            AcceptButton = button_OK;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = button_Cancel;
            Controls.Add(label_FunctionSelection);
            Controls.Add(splitterLine1);
            Controls.Add(label_U71FunctionCode);
            Controls.Add(label_OutputSelection);
            Controls.Add(textBox_U71FunctionCode);
            Controls.Add(button_Cancel);
            Controls.Add(button_Select);
            Controls.Add(button_OK);
            Controls.Add(textBox_Cl);
            Controls.Add(inoutPropertyControl);
            Controls.Add(textBox_So);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "CustomizableLogicOutputPropertyDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    } // class CustomizableLogicOutputPropertyDialog
} // namespace
