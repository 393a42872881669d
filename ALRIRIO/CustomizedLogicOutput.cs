/*
 * Shows one output relay as a bordered tile with its number, the function names for its two codes
 * and a settings button. The constructor builds the code captions from the relay number. The owner
 * then sets codes, names and function type through the properties, or all at once through
 * OutputSettingValue. Mouse events on the child labels are raised again as the tile's own, with
 * the tile's Tag set to the pressed label's tag. Ctrl+click on the tile or a label, arrow keys and
 * the settings button are reported through events with the tile as sender. Focus and selection
 * share one border rule: the border is raised while either flag is set.
 */
using System;
using System.Drawing;
using System.Windows.Forms;




namespace ALRIRIO
{


    /// <summary>
    /// 出力設定部品を実装
    /// </summary>
    public class CustomizedLogicOutput : UserControl
    {
        #region　定数
        ///<summary>U71コードのデフォルト値</summary>
        private const int U71CODE_DEFAULT = -1;
        /// <summary>U81コードのデフォルト値</summary>
        private const int U81CODE_DEFAULT = -1;
        /// <summary>13A接点のラベルのデフォルト値</summary>
        private const String LABELU71_DEFAULT = "(U71)";
        /// <summary>13B接点のラベルのデフォルト値</summary>
        private const String LABELU81_DEFAULT = "(U81)";
        #endregion

        #region フィールド
        /// <summary>CustomizedLogicOutputクラスのUIを配置するコンテナ</summary>
        private System.ComponentModel.IContainer components = null;

        private Label label_Title;
        private Label label_U71;
        private Label label_U81;
        /// <summary>
        /// Boxed caption showing "CL" and the two-digit relay number.
        /// </summary>
        private Label label_Value1;
        /// <summary>
        /// Public, so code outside the tile can reach the button; its clicks are also reported
        /// through SettingButtonClicked.
        /// </summary>
        public Button button_Setting;
        /// <summary>U81コードのToolStripMenuItemです</summary>
        public ToolStripMenuItem MenuItem;
        /// <summary>出力片方向リレーUNo（１～８）</summary>
        private int m_OutputNo = -1;
        /// <summary>U81コードに設定されている動作モードの種類</summary>
        private SettingXMLLoader.SettingType m_U81FunctionType;

        ///<summary>U71コードの設定値</summary>
        private int _U71_Code = U71CODE_DEFAULT;
        /// <summary>U81コードの設定値</summary>
        private int _U81_Code = U81CODE_DEFAULT;

        /// <summary>
        /// True while the tile or a child has focus; both border setters read it together with
        /// _isSelect.
        /// </summary>
        bool _isActive;
        /// <summary>
        /// Set by the owner for multi-selection and kept apart from _isActive, so losing focus does
        /// not clear a selected tile's border.
        /// </summary>
        bool _isSelect;

        public event MultiSelectedHandler MultiSelected;
        public event OutputSettingButtonClickedHandler SettingButtonClicked;
        /// <summary>
        /// Raised for arrow keys pressed on the tile or on its settings button; the args are the
        /// PreviewKeyDownEventArgs and the sender is always the tile.
        /// </summary>
        public event TenKeyDownHandler TenKeyDown;

        #endregion


