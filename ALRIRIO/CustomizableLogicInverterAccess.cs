/*
 * Static helpers that work with the connected inverter through a CustomizableLogicOnline session.
 * Every public check starts the same way: CustomizableLogicInverterInfoReader.ReadKisyu fills a
 * fresh CustomizableLogicInverterInfo, and a null Kisyu.Ini means the tool has no definition data
 * for that model, so the operation stops with a warning. The methods then compare models before
 * writing, read the model name for a settings comparison, switch the logic run mode, or test
 * whether the logic is running. All of these go through ReadFuncCode and WriteFuncCode. Each
 * failure path shows its own warning and returns false, so callers only need the boolean.
 */


namespace ALRIRIO
{
    /// <summary>
    /// カスタマイズドロジック インバータアクセスクラス
    /// </summary>
    public static class CustomizableLogicInverterAccess
    {
        /// <summary>
        /// 接続インバータの機種機能データの読込み
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <param name="connectedInvInfo">接続インバータ情報</param>
        /// <returns>OKならTRUE</returns>
        public static bool ReadKisyuFromInverter( CustomizableLogicOnline online, ref CustomizableLogicInverterInfo connectedInvInfo )
        {
            var isReadKisyu = false;

            // 接続しているインバータの機種機能データを読込む
            if( CustomizableLogicInverterInfoReader.ReadKisyu( online, connectedInvInfo ) )
            {
                // The read can succeed yet report a model with no definition data. That case warns
                // with the reported model code rather than the generic read-failure message.
                if( null != connectedInvInfo.Kisyu.Ini )
                {
                    isReadKisyu = true;
                }
                else
                {
                    Common.dispWarning( string.Format( CustomizableLogicResources.Inverter_KisyuUnknown_Format, connectedInvInfo.Kisyu.KisyuCode ) );
                }
            }
            else
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
            }

            return isReadKisyu;
        }

        /// <summary>
        /// 設定コードの取り込み
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <param name="compareResult">設定比較情報</param>
        /// <returns></returns>
        public static bool CanStartCompare( CustomizableLogicOnline online, ref CustomizableLogicCompareResult compareResult )
        {
            var isReadCurrentFunctionCode = false;
            // A fresh info object is filled here; only its Kisyu is kept in the compare result.
            var connectedInvInfo = new CustomizableLogicInverterInfo();

            // 接続しているインバータの機種機能データを読込む
            if( ReadKisyuFromInverter( online, ref connectedInvInfo ) )
            {
                // The destination model is stored as soon as the model read succeeds, before the
                // three name codes are read.
                compareResult.DestinationKisyu = connectedInvInfo.Kisyu;

                // インバータ機種の読込み
                ushort usModelValue = 0, usCapacityValue = 0, usCodeValue = 0;
                // The type name is stored only when all three codes are read successfully.
                isReadCurrentFunctionCode = ReadFuncCode( online, WrapInvTypeDisplay.GetModelFuncCode(), out usModelValue )
                    && ReadFuncCode( online, WrapInvTypeDisplay.GetCapacityFuncCode(), out usCapacityValue )
                    && ReadFuncCode( online, WrapInvTypeDisplay.GetInitSetValFuncCode(), out usCodeValue );
                if( isReadCurrentFunctionCode )
                {
                    compareResult.DestinationName = PrdAdaptor.CreateInverterTypeName( usModelValue, usCapacityValue, usCodeValue );
                }
                else
                {
                    Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
                }
            }

            return isReadCurrentFunctionCode;
        }

