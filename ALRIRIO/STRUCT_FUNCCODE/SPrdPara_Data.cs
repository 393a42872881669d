/*
 * A byte-packed, sequential struct laid out to be marshaled as one fixed-size record. Strings
 * become fixed-length inline character buffers and arrays become fixed-length inline blocks,
 * ending with 1500 nested SPrdSdSy_Data entries. The int constructor exists because a default
 * struct value has null strings and arrays; it fills every field so the record can be marshaled at
 * its declared sizes.
 */
using System;
using System.Runtime.InteropServices;

namespace ALRIRIO.STRUCT_FUNCCODE
{
    /// <summary>
    /// Pack = 1 leaves no padding, so, for example, the 2058-character buffer starts right after
    /// the single-byte bytCopyMode; field order and sizes must match the other side of the
    /// marshaling exactly.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    internal struct SPrdPara_Data
    {
        /// <summary>
        /// For ByValTStr, SizeConst counts characters including the terminating null, so at most 19
        /// characters survive marshaling and longer strings are cut short.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 20)]
        public string aszAmp_No;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string aszAmp_ReadDate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string aszOpen_Tg_File;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string aszOpen_Dsp_File;

        public int nStd_Syp_Flg;

        public int nKisyu;

        public int nInitSetVal;

        public double dblMaxFrequency;

        public double dblCapa_CopyInf;
        public UInt16 wKisyu_CopyInf;
        public UInt16 wVolt_CopyInf;
        public UInt16 wCapa_CopyInf;
        public byte bytCopyMode;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2058)]
        public string aszFleComent;
        public int nAll_Sum;
        public int nDat_Item;
        public int nUser_Cancel_Chk;
        public int nSumOfAccessDat;
        public int nSumOfEndDat;
        public UInt32 dwCountryNo;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 50)]
        public string szCmpDestinationName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string szCmpDestinationFileName;
        public int nFuncSelectItem;
        /// <summary>
        /// A ByValArray field must hold exactly SizeConst elements when marshaled, or the marshaler
        /// throws; the constructor allocates 11 for this field and 30 for abMaruMFlg.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 11)]
        public int[] bDspItemFlg;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 2000)]
        public string aszColName;
        public int nNumOfFuncKind;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 30)]
        public int[] abMaruMFlg;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string aszCSVFileName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 260)]
        public string aszBaseFileName;
        public int nSetupFlg;
        public int nSetupMax;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1280)]
        public string aszUserDefineName;
        /// <summary>
        /// These 1500 entries are embedded inline, so they make up most of the record's size.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1500)]
        public SPrdSdSy_Data[] stMem_dat;

        /// <summary>
        /// The argument is not used; it only gives the struct a constructor distinct from the
        /// default one.
        /// </summary>
        public SPrdPara_Data(int initmp)
        {
            aszColName = "";
            aszAmp_No = "";
            aszAmp_ReadDate = "";
            aszOpen_Tg_File = "";
            aszOpen_Dsp_File = "";

            // 10 is the only non-zero numeric starting value set here.
            nStd_Syp_Flg = 10;

            nKisyu = 0;

            nInitSetVal = 0;

            dblMaxFrequency = 0.0;

            dblCapa_CopyInf = 0.0;
            wKisyu_CopyInf = 0;
            wVolt_CopyInf = 0;
            wCapa_CopyInf = 0;
            bytCopyMode = 0;
            aszFleComent = "";
            nAll_Sum = 0;
            nDat_Item = 0;
            nUser_Cancel_Chk = 0;
            nSumOfAccessDat = 0;
            nSumOfEndDat = 0;
            dwCountryNo = 0;
            szCmpDestinationName = "";
            szCmpDestinationFileName = "";
            nFuncSelectItem = 0;
            bDspItemFlg = new int[11];
            nNumOfFuncKind = 0;
            abMaruMFlg = new int[30];
            aszCSVFileName = "";
            aszBaseFileName = "";
            nSetupFlg = 0;
            nSetupMax = 0;
            aszUserDefineName = "";
            // Every element keeps its type's default value; no per-element initialization happens
            // here.
            stMem_dat = new SPrdSdSy_Data[1500];
        }
    }
}
