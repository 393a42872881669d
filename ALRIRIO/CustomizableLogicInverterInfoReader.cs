/*
 * Reads the kisyu and ROM version of a connected inverter through
 * CustomizableLogicOnline.ReadFunctionCode and stores them in a CustomizableLogicInverterInfo. The
 * function code for the kisyu comes from a TrialRunKisyu that the static constructor loads once.
 * The ROM version code and its format come from the kisyu's ini entry, so the kisyu must be read
 * before the ROM version. The bool methods report only success, while the ResultCodes overload
 * runs both steps and names the step that failed.
 */
namespace ALRIRIO
{
    public static class CustomizableLogicInverterInfoReader
    {
        public enum ResultCodes
        {
            Succeeded,
            Failed_ReadKisyu,
            Failed_UnknownKisyu,
            Failed_ReadRomVersion,
        }
        /// <summary>
        /// Shared by all calls and loaded from file in the static constructor, which runs before
        /// any member of the class is used.
        /// </summary>
        private static TrialRunKisyu m_kisyuFunc;
        public static TrialRunKisyu KisyuFunc { get { return m_kisyuFunc; } }

        static CustomizableLogicInverterInfoReader()
        {
            m_kisyuFunc = new TrialRunKisyu();
            m_kisyuFunc.readFromFile();
        }

        public static bool ReadKisyu(CustomizableLogicOnline online, CustomizableLogicInverterInfo inverterInfo)
        {
            bool bRet = false;
            // The kisyu's function number comes from the file-loaded settings, not from a
            // constant.
            PrdParaFuncCode pp = new PrdParaFuncCode( m_kisyuFunc.FuncNo );
            if (online.ReadFunctionCode(pp, true)){
                // Written only when the read succeeds; on failure inverterInfo.Kisyu keeps its
                // previous value.
                inverterInfo.Kisyu.SetFormat17Value(pp.Value);
                bRet = true;
            }
            return bRet;
        }
        public static bool ReadRomVersion(CustomizableLogicOnline online, CustomizableLogicInverterInfo inverterInfo)
        {
            bool bRet = false;
            // The ROM version code depends on the kisyu, so an unread or unknown kisyu gives no
            // ini and returns false without any online read.
            CustomizableLogicKisyuIni kisyuIni = CustomizableLogicIni.KISYU.GetIni(inverterInfo.Kisyu);
            if (kisyuIni != null)
            {
                PrdParaFuncCode pp = new PrdParaFuncCode(kisyuIni.RomVerFuncCode.Code);
                if (online.ReadFunctionCode(pp, true))
                {
                    // The value is converted with the code's own format and then cast to ushort,
                    // which drops any fraction: 2.7 becomes 2.
                    inverterInfo.RomVersion = (ushort)PrdAdaptor.ToDouble( pp.Value,  kisyuIni.RomVerFuncCode.Format );
                    bRet = true;
                }
            }
            return bRet;
        }
        public static ResultCodes ReadKisyu(CustomizableLogicOnline online, CustomizableLogicInverterInfo inverterInfo, bool bReadRomVersion)
        {
            // Starts as the kisyu-read failure, so a failed first read returns this value
            // unchanged.
            ResultCodes eRet = ResultCodes.Failed_ReadKisyu;
            PrdParaFuncCode pp = new PrdParaFuncCode(m_kisyuFunc.FuncNo);
            if (online.ReadFunctionCode(pp, true))
            {
                inverterInfo.Kisyu.SetFormat17Value(pp.Value);
                // Here the ini comes from Kisyu.Ini; null means the value that was read matched no
                // known kisyu.
                if (inverterInfo.Kisyu.Ini != null) {
                    if (bReadRomVersion) {
                        PrdParaFuncCode romVersion = new PrdParaFuncCode(inverterInfo.Kisyu.Ini.RomVerFuncCode.Code);
                        if(online.ReadFunctionCode(romVersion, true))
                        {
                            inverterInfo.RomVersion = (ushort)PrdAdaptor.ToDouble(romVersion.Value, inverterInfo.Kisyu.Ini.RomVerFuncCode.Format );
                            eRet = ResultCodes.Succeeded;
                        }
                        else
                        {
                            eRet = ResultCodes.Failed_ReadRomVersion;
                        }
                    }
                    else {
                        // Without the ROM flag, a known kisyu is enough for success.
                        eRet = ResultCodes.Succeeded;
                    }
                }
                else
                {
                    eRet = ResultCodes.Failed_UnknownKisyu;
                }
            }
            return eRet;
        }
    }
}