        /// <summary>
        /// インバータへの書込み
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <param name="projectInvInfo"></param>
        /// <returns></returns>
        public static bool CanWriteToInverter( CustomizableLogicOnline online, CustomizableLogicInverterInfo projectInvInfo )
        {
            var isCompatible = false;
            // The connected model is read fresh on every call and compared with the project's
            // model below.
            var connectedInvInfo = new CustomizableLogicInverterInfo();

            // インバータの機種機能データを読込む
            if( CustomizableLogicInverterInfoReader.ReadKisyu( online, connectedInvInfo ) )
            {
                // Without definition data for the reported code, nothing is compared, and the
                // warning shows the raw model code.
                if( null != connectedInvInfo.Kisyu.Ini )
                {
                    // 機種のROMバージョン(ファーム)の読込み
                    if( CustomizableLogicInverterInfoReader.ReadRomVersion( online, connectedInvInfo ) )
                    {
                        // 機種機能データのチェック
                        if( projectInvInfo.Kisyu.Equals( connectedInvInfo.Kisyu ) )
                        {
                            // Writing is allowed only when the project's model info equals the
                            // connected one, as decided by the Kisyu Equals, and only after the
                            // ROM version read has succeeded.
                            isCompatible = true;
                        }
                        else
                        {
                            // On a mismatch, both full model descriptions go to the debug log
                            // before the user sees the shorter display names.
                            online.Logger.LogWriter( $"Inverter model (Customizable logic project): [{projectInvInfo.Kisyu.ToString()}]", CustomizableLogicLog.LogTypes.Debug );
                            online.Logger.LogWriter( $"Inverter model (Connected inverter): [{connectedInvInfo.Kisyu.ToString()}]", CustomizableLogicLog.LogTypes.Debug );
                            Common.dispWarning( string.Format( CustomizableLogicResources.WriteToInverter_Kisyu_Missmatch, projectInvInfo.Kisyu.GetDisplayKisyuName(), connectedInvInfo.Kisyu.GetDisplayKisyuName() ) );
                        }
                    }
                    else
                    {
                        Common.dispWarning( CustomizableLogicResources.Inverter_RomVersionReadFailed );
                    }
                }
                else
                {
                    Common.dispWarning( string.Format( CustomizableLogicResources.WriteToInverter_Kisyu_Unknown, connectedInvInfo.Kisyu.KisyuCode ) );
                }
            }
            else
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
            }