        #region クラスの初期化と終了
        /// <summary>
        /// CustomizedLogicOutputのコンストラクタです
        /// </summary>
        public CustomizedLogicOutput(int outputNo)
        {
            // この呼び出しは、Windows Form デザイナで必要です。
            InitializeComponent();
            // Border表示のように見せるため
            BorderStyle = BorderStyle.FixedSingle;

            //出力リレーの番号
            OutputNo = outputNo;
            //U71、U81表示を設定
            label_U71.Text = "(U" + (70 + OutputNo).ToString("D2") + ")";
            // Captions come from the relay number, and D2 pads it to two digits: outputNo 3 gives
            // "(U73)", "(U83)" and "CL03". These replace the designer's text and are overwritten
            // again once function names are set.
            label_U81.Text = "(U" + (80 + OutputNo).ToString("D2") + ")";
            label_Value1.Text = "CL" + OutputNo.ToString("D2");
        }
        /// <summary>
        /// リソースのクリーンアップ
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on explicit disposal; the finalizer path
            // leaves managed objects alone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomizedLogicOutput));
            this.label_Title = new System.Windows.Forms.Label();
            this.label_U71 = new System.Windows.Forms.Label();
            this.label_U81 = new System.Windows.Forms.Label();
            this.button_Setting = new System.Windows.Forms.Button();
            this.label_Value1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            resources.ApplyResources(this.label_Title, "label_Title");
            this.label_Title.BackColor = System.Drawing.Color.Transparent;
            this.label_Title.Name = "label_Title";
            this.label_Title.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
            this.label_Title.Click += new System.EventHandler(this.CustomizedLogicOutput_Click);
            this.label_Title.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
            this.label_Title.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
            // 
            // label_U71
            // 
            this.label_U71.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_U71, "label_U71");
            this.label_U71.Name = "label_U71";
            this.label_U71.Tag = "U71";
            this.label_U71.UseMnemonic = false;
            this.label_U71.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
            this.label_U71.Click += new System.EventHandler(this.CustomizedLogicOutput_Click);
            this.label_U71.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
            this.label_U71.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
            // 
            // label_U81
            // 
            this.label_U81.AutoEllipsis = true;
            this.label_U81.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.label_U81, "label_U81");
            this.label_U81.Name = "label_U81";
            this.label_U81.Tag = "U81";
            this.label_U81.UseMnemonic = false;
            this.label_U81.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
            this.label_U81.Click += new System.EventHandler(this.CustomizedLogicOutput_Click);
            this.label_U81.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
            this.label_U81.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
            // 
            // button_Setting
            // 
            resources.ApplyResources(this.button_Setting, "button_Setting");
            this.button_Setting.Name = "button_Setting";
            this.button_Setting.TabStop = false;
            this.button_Setting.UseVisualStyleBackColor = true;
            this.button_Setting.Click += new System.EventHandler(this.button_Setting_Click);
            this.button_Setting.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomizedLogicOutput_PreviewKeyDown);
            // 
            // label_Value1
            // 
            this.label_Value1.BackColor = System.Drawing.Color.White;
            this.label_Value1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            resources.ApplyResources(this.label_Value1, "label_Value1");
            this.label_Value1.Name = "label_Value1";
            this.label_Value1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.children_MouseMove);
            this.label_Value1.Click += new System.EventHandler(this.CustomizedLogicOutput_Click);
            this.label_Value1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.children_MouseDown);
            this.label_Value1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.children_MouseUp);
            // 
            // CustomizedLogicOutput
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.Controls.Add(this.label_Value1);
            this.Controls.Add(this.button_Setting);
            this.Controls.Add(this.label_U81);
            this.Controls.Add(this.label_U71);
            this.Controls.Add(this.label_Title);
            this.Name = "CustomizedLogicOutput";
            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.CustomizedLogicOutput_PreviewKeyDown);
            this.Click += new System.EventHandler(this.CustomizedLogicOutput_Click);
            this.Leave += new System.EventHandler(this.CustomizedLogicOutput_Leave);
            this.Enter += new System.EventHandler(this.CustomizedLogicOutput_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region 公開プロパティ
        /// <summary>出力片方向リレーUNo（１～8）</summary>
        public int OutputNo
        {
            get { return m_OutputNo; }
            // Only stores the number; the captions built from it in the constructor are not
            // rebuilt, so they keep showing the first number.
            set { m_OutputNo = value; }
        }
        /// <summary>U71（13A接点）に対応つく機能名称</summary>
        public string Title
        {
            set
            {
                label_Title.Text = value;
            }
            get
            {
                return label_Title.Text;
            }
        }

        /// <summary>U71コードです（設定値）</summary>
        public int U71Code
        {
            // The code is only stored and no caption changes, so code and shown name match only if
            // both are set, as OutputSettingValue does.
            get{
                return _U71_Code;
            }
            set{
                _U71_Code = value;
            }
        }
        /// <summary>U81コードです（設定値）</summary>
        public int U81Code
        {
            get{
                return _U81_Code;
            }
            set{
                _U81_Code = value;
            }
        }

        /// <summary>U71に対応して表示する文字列</summary>
        public string Label_U71
        {
            set{
                label_U71.Text = value;
            }
            get{
                return label_U71.Text;
            }
        }
        /// <summary>U71の文字色です</summary>
        public Color Label_U71_Color
        {
            set{
                label_U71.ForeColor = value;
            }
        }


        /// <summary>U81に対応して表示する文字列</summary>
        public string Label_U81
        {
            set{
                label_U81.Text = value;
            }
            get{
                return label_U81.Text;
            }
        }
        /// <summary>U81の文字色です</summary>
        public Color Label_U81_Color
        {
            set{
                label_U81.ForeColor = value;
            }
        }

        ///<summary>U81コードに設定されている動作モードの種類</summary>
        public SettingXMLLoader.SettingType FunctionType
        {
            // Stored for the owner to read back; nothing inside the tile uses it.
            set{
                m_U81FunctionType = value;
            }
                get{
                return m_U81FunctionType;
            }
        }

        /// <summary>13B、13A接点に設定されている機能に関する情報を含んだインスタンス</summary>
        public OutputSetting OutputSettingValue
        {
            // Copies both codes, both function names and the function type in one step, so codes
            // and captions stay in step. The value is read directly, so it must not be null.
            set{
                _U71_Code = value.U71Code;
                _U81_Code = value.U81Code;
                label_U71.Text = value.U71Function;
                label_U81.Text = value.U81Function;
                m_U81FunctionType = value.FunctionType;
            }
        }

        ///<summary>アクティブ化したか(Borderの色を場合分けするため)</summary>
        public bool IsActive
        {
            set
            {
                _isActive = value;
                // The border is raised if either flag is set. For example, a selected tile that
                // gains and then loses focus ends in Fixed3D, not FixedSingle.
                if (_isActive || _isSelect)
                {
                    // アクティブまたは選択状態のとき、枠を変える(フォーカスが移ることを強調)
                    this.BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    // アクティブでも選択状態でもなければ、枠を元に戻す
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
            }
            get { return _isActive; }
        }

        /// <summary>選択状態にするか</summary>
        public bool IsSelect
        {
            set
            {
                _isSelect = value;
                // Same rule as IsActive: clearing the selection while the tile has focus keeps
                // Fixed3D until focus leaves.
                if (_isActive || _isSelect)
                {
                    // アクティブまたは選択状態のとき、枠を変える(フォーカスが移ることを強調)
                    this.BorderStyle = BorderStyle.Fixed3D;
                }
                else
                {
                    // アクティブでも選択状態でもなければ、枠を元に戻す
                    this.BorderStyle = BorderStyle.FixedSingle;
                }
            }
            get
            {
                return _isSelect;
            }
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// 設定ボタンのクリック時
        /// </summary>
        private void button_Setting_Click(object sender, EventArgs e)
        {
            // Reports the tile, not the button, as sender, so handlers learn which relay's
            // settings were asked for.
            if (SettingButtonClicked != null)
                SettingButtonClicked(this, e);
        }

        /// <summary>
        /// 子コントロールのマウスダウン時
        /// 親コントロールのマウスダウンイベントを呼び出します
        /// </summary>
        private void children_MouseDown(object sender, MouseEventArgs e)
        {
            // The labels for U71 and U81 carry the tags "U71" and "U81". The title and CL labels
            // have no Tag, so they give null, and any other sender gives an empty string. This
            // lets MouseDown handlers on the tile read this.Tag to see which part was pressed.
            if (sender is Label)
                this.Tag = (sender as Label).Tag;
            else
                this.Tag = "";
            // Raises the tile's own MouseDown, but the coordinates in e stay relative to the
            // label, not to the tile.
            OnMouseDown(e);
        }
        /// <summary>
        /// 子コントロールのマウスムーブ時
        /// 親コントロールのマウスムーブイベントを呼び出します
        /// </summary>
        private void children_MouseMove(object sender, MouseEventArgs e)
        {
            // Forwarded unchanged, so the coordinates are relative to the child label under the
            // pointer.
            OnMouseMove(e);
        }
        /// <summary>
        /// 子コントロールのマウスアップ時
        /// 親コントロールのマウスアップイベントを呼び出します
        /// </summary>
        private void children_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }

        /// <summary>
        /// マウスクリック時（ctrlを押下している時だけ）無条件に選択状態にする。
        /// </summary>
        private void CustomizedLogicOutput_Click(object sender, EventArgs e)
        {
            // Ctrlが押されているか
            if (MultiSelected != null && ((ModifierKeys & Keys.Control) == Keys.Control))
                MultiSelected(this, e);
        }

        /// <summary>
        /// コントロールの上でキーが押されたとき
        /// </summary>
        private void CustomizedLogicOutput_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            //十字キー
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Left || e.KeyCode == Keys.Down || e.KeyCode == Keys.Right)
            {
                //十字キーをinputキーとして扱う
                e.IsInputKey = true;
                // IsInputKey is set before the subscriber check, so arrows are kept as input even
                // when nobody listens. The button uses this handler too, so arrows pressed on it
                // are reported with the tile as sender.
                if (TenKeyDown != null)
                {
                    TenKeyDown(this, e);
                }
            }
        }

        /// <summary>
        /// フォーカスの取得時
        /// </summary>
        private void CustomizedLogicOutput_Enter(object sender, EventArgs e)
        {
            // Enter also fires when focus moves to a child such as the button, so the tile shows
            // as active while any part of it has focus.
            IsActive = true;
        }
        /// <summary>
        /// フォーカスの喪失時
        /// </summary>
        private void CustomizedLogicOutput_Leave(object sender, EventArgs e)
        {
            // Clears only the focus flag; the border stays raised while the tile is selected.
            IsActive = false;
        }
        #endregion
    }
}
