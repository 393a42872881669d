using System;
using System.Drawing;
using System.Windows.Forms;

namespace AlmeTo
{
	public class Dialog_Initialization : Form
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;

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
		private System.Windows.Forms.Button FIT_button_Change;
		private System.Windows.Forms.Label label_NowFileData;
		private System.Windows.Forms.Label FIT_label_NowFile;
		private System.Windows.Forms.Label label_ReadDateData;
		private System.Windows.Forms.Label FIT_label_ReadDate;
		private System.Windows.Forms.ComboBox comboBox_INVCapa;
		private System.Windows.Forms.Label label_INVCapa;

		private string  filePath      = "";
		private int     selectIndexNo = -1;
		private int		INVCapaIndexNo = -1;
		private int    voltageIndexNo = -1;
		private int       capaIndexNo = -1;
		private int       typeIndexNo = -1;

		public Dialog_Initialization()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();

			this.FormBorderStyle = FormBorderStyle.FixedSingle;  
			this.Icon_Box.Image =
				SystemIcons.Question.ToBitmap();
			this.comboBox_Type.GotFocus += new EventHandler(comboBox_Type_GotFocus);
			this.comboBox_Select.GotFocus += new EventHandler(comboBox_Select_GotFocus);
			this.comboBox_Voltage.GotFocus += new EventHandler(comboBox_Voltage_GotFocus);
			this.comboBox_Capacity.GotFocus += new EventHandler(comboBox_Capacity_GotFocus);
			this.comboBox_Type.SelectedIndexChanged += new EventHandler(comboBox_Type_SelectedIndexChanged);
			this.comboBox_Select.SelectedIndexChanged += new EventHandler(comboBox_Select_SelectedIndexChanged);
			this.comboBox_INVCapa.SelectedIndexChanged += new EventHandler(comboBox_INVCapa_SelectedIndexChanged);
			this.comboBox_Voltage.SelectedIndexChanged += new EventHandler(comboBox_Voltage_SelectedIndexChanged);
			this.comboBox_Capacity.SelectedIndexChanged += new EventHandler(comboBox_Capacity_SelectedIndexChanged);
		}

		private void button_OK_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	
		private void button_Cancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

#region 機種情報プロパティ
		public string FilePath
		{ get { return filePath; } }

		public string InvTypeString
		{ get { return (comboBox_Type.SelectedItem.ToString());  }
			set { comboBox_Type.SelectedItem=value; }
		}
		public int InvTypeIndex
		{ get { return (comboBox_Type.SelectedIndex); }
			set { comboBox_Type.SelectedIndex=value; }
		}
		public int InvCapaIndex
		{ get { return (comboBox_INVCapa.SelectedIndex); }
			set { comboBox_INVCapa.SelectedIndex=value; }
		}
		public string VoltageString
		{ get { return (comboBox_Voltage.SelectedItem.ToString()); }
		}
		public int VoltageIndex
		{ get { return (comboBox_Voltage.SelectedIndex); }
			set { comboBox_Voltage.SelectedIndex=value; }
		}
		public string CapacityString
		{ get { return (comboBox_Capacity.SelectedItem.ToString()); }
		}
		public int CapacityIndex
		{ get { return (comboBox_Capacity.SelectedIndex); }
			set { comboBox_Capacity.SelectedIndex=value; }
		}
		public string SelectTikiString
		{ get { return (comboBox_Select.SelectedItem.ToString()); }
		}
		public int SelectTikiIndex
		{ get { return (comboBox_Select.SelectedIndex); }
			set { comboBox_Select.SelectedIndex = value; }
		}
		public string GetReadDateData
		{
			get { return label_ReadDateData.Text; }
		}