            return ( isCompatible );
        }

        /// <summary>
        /// カスタマイズドロジックの開始/停止
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <param name="bStart">TRUEなら開始 / FALSEなら停止</param>
        /// <returns>成功ならTRUE</returns>
        public static bool StarStopCustomizableLogic(CustomizableLogicOnline online, bool bStart )
        {
            var isOperationOk = false;
            var connectedInvInfo = new CustomizableLogicInverterInfo();

            // インバータの機種機能データを読込む
            if( CustomizableLogicInverterInfoReader.ReadKisyu( online, connectedInvInfo ) )
            {
                if( null != connectedInvInfo.Kisyu.Ini )
                {
                    // 監視モード運転指令用機能コードの現在の値を読込む
                    ushort currentOperationModeValue = 0;
                    // The mode function code comes from the model's definition data, so which code
                    // is read can differ between models.
                    if( ReadFuncCode( online, connectedInvInfo.Kisyu.Ini.ModeFuncCode.Code, out currentOperationModeValue ) )
                    {
                        // 開始/停止で使用する運転モード値を取得する
                        ushort nextOperationModeValue = connectedInvInfo.Kisyu.Ini.ModeFuncCode.GetValue( bStart );

                        // 現在の値がどちらかを確認する
                        if( currentOperationModeValue == nextOperationModeValue )
                        {
                            // If the code already holds the requested value, nothing is written,
                            // and the user is told the logic is already started or stopped. The
                            // method still returns false in this case.
                            Common.dispWarning( bStart ? CustomizableLogicResources.U00Start_Already : CustomizableLogicResources.U00Stop_Already );
                        }
                        else
                        {
                            // 開始/停止で使用する運転モード値を書込む
                            if( WriteFuncCode( online, connectedInvInfo.Kisyu.Ini.ModeFuncCode.Code, nextOperationModeValue ) )
                            {
                                // Success is reported only after the write call confirms it.
                                Common.dispInfoOK( bStart ? CustomizableLogicResources.U00Start_Succeeded : CustomizableLogicResources.U00Stop_Succeeded );
                                isOperationOk = true;
                            }
                            else
                            {
                                // The read and write failure messages both include the mode
                                // function code, so the user can see which code was involved.
                                Common.dispWarning( string.Format( bStart ? CustomizableLogicResources.U00Start_Failed_Write : CustomizableLogicResources.U00Stop_Failed_Write, connectedInvInfo.Kisyu.Ini.ModeFuncCode.Code ) );
                            }
                        }
                    }
                    else
                    {
                        Common.dispWarning( string.Format( bStart ? CustomizableLogicResources.U00Start_Failed_Read : CustomizableLogicResources.U00Stop_Failed_Read, connectedInvInfo.Kisyu.Ini.ModeFuncCode.Code ) );
                    }
                }
                else
                {
                    Common.dispWarning( string.Format( bStart ? CustomizableLogicResources.U00Start_Kisyu_Unknown : CustomizableLogicResources.U00Stop_Kisyu_Unknown, connectedInvInfo.Kisyu.KisyuCode ) );
                }
            }
            else
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
            }

            return ( isOperationOk );
        }

        /// <summary>
        /// 監視開始実行時のチェック
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <returns>監視開始状態ならTrue</returns>
        public static bool IsStartMonitor( CustomizableLogicOnline online )
        {
            var isStartMonitor = false;
            var connectedInvInfo = new CustomizableLogicInverterInfo();

            // インバータの機種機能データを読込む
            if( CustomizableLogicInverterInfoReader.ReadKisyu( online, connectedInvInfo ) )
            {
                if( null != connectedInvInfo.Kisyu.Ini )
                {
                    // 監視モード運転指令用機能コードの現在の値を読込む
                    ushort currentOperationModeValue = 0;
                    if( ReadFuncCode( online, connectedInvInfo.Kisyu.Ini.ModeFuncCode.Code, out currentOperationModeValue ) )
                    {
                        // Only the start value counts as running. Any other value shows the
                        // stopped warning and returns false.
                        if( currentOperationModeValue == connectedInvInfo.Kisyu.Ini.ModeFuncCode.StartValue )
                        {
                            isStartMonitor = true;
                        }
                        else
                        {
                            Common.dispWarning( CustomizableLogicResources.Monitor_U00Stopped );
                        }
                    }
                    else
                    {
                        Common.dispWarning( string.Format( CustomizableLogicResources.Monitor_U00ReadFailed_Format, connectedInvInfo.Kisyu.Ini.ModeFuncCode.Code ) );
                    }
                }
                else
                {
                    Common.dispWarning( string.Format( CustomizableLogicResources.Monitor_Kisyu_Unknown_Format, connectedInvInfo.Kisyu.KisyuCode ) );
                }
            }
            else
            {
                Common.dispWarning( Properties.Resources.WarnMsg_NotGetINVModel );
            }

            return ( isStartMonitor );
        }

        /// <summary>
        /// 機能コードの情報を取得する
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <param name="strFuncCode">取得対象の機能コード</param>
        /// <param name="usValue">取得した機能コードの値</param>
        /// <returns></returns>
        public static bool ReadFuncCode( CustomizableLogicOnline online, string strFuncCode, out ushort usValue )
        {
            // usValue is set to 0 before the read, because an out parameter must be assigned on
            // every path, so callers get 0 when the read fails.
            var isReadSccess = false;

            // インバータから機能コードの値を読み出す
            usValue = 0;
            var funcInfo = new PrdParaFuncCode( strFuncCode );

            // The session fills funcInfo in place, and its Value is copied out only when the read
            // reports success.
            isReadSccess = online.ReadFunctionCode( funcInfo, true );
            if( isReadSccess )
            {
                usValue = funcInfo.Value;
            }

            return isReadSccess;
        }

        /// <summary>
        /// 機能コードの情報を書込む
        /// </summary>
        /// <param name="online">オンライン接続クラス</param>
        /// <param name="strFuncCode">書込み対象の機能コード</param>
        /// <param name="usValue">書込む機能コードの値</param>
        /// <returns></returns>
        public static bool WriteFuncCode( CustomizableLogicOnline online, string strFuncCode, ushort usValue )
        {
            var isWriteSccess = false;

            /* インバータに機能コードの値を書き出す */
            var funcInfo = new PrdParaFuncCode( strFuncCode, usValue );
            // The session's result is returned as it is, with no retry and no read-back check.
            isWriteSccess = online.WriteFunctionCode( funcInfo, true );

            return isWriteSccess;
        }
    }
}
