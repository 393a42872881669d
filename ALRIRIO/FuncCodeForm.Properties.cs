using System.Windows.Forms;
using ALRIRIO.Class;


namespace ALRIRIO
{
	/// <summary>
	/// FuncCodeForm
	/// </summary>
	public partial class FuncCodeForm : System.Windows.Forms.Form
	{
		#region property

		///<summary>Full path of the file currently open</summary>
		public string FileNamePath
		{
			get{
				return szFileNameString;
			}
			set{
				szFileNameString = value;
			}
		}

		/// <summary>
		/// Power supply type that is set in file upload.
		/// *If an offline function code will be equal to 0
		/// </summary>
		public int NAmpNo
		{
			get{
				return nAmpNo;
			}
			set{
				nAmpNo = value;
			}
		}

		///<summary>"File save" If you want to save dialog from the destination of the last time that the content saved file</summary>
		public string SaveFilePath
		{
			get
			{
				return saveFilePath;
			}
			set
			{
				saveFilePath = value;
			}
		}

		///<summary>
		///"File save" when you want to save the dialog becomes the provider file
		///</summary>
		public string FileName
		{
			get
			{
				return fileName;
			}
			set
			{
				fileName = value;
			}
		}

		/// <summary>
		/// Title of the form properties
		/// </summary>
		public string FormTitle
		{
			get
			{
				if(formNumber <= 0)
					return this.FormName;
				else
					return this.formName + " ; " + this.formNumber.ToString();
			}
		}

		///<summary>Form Form's sequence number title display</summary>
		public int FormNumber
		{
			get{
				return formNumber;
			}
			set{
				formNumber = value;
			}
		}

		///<summary>Form title display Form name part of the property</summary>
		public string FormName
		{
			get{
				return formName;
			}
			set{
				formName = value;
			}
		}

		///<summary>Form the first part of the title display name of Form properties</summary>
		public string FuncCodeName
		{
			get{
				return this.Text;
			}
			set{
				this.Text = value;
			}
		}

		/// <summary>
		/// Determines whether the file was saved
		/// </summary>
		public bool IsSaveFile
		{
			get{
				return isSaveFile;
			}
			set{
				isSaveFile = value;
			}
		}

		#endregion






		
		#region FIT label text

		/// <summary>
		/// File name to write to the Label
		/// </summary>
		private string FIT_Label_FileNameData
		{
			get
			{
				return FIT_label_FileNameData.Text;
			}
			set
			{
				FIT_label_FileNameData.Text = value;
			}
		}

		/// <summary>
		/// "Inverter type" stands for set to Label
		/// </summary>
		public string FIT_Label_TypeData
		{
			get
			{
				return FIT_label_TypeData.Text;
			}
			set
			{
				FIT_label_TypeData.Text = value;
			}
		}

		/// <summary>
		/// The write region name to the Label
		/// </summary>
		public string FIT_Label_RegionData
		{
			get
			{
				return FIT_label_RegionData.Text;
			}
			set
			{
				FIT_label_RegionData.Text = value;
			}
		}

		/// <summary>
		///To write to the Label Voltage
		/// </summary>
		public string FIT_Label_VoltageData
		{
			get
			{
				return FIT_label_VoltageData.Text;
			}
			set
			{
				FIT_label_VoltageData.Text = value;
			}
		}

		/// <summary>
		/// Write the capacity name to the Label
		/// </summary>
		public string FIT_Label_CapacityData
		{
			get
			{
				return FIT_label_CapacityData.Text;
			}
			set
			{
				FIT_label_CapacityData.Text = value;
			}
		}

		/// <summary>
		/// Date written Label
		/// </summary>
		public string FIT_Label_ReadDateData
		{
			get
			{
				return FIT_label_ReadDateData.Text;
			}
			set
			{
				FIT_label_ReadDateData.Text = value;
			}
		}

		///<summary>Name of read file to write Label</summary>
		private string FIT_Label_NowFileData
		{
			get
			{
				return FIT_label_NowFileData.Text;
			}
			set
			{
				FIT_label_NowFileData.Text = value;
			}
		}

		///<summary>"File path save" to write the Label</summary>
		public string FIT_Label_SaveFileData
		{
			get
			{
				return FIT_label_SaveFileData.Text;
			}
			set
			{
				FIT_label_SaveFileData.Text = value;
			}
		}

		#endregion

		#region properties for offline function code

		/// <summary>
		/// Inverter type
		/// </summary>
		public int NKisyu
		{
			get
			{
				return nKisyu;
			}
			set
			{
				nKisyu = value;
			}
		}

		/// <summary>
		/// Initialize the buffer
		/// </summary>
		public int NInitSetVal
		{
			get
			{
				return nInitSetVal;
			}
			set
			{
				nInitSetVal = value;
			}
		}

		/// <summary>
		/// Voltage of inverter
		/// </summary>
		public int NVolt
		{
			get
			{
				return nVolt;
			}
			set
			{
				nVolt = value;
			}
		}

		/// <summary>
		/// Capacity of inverter buffer
		/// </summary>
		public int NCapa
		{
			get
			{
				return nCapa;
			}
			set
			{
				nCapa = value;
			}
		}

		#endregion
	}
}