#endregion

		private void FIT_button_Change_Click(object sender, EventArgs e)
		{
			OpenFileDialog opDlg          = new OpenFileDialog();
			string		 fileHeader		  = ALRIRIO.API.GetFileHeader(comboBox_Type.SelectedIndex);
			string		 filePathProperty = fileHeader + "*.csv";

			opDlg.Filter = ALRIRIO.Properties.Resources.OpenDlg_Filter_Parameter_Files + "|" + filePathProperty;
			opDlg.InitialDirectory = System.IO.Path.GetDirectoryName(Application.ExecutablePath);

			if (opDlg.ShowDialog() ==  DialogResult.OK)
			{
				this.filePath = opDlg.FileName;
				label_NowFileData.Text = System.IO.Path.GetFileName(filePath);
			}
			opDlg.Dispose();
		}

		private void comboBox_Type_GotFocus(object sender, EventArgs e)
		{
			if (comboBox_Type.Items.Count == 0)
			{
				typeIndexNo =comboBox_Type.SelectedIndex;
			}
		}
		private void comboBox_Select_GotFocus(object sender, EventArgs e)
		{
			if (comboBox_Select.Items.Count == 0)
			{
				AddComboBox_Select(0);
				selectIndexNo =comboBox_Select.SelectedIndex;
			}
		}
		private void comboBox_Voltage_GotFocus(object sender, EventArgs e)
		{
			if (comboBox_Voltage.Items.Count == 0)
			{
				AddComboBox_Voltage(0);
				voltageIndexNo =comboBox_Voltage.SelectedIndex;
			}
		}
		private void comboBox_Capacity_GotFocus(object sender, EventArgs e)
		{
			if (comboBox_Capacity.Items.Count == 0)
			{
				AddComboBox_Capacity(0);
				capaIndexNo =comboBox_Capacity.SelectedIndex;
			}
		}
		unsafe private void comboBox_Type_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(typeIndexNo!=comboBox_Type.SelectedIndex)
			{

				/////////////////////////////////////////////////////////////////////////
				// ファイルパスの取得
				/////////////////////////////////////////////////////////////////////////
				byte[]          FilepathByte     = new byte[500];
				int             ret              = 0;

				fixed (byte *files = FilepathByte)
				{
					ret = ALRIRIO.API.Loader_Func_File_Search_Get(comboBox_Type.SelectedIndex,(char*)files);
				}
				if (ret != 13)
				{
					filePath = System.Text.Encoding.GetEncoding(932).GetString(FilepathByte).Split(new char[] {'\0'})[0];
					String [] iniFileNames = filePath.Split(new char[] {'\\'});
					string   iniFileName	= iniFileNames[iniFileNames.Length-1];
					String [] csvFileNames  = iniFileName.Split(new char[] {'\0'});
					this.label_NowFileData.Text	= csvFileNames[0];

					ReMoveComboBox_Select();

					ReMoveComboBox_Voltage();

					ReMoveComboBox_Capacity();

					this.comboBox_Voltage.Enabled = false;
					this.comboBox_Capacity.Enabled = false;
					this.button_OK.Enabled = false;
				}
				else
				{
					ALRIRIO.Common.dispWarning(ALRIRIO.Properties.Resources.WarnMsg_DefineFileNotFound);
					comboBox_Type.SelectedIndex=typeIndexNo;
				}

			}

			typeIndexNo = comboBox_Type.SelectedIndex;
			
			SetDefaultIndex(typeIndexNo);
		}
		private void comboBox_Select_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(selectIndexNo!=comboBox_Select.SelectedIndex)
			{
				ReMoveComboBox_Voltage();
				ReMoveComboBox_Capacity();
				this.label_INVCapa.Visible=false;
				comboBox_INVCapa.Visible=false;

				this.comboBox_Voltage.Enabled = true;
				this.comboBox_Capacity.Enabled = false;
				this.button_OK.Enabled = false;
			}

			selectIndexNo = comboBox_Select.SelectedIndex;
		}
		private void comboBox_INVCapa_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(INVCapaIndexNo!=comboBox_INVCapa.SelectedIndex)
			{
				this.button_OK.Enabled = true;
			}

			INVCapaIndexNo = comboBox_INVCapa.SelectedIndex;
		}
		private void comboBox_Voltage_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(voltageIndexNo!=comboBox_Voltage.SelectedIndex)
			{
				ReMoveComboBox_Capacity();
				this.comboBox_Capacity.Enabled = true;
				this.button_OK.Enabled = false;
			}

			voltageIndexNo = comboBox_Voltage.SelectedIndex;
		}
		private void comboBox_Capacity_SelectedIndexChanged(object sender, EventArgs e)
		{
			if(capaIndexNo!=comboBox_Capacity.SelectedIndex)
			{
				this.button_OK.Enabled = true;
			}

			capaIndexNo = comboBox_Capacity.SelectedIndex;
		}
		private void ReMoveComboBox_Select()
		{
			while (0 < comboBox_Select.Items.Count)
			{
				comboBox_Select.Items.RemoveAt(0);
			}
			selectIndexNo = -1;
			comboBox_Select.Text = "";
		}
		private void ReMoveComboBox_Voltage()
		{
			while (0 < comboBox_Voltage.Items.Count)
			{
				comboBox_Voltage.Items.RemoveAt(0);
			}
			voltageIndexNo = -1;
			comboBox_Voltage.Text = "";
		}
		private void ReMoveComboBox_Capacity()
		{
			while (0 < comboBox_Capacity.Items.Count)
			{
				comboBox_Capacity.Items.RemoveAt(0);
			}
			capaIndexNo = -1;
			comboBox_Capacity.Text = "";
		}

		/// <summary>
		/// 設定ファイルから機種を読み取りコンボボックスに追加
		/// </summary>
		unsafe public void AddComboBox_Type(int displayIndex)
		{
			// コンボボックスのアイテムをクリア
			comboBox_Type.Items.Clear();
			
			byte[]   LanguageItemByte = new byte[500];
			Int32    i                = 0;
			
			string[] LanguageItemList = null;
			string	 Language		  = "";

			fixed (byte *LanguageList = LanguageItemByte)
			{
				ALRIRIO.API.Loader_Func_KisyuString_Get(LanguageList);
			}

			Language = System.Text.Encoding.GetEncoding(932).GetString(LanguageItemByte);
			string[] textFileNames = Language.Split(new char[] {'\0'});
			LanguageItemList = textFileNames[0].Split(new char[] {','});

			if (LanguageItemList[0] != "")
			{
				//機種名をコンボボックスに登録する	
				for(; i< LanguageItemList.Length; i++)
				{
					comboBox_Type.Items.Add(LanguageItemList[i]);
				}

				if(comboBox_Type.Items.Count != 0)
				{
					this.comboBox_Type.SelectedIndex = displayIndex;
				}
			}
 		}

		public unsafe void AddComboBox_Select(int displayIndex)
		{
			// コンボボックスのアイテムをクリア
			comboBox_Select.Items.Clear();
			
			byte[]   LanguageItemByte = new byte[500];
			Int32    i                = 0;
			int      typeIndex        = 0;

			string[] LanguageItemList = null;
			string	 Language		  = "";

			typeIndex = this.InvTypeIndex;

			fixed (byte *LanguageList = LanguageItemByte)
			{
				ALRIRIO.API.Loader_Func_LangString_Get(typeIndex,(char*)LanguageList);
			}
			Language = System.Text.Encoding.GetEncoding(932).GetString(LanguageItemByte);
			string[] textFileNames = Language.Split(new char[] {'\0'});
			LanguageItemList = textFileNames[0].Split(new char[] {','});

			if (LanguageItemList[0] != "")
			{
				//登録する	
				for(; i< LanguageItemList.Length; i++)
				{
					comboBox_Select.Items.Add(LanguageItemList[i]);
				}

				if (comboBox_Select.Items.Count != 0)
				{
					this.comboBox_Select.SelectedIndex = displayIndex;
				}
			}
		}

		public unsafe void AddComboBox_Voltage(int displayIndex)
		{
			// コンボボックスのアイテムをクリア
			comboBox_Voltage.Items.Clear();
			
			byte[]		VoltageItemByte	  = new byte[500];
			Int32		i = 0;
			int			typeIndex = 0;
			int			tiki      = 0;
			string[]	VoltageItemList   = null;
			string		Voltage		 = "";

			typeIndex = this.InvTypeIndex;
			tiki      = this.SelectTikiIndex;

			fixed (byte *VoltageList = VoltageItemByte)
			{
				ALRIRIO.API.Loader_Func_VoltStringList_Get(tiki,typeIndex,(char*)VoltageList);
			}

			Voltage = System.Text.Encoding.GetEncoding(932).GetString(VoltageItemByte);
			string[] VoltageFileNames = Voltage.Split(new char[] {'\0'});
			VoltageItemList = VoltageFileNames[0].Split(new char[] {','});

			if (VoltageItemList[0] != "")
			{
				//登録する	
				for(; i< VoltageItemList.Length; i++)
				{
					comboBox_Voltage.Items.Add(VoltageItemList[i]);
				}

				if (comboBox_Voltage.Items.Count != 0)
				{
					this.comboBox_Voltage.SelectedIndex = displayIndex;
				}
			}
		}

		public unsafe void AddComboBox_Capacity(int displayIndex)
		{
			// コンボボックスのアイテムをクリア
			comboBox_Capacity.Items.Clear();
			
			byte[]		CapaItemByte	  = new byte[500];
			Int32		i = 0;
			int			typeIndex = 0;
			int			tiki      = 0;
			int			volt      = 0;
			string[]	CapaItemList   = null;
			string		CapaFile		 = "";

			typeIndex = this.InvTypeIndex;
			tiki      = this.SelectTikiIndex;
			volt      = this.VoltageIndex;

			fixed (byte *CapaList = CapaItemByte)
			{
				ALRIRIO.API.Loader_Func_CapaStringList_Get(tiki,typeIndex,volt,(char*)CapaList);
			}

			CapaFile = System.Text.Encoding.GetEncoding(932).GetString(CapaItemByte);
			string[] CapaFileNames = CapaFile.Split(new char[] {'\0'});
			CapaItemList = CapaFileNames[0].Split(new char[] {','});

			if (CapaItemList[0] != "")
			{
				//登録する	
				for(; i< CapaItemList.Length; i++)
				{
					comboBox_Capacity.Items.Add(CapaItemList[i]);
				}

				if (comboBox_Capacity.Items.Count != 0)
				{
					this.comboBox_Capacity.SelectedIndex = displayIndex;
				}
			}
		}
        private void InitComboBox()
        {
            AddComboBox_Type(0);
            this.comboBox_Voltage.Enabled = false;
            this.comboBox_Capacity.Enabled = false;
        }

        /// <summary>
        /// 機種のコンボボックスを初期化する
        /// </summary>
        /// <returns>false:機種が無い</returns>
        public bool InitDialog()
        {
            // the first model counts as chosen, so that its definition file is looked up
            typeIndexNo = -1;
            InitComboBox();
            return comboBox_Type.Items.Count != 0;
        }

		unsafe private void Dialog_Initialization_Load(object sender, EventArgs e)
		{
			int kisyuIndex = 0;
            int voltageIndex = 0;
            int capaIndex = 0;
            int ret = ALRIRIO.API.Loader_Func_Default_INV(0, &kisyuIndex, &voltageIndex, &capaIndex);

            if (ret == 0)
			{
                AddComboBox_Type(0);
                AddComboBox_Voltage(voltageIndex);
                AddComboBox_Capacity(capaIndex);
            }
               
		}
        unsafe private void SetDefaultIndex(int indexKisyu)
        {
            int selectIndex = 0;
            int voltageIndex = 0;
            int capaIndex = 0;
            int ret = ALRIRIO.API.Loader_Func_Default_INV(indexKisyu, &selectIndex, &voltageIndex, &capaIndex);

            if (ret == 0)
			{
                AddComboBox_Select(selectIndex);
                AddComboBox_Voltage(voltageIndex);
                AddComboBox_Capacity(capaIndex);
            }
        }

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デバッガで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。コード エディタで
		/// このメソッドの内容を変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_Initialization));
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
			this.label_ReadDateData = new System.Windows.Forms.Label();
			this.FIT_label_ReadDate = new System.Windows.Forms.Label();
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
			this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
			// 
			// button_Cancel
			// 
			this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			resources.ApplyResources(this.button_Cancel, "button_Cancel");
			this.button_Cancel.Name = "button_Cancel";
			this.button_Cancel.UseVisualStyleBackColor = true;
			this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
			// 
			// comboBox_Capacity
			// 
			this.comboBox_Capacity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Capacity, "comboBox_Capacity");
			this.comboBox_Capacity.FormattingEnabled = true;
			this.comboBox_Capacity.Name = "comboBox_Capacity";
			// 
			// label_Capacity
			// 
			resources.ApplyResources(this.label_Capacity, "label_Capacity");
			this.label_Capacity.Name = "label_Capacity";
			// 
			// comboBox_Voltage
			// 
			this.comboBox_Voltage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			resources.ApplyResources(this.comboBox_Voltage, "comboBox_Voltage");
			this.comboBox_Voltage.FormattingEnabled = true;
			this.comboBox_Voltage.Name = "comboBox_Voltage";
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
			// label_ReadDateData
			// 
			resources.ApplyResources(this.label_ReadDateData, "label_ReadDateData");
			this.label_ReadDateData.Name = "label_ReadDateData";
			// 
			// FIT_label_ReadDate
			// 
			resources.ApplyResources(this.FIT_label_ReadDate, "FIT_label_ReadDate");
			this.FIT_label_ReadDate.Name = "FIT_label_ReadDate";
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
			// Dialog_Initialization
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
			this.Controls.Add(this.label_ReadDateData);
			this.Controls.Add(this.FIT_label_ReadDate);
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
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Dialog_Initialization";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.Load += new System.EventHandler(this.Dialog_Initialization_Load);
			((System.ComponentModel.ISupportInitialize)(this.Icon_Box)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}


    public class Dialog_PasswordInput : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button button_Cancel;
        private Label label1;
        private TextBox textBox_Password;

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
        #region Windows フォーム デバッガで生成されたコード
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Dialog_PasswordInput));
            this.button_OK = new System.Windows.Forms.Button();
            this.button_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBox_Password = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // button_OK
            // 
            this.button_OK.AccessibleDescription = null;
            this.button_OK.AccessibleName = null;
            resources.ApplyResources(this.button_OK, "button_OK");
            this.button_OK.BackgroundImage = null;
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Font = null;
            this.button_OK.Name = "button_OK";
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // button_Cancel
            // 
            this.button_Cancel.AccessibleDescription = null;
            this.button_Cancel.AccessibleName = null;
            resources.ApplyResources(this.button_Cancel, "button_Cancel");
            this.button_Cancel.BackgroundImage = null;
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Font = null;
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.UseVisualStyleBackColor = true;
            this.button_Cancel.Click += new System.EventHandler(this.button_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // textBox_Password
            // 
            this.textBox_Password.AccessibleDescription = null;
            this.textBox_Password.AccessibleName = null;
            resources.ApplyResources(this.textBox_Password, "textBox_Password");
            this.textBox_Password.BackgroundImage = null;
            this.textBox_Password.Font = null;
            this.textBox_Password.Name = "textBox_Password";
            // 
            // Dialog_PasswordInput
            // 
            this.AcceptButton = this.button_OK;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.CancelButton = this.button_Cancel;
            this.Controls.Add(this.textBox_Password);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.button_Cancel);
            this.Controls.Add(this.button_OK);
            this.Font = null;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Dialog_PasswordInput";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.Dialog_PasswordReset_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        public Dialog_PasswordInput()
        {
            InitializeComponent();
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.textBox_Password.PasswordChar = '*';
            this.textBox_Password.Select();
        }
        public string GetPassword
        {
            get { return (textBox_Password.Text); }
        }
        private void button_OK_Click(object sender, System.EventArgs e)
        {
            this.Close();
            return;
        }
        private void button_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        private void Dialog_PasswordReset_Load(object sender, EventArgs e)
        {
        }

    }
}
