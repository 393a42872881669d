namespace ALRIRIO {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class CustomizableLogicResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal CustomizableLogicResources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ALRIRIO.CustomizableLogicResources", typeof(CustomizableLogicResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての resource lookup
        ///   に対する現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ArgumentException_NotComparisonModel に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArgumentException_NotComparisonModel {
            get {
                return ResourceManager.GetString("ArgumentException_NotComparisonModel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ArgumentException_NotComparisonNull に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArgumentException_NotComparisonNull {
            get {
                return ResourceManager.GetString("ArgumentException_NotComparisonNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ArgumentException_NotNull に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ArgumentException_NotNull {
            get {
                return ResourceManager.GetString("ArgumentException_NotNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_AutomaticAssignmentStart に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_AutomaticAssignmentStart {
            get {
                return ResourceManager.GetString("Assign_AutomaticAssignmentStart", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_AssignType に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_AssignType {
            get {
                return ResourceManager.GetString("Assign_DataGrid_AssignType", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_Fixed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_Fixed {
            get {
                return ResourceManager.GetString("Assign_DataGrid_Fixed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_Name に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_Name {
            get {
                return ResourceManager.GetString("Assign_DataGrid_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_No に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_No {
            get {
                return ResourceManager.GetString("Assign_DataGrid_No", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_Priority に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_Priority {
            get {
                return ResourceManager.GetString("Assign_DataGrid_Priority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_StepNoAuto に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_StepNoAuto {
            get {
                return ResourceManager.GetString("Assign_DataGrid_StepNoAuto", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_StepNoDefault に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_StepNoDefault {
            get {
                return ResourceManager.GetString("Assign_DataGrid_StepNoDefault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_StepNoUser に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_StepNoUser {
            get {
                return ResourceManager.GetString("Assign_DataGrid_StepNoUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_DataGrid_Type に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_DataGrid_Type {
            get {
                return ResourceManager.GetString("Assign_DataGrid_Type", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_FormCancel に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_FormCancel {
            get {
                return ResourceManager.GetString("Assign_FormCancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_InputSignal に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_InputSignal {
            get {
                return ResourceManager.GetString("Assign_InputSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_InputTerminal に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_InputTerminal {
            get {
                return ResourceManager.GetString("Assign_InputTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_LayoutRead に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_LayoutRead {
            get {
                return ResourceManager.GetString("Assign_LayoutRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_NoSetting_ErrorNegativeNum に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_NoSetting_ErrorNegativeNum {
            get {
                return ResourceManager.GetString("Assign_NoSetting_ErrorNegativeNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_OutputSignal に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_OutputSignal {
            get {
                return ResourceManager.GetString("Assign_OutputSignal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_OutputTerminal に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_OutputTerminal {
            get {
                return ResourceManager.GetString("Assign_OutputTerminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepCountFormat_Plural に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepCountFormat_Plural {
            get {
                return ResourceManager.GetString("Assign_StepCountFormat_Plural", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepCountFormat_Single に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepCountFormat_Single {
            get {
                return ResourceManager.GetString("Assign_StepCountFormat_Single", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNo {
            get {
                return ResourceManager.GetString("Assign_StepNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_ErrorNegativeNum に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_ErrorNegativeNum {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_ErrorNegativeNum", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_ErrorNotFind に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_ErrorNotFind {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_ErrorNotFind", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_ErrorNotFound に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_ErrorNotFound {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_ErrorNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_ErrorNotOverlap に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_ErrorNotOverlap {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_ErrorNotOverlap", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_ErrorOnlyPositiveint に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_ErrorOnlyPositiveint {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_ErrorOnlyPositiveint", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_ErrorZero に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_ErrorZero {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_ErrorZero", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_StepNosetting_StepNoStatus に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_StepNosetting_StepNoStatus {
            get {
                return ResourceManager.GetString("Assign_StepNosetting_StepNoStatus", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Assign_window_name に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Assign_window_name {
            get {
                return ResourceManager.GetString("Assign_window_name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_CheckError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_CheckError {
            get {
                return ResourceManager.GetString("AssignFunctionCode_CheckError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_End に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_End {
            get {
                return ResourceManager.GetString("AssignFunctionCode_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_Error に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_Error {
            get {
                return ResourceManager.GetString("AssignFunctionCode_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_Error_Check に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_Error_Check {
            get {
                return ResourceManager.GetString("AssignFunctionCode_Error_Check", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_Error_StepNo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_Error_StepNo {
            get {
                return ResourceManager.GetString("AssignFunctionCode_Error_StepNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_Kisyu_Unknown に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_Kisyu_Unknown {
            get {
                return ResourceManager.GetString("AssignFunctionCode_Kisyu_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_SelectNormalOpen に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_SelectNormalOpen {
            get {
                return ResourceManager.GetString("AssignFunctionCode_SelectNormalOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_Start {
            get {
                return ResourceManager.GetString("AssignFunctionCode_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_Step に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_Step {
            get {
                return ResourceManager.GetString("AssignFunctionCode_Step", resourceCulture);
            }
        }
        
        /// <summary>
        ///   AssignFunctionCode_StepNoNotAssigned に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string AssignFunctionCode_StepNoNotAssigned {
            get {
                return ResourceManager.GetString("AssignFunctionCode_StepNoNotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Blank_Asterisk に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Blank_Asterisk {
            get {
                return ResourceManager.GetString("Blank_Asterisk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Close {
            get {
                object obj = ResourceManager.GetObject("Close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Comment {
            get {
                object obj = ResourceManager.GetObject("Comment", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Common_CannotUseChar_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_CannotUseChar_Format {
            get {
                return ResourceManager.GetString("Common_CannotUseChar_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_DeleteConfirm_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_DeleteConfirm_Format {
            get {
                return ResourceManager.GetString("Common_DeleteConfirm_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_FunctionCode_ReadFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_FunctionCode_ReadFailed {
            get {
                return ResourceManager.GetString("Common_FunctionCode_ReadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_FunctionCode_ReadSucceeded に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_FunctionCode_ReadSucceeded {
            get {
                return ResourceManager.GetString("Common_FunctionCode_ReadSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_FunctionCode_WriteFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_FunctionCode_WriteFailed {
            get {
                return ResourceManager.GetString("Common_FunctionCode_WriteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_FunctionCode_WriteSucceeded に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_FunctionCode_WriteSucceeded {
            get {
                return ResourceManager.GetString("Common_FunctionCode_WriteSucceeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_RangeOver_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_RangeOver_Format {
            get {
                return ResourceManager.GetString("Common_RangeOver_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_RangeOverWithName_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_RangeOverWithName_Format {
            get {
                return ResourceManager.GetString("Common_RangeOverWithName_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_ReadFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_ReadFailed {
            get {
                return ResourceManager.GetString("Common_ReadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_SaveChange_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_SaveChange_Format {
            get {
                return ResourceManager.GetString("Common_SaveChange_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_Stop_Confirm に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_Stop_Confirm {
            get {
                return ResourceManager.GetString("Common_Stop_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_StringLengthOver_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_StringLengthOver_Format {
            get {
                return ResourceManager.GetString("Common_StringLengthOver_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Common_WriteFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Common_WriteFailed {
            get {
                return ResourceManager.GetString("Common_WriteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Communicating_AnyForms に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Communicating_AnyForms {
            get {
                return ResourceManager.GetString("Communicating_AnyForms", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Communicating_CustomizableLogic に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Communicating_CustomizableLogic {
            get {
                return ResourceManager.GetString("Communicating_CustomizableLogic", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Communicating_CustomizableLogic2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Communicating_CustomizableLogic2 {
            get {
                return ResourceManager.GetString("Communicating_CustomizableLogic2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Compare {
            get {
                object obj = ResourceManager.GetObject("Compare", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Compare_Cancel に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_Cancel {
            get {
                return ResourceManager.GetString("Compare_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_Difference_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_Difference_Format {
            get {
                return ResourceManager.GetString("Compare_Difference_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_Equal_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_Equal_Format {
            get {
                return ResourceManager.GetString("Compare_Equal_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_ExecuteTime_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_ExecuteTime_Format {
            get {
                return ResourceManager.GetString("Compare_ExecuteTime_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_NotAssigned に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_NotAssigned {
            get {
                return ResourceManager.GetString("Compare_NotAssigned", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_ResultDeference_Any_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_ResultDeference_Any_Format {
            get {
                return ResourceManager.GetString("Compare_ResultDeference_Any_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_ResultDeference_One_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_ResultDeference_One_Format {
            get {
                return ResourceManager.GetString("Compare_ResultDeference_One_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_ResultEqual に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_ResultEqual {
            get {
                return ResourceManager.GetString("Compare_ResultEqual", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_Start_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_Start_Format {
            get {
                return ResourceManager.GetString("Compare_Start_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_TargetName_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_TargetName_Format {
            get {
                return ResourceManager.GetString("Compare_TargetName_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Compare_Unused に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Compare_Unused {
            get {
                return ResourceManager.GetString("Compare_Unused", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CompareResult {
            get {
                object obj = ResourceManager.GetObject("CompareResult", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Column_Destination に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Column_Destination {
            get {
                return ResourceManager.GetString("CompareResultFile_Column_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Column_FuncCode に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Column_FuncCode {
            get {
                return ResourceManager.GetString("CompareResultFile_Column_FuncCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Column_Source に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Column_Source {
            get {
                return ResourceManager.GetString("CompareResultFile_Column_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_DefaultName_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_DefaultName_Format {
            get {
                return ResourceManager.GetString("CompareResultFile_DefaultName_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Filter_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Filter_Format {
            get {
                return ResourceManager.GetString("CompareResultFile_Filter_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Header_DateTime に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Header_DateTime {
            get {
                return ResourceManager.GetString("CompareResultFile_Header_DateTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Header_Destination に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Header_Destination {
            get {
                return ResourceManager.GetString("CompareResultFile_Header_Destination", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Header_Result に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Header_Result {
            get {
                return ResourceManager.GetString("CompareResultFile_Header_Result", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_Header_Source に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_Header_Source {
            get {
                return ResourceManager.GetString("CompareResultFile_Header_Source", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CompareResultFile_TimeFormat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareResultFile_TimeFormat {
            get {
                return ResourceManager.GetString("CompareResultFile_TimeFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CompareToFile {
            get {
                object obj = ResourceManager.GetObject("CompareToFile", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap CompareToInverter {
            get {
                object obj = ResourceManager.GetObject("CompareToInverter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap connecter_connected_noselect {
            get {
                object obj = ResourceManager.GetObject("connecter_connected_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap connecter_connected_selected {
            get {
                object obj = ResourceManager.GetObject("connecter_connected_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap connecter_noconnect_noselect {
            get {
                object obj = ResourceManager.GetObject("connecter_noconnect_noselect", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap connecter_noconnect_selected {
            get {
                object obj = ResourceManager.GetObject("connecter_noconnect_selected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ConnectLineIcon {
            get {
                object obj = ResourceManager.GetObject("ConnectLineIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap connectlineicon_connected {
            get {
                object obj = ResourceManager.GetObject("connectlineicon_connected", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ConnectLineIcon_Err {
            get {
                object obj = ResourceManager.GetObject("ConnectLineIcon_Err", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Debug {
            get {
                object obj = ResourceManager.GetObject("Debug", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Dialog_Property に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Dialog_Property {
            get {
                return ResourceManager.GetString("Dialog_Property", resourceCulture);
            }
        }
        
        /// <summary>
        ///   DisplayScale_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string DisplayScale_Format {
            get {
                return ResourceManager.GetString("DisplayScale_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Error {
            get {
                object obj = ResourceManager.GetObject("Error", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ExecutionCycle_Unknown に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecutionCycle_Unknown {
            get {
                return ResourceManager.GetString("ExecutionCycle_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FileOpen_TargetUsed_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileOpen_TargetUsed_Format {
            get {
                return ResourceManager.GetString("FileOpen_TargetUsed_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FileSave_TargetUsed_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileSave_TargetUsed_Format {
            get {
                return ResourceManager.GetString("FileSave_TargetUsed_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Folder {
            get {
                object obj = ResourceManager.GetObject("Folder", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FolderOpen {
            get {
                object obj = ResourceManager.GetObject("FolderOpen", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Form_Text_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Form_Text_Format {
            get {
                return ResourceManager.GetString("Form_Text_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_CalledDeleteConfirm_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_CalledDeleteConfirm_Format {
            get {
                return ResourceManager.GetString("FunctionBlock_CalledDeleteConfirm_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_CreateNew に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_CreateNew {
            get {
                return ResourceManager.GetString("FunctionBlock_CreateNew", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_DefaultName_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_DefaultName_Format {
            get {
                return ResourceManager.GetString("FunctionBlock_DefaultName_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_Deleted_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_Deleted_Format {
            get {
                return ResourceManager.GetString("FunctionBlock_Deleted_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_InOutDeleteConfirm_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_InOutDeleteConfirm_Format {
            get {
                return ResourceManager.GetString("FunctionBlock_InOutDeleteConfirm_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_MasterFB_AttestsFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_MasterFB_AttestsFailed {
            get {
                return ResourceManager.GetString("FunctionBlock_MasterFB_AttestsFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_Name_Exists に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_Name_Exists {
            get {
                return ResourceManager.GetString("FunctionBlock_Name_Exists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionBlock_Name_InvalidChar に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionBlock_Name_InvalidChar {
            get {
                return ResourceManager.GetString("FunctionBlock_Name_InvalidChar", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap FunctionCode {
            get {
                object obj = ResourceManager.GetObject("FunctionCode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   FunctionCode_CalculationCoefficientKaExponential に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_CalculationCoefficientKaExponential {
            get {
                return ResourceManager.GetString("FunctionCode_CalculationCoefficientKaExponential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_CalculationCoefficientKaMantissa に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_CalculationCoefficientKaMantissa {
            get {
                return ResourceManager.GetString("FunctionCode_CalculationCoefficientKaMantissa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_CalculationCoefficientKbExponential に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_CalculationCoefficientKbExponential {
            get {
                return ResourceManager.GetString("FunctionCode_CalculationCoefficientKbExponential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_CalculationCoefficientKbMantissa に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_CalculationCoefficientKbMantissa {
            get {
                return ResourceManager.GetString("FunctionCode_CalculationCoefficientKbMantissa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_CalculationCoefficientKcExponential に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_CalculationCoefficientKcExponential {
            get {
                return ResourceManager.GetString("FunctionCode_CalculationCoefficientKcExponential", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_CalculationCoefficientKcMantissa に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_CalculationCoefficientKcMantissa {
            get {
                return ResourceManager.GetString("FunctionCode_CalculationCoefficientKcMantissa", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionFactorError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionFactorError {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionFactorError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPointX1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPointX1 {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPointX1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPointX2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPointX2 {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPointX2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPointX3 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPointX3 {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPointX3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPointY1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPointY1 {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPointY1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPointY2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPointY2 {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPointY2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPointY3 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPointY3 {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPointY3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionPrisetError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionPrisetError {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionPrisetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_ConversionReferenceError に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_ConversionReferenceError {
            get {
                return ResourceManager.GetString("FunctionCode_ConversionReferenceError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_Info に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_Info {
            get {
                return ResourceManager.GetString("FunctionCode_Info", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_Info95 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_Info95 {
            get {
                return ResourceManager.GetString("FunctionCode_Info95", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_Name に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_Name {
            get {
                return ResourceManager.GetString("FunctionCode_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_SymbolAndInfo_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_SymbolAndInfo_Format {
            get {
                return ResourceManager.GetString("FunctionCode_SymbolAndInfo_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCode_Value に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCode_Value {
            get {
                return ResourceManager.GetString("FunctionCode_Value", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_InvalidKisyu に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_InvalidKisyu {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_InvalidKisyu", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_Logic_Failed1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_Logic_Failed1 {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_Logic_Failed1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_Logic_Failed2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_Logic_Failed2 {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_Logic_Failed2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_Logic_Failed3 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_Logic_Failed3 {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_Logic_Failed3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_Logic_Skip に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_Logic_Skip {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_Logic_Skip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_StepNoRangeOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_StepNoRangeOver {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_StepNoRangeOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeAssign_Succeeded に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeAssign_Succeeded {
            get {
                return ResourceManager.GetString("FunctionCodeAssign_Succeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   FunctionCodeNumberFormat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string FunctionCodeNumberFormat {
            get {
                return ResourceManager.GetString("FunctionCodeNumberFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GridLineInterval_Pixel に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string GridLineInterval_Pixel {
            get {
                return ResourceManager.GetString("GridLineInterval_Pixel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Information {
            get {
                object obj = ResourceManager.GetObject("Information", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   InOut_Label_From に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InOut_Label_From {
            get {
                return ResourceManager.GetString("InOut_Label_From", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InOut_Label_Input に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InOut_Label_Input {
            get {
                return ResourceManager.GetString("InOut_Label_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InOut_Label_Output に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InOut_Label_Output {
            get {
                return ResourceManager.GetString("InOut_Label_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InOut_Label_Range_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InOut_Label_Range_Format {
            get {
                return ResourceManager.GetString("InOut_Label_Range_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InOut_Label_To に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InOut_Label_To {
            get {
                return ResourceManager.GetString("InOut_Label_To", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InternalError_FuncFileIsNull に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InternalError_FuncFileIsNull {
            get {
                return ResourceManager.GetString("InternalError_FuncFileIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InternalError_FuncFileNameGetFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InternalError_FuncFileNameGetFailed {
            get {
                return ResourceManager.GetString("InternalError_FuncFileNameGetFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InternalError_FuncFileNotFound に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InternalError_FuncFileNotFound {
            get {
                return ResourceManager.GetString("InternalError_FuncFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InternalError_FuncFileReadFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InternalError_FuncFileReadFailed {
            get {
                return ResourceManager.GetString("InternalError_FuncFileReadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inverter_AccessFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Inverter_AccessFailed {
            get {
                return ResourceManager.GetString("Inverter_AccessFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inverter_KisyuUnknown_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Inverter_KisyuUnknown_Format {
            get {
                return ResourceManager.GetString("Inverter_KisyuUnknown_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Inverter_RomVersionReadFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Inverter_RomVersionReadFailed {
            get {
                return ResourceManager.GetString("Inverter_RomVersionReadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   InverterInfo_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string InverterInfo_Format {
            get {
                return ResourceManager.GetString("InverterInfo_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KisyuCode_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuCode_Format {
            get {
                return ResourceManager.GetString("KisyuCode_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   KisyuNameAndCode_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string KisyuNameAndCode_Format {
            get {
                return ResourceManager.GetString("KisyuNameAndCode_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap LocalFb {
            get {
                object obj = ResourceManager.GetObject("LocalFb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   LogType_Debug に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LogType_Debug {
            get {
                return ResourceManager.GetString("LogType_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LogType_Error に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LogType_Error {
            get {
                return ResourceManager.GetString("LogType_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LogType_Information に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LogType_Information {
            get {
                return ResourceManager.GetString("LogType_Information", resourceCulture);
            }
        }
        
        /// <summary>
        ///   LogType_Warning に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string LogType_Warning {
            get {
                return ResourceManager.GetString("LogType_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap MasterFb {
            get {
                object obj = ResourceManager.GetObject("MasterFb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   MasterFb_ReadFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MasterFb_ReadFailed {
            get {
                return ResourceManager.GetString("MasterFb_ReadFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   MasterFb_WriteFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string MasterFb_WriteFailed {
            get {
                return ResourceManager.GetString("MasterFb_WriteFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_Format {
            get {
                return ResourceManager.GetString("Menu_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_FunctionBlockInput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_FunctionBlockInput {
            get {
                return ResourceManager.GetString("Menu_FunctionBlockInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_FunctionBlockInput_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_FunctionBlockInput_Format {
            get {
                return ResourceManager.GetString("Menu_FunctionBlockInput_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_FunctionBlockOutput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_FunctionBlockOutput {
            get {
                return ResourceManager.GetString("Menu_FunctionBlockOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_FunctionBlockOutput_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_FunctionBlockOutput_Format {
            get {
                return ResourceManager.GetString("Menu_FunctionBlockOutput_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_Input_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_Input_Format {
            get {
                return ResourceManager.GetString("Menu_Input_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_None_Name に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_None_Name {
            get {
                return ResourceManager.GetString("Menu_None_Name", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_Normal_Close に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_Normal_Close {
            get {
                return ResourceManager.GetString("Menu_Normal_Close", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_Normal_Open に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_Normal_Open {
            get {
                return ResourceManager.GetString("Menu_Normal_Open", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Menu_Output_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Menu_Output_Format {
            get {
                return ResourceManager.GetString("Menu_Output_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Monitor {
            get {
                object obj = ResourceManager.GetObject("Monitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Monitor_Button_Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Button_Start {
            get {
                return ResourceManager.GetString("Monitor_Button_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Button_Stop に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Button_Stop {
            get {
                return ResourceManager.GetString("Monitor_Button_Stop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Exception に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Exception {
            get {
                return ResourceManager.GetString("Monitor_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Kisyu_Unknown_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Kisyu_Unknown_Format {
            get {
                return ResourceManager.GetString("Monitor_Kisyu_Unknown_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_MaxNumOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_MaxNumOver {
            get {
                return ResourceManager.GetString("Monitor_MaxNumOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_PleaseSelect に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_PleaseSelect {
            get {
                return ResourceManager.GetString("Monitor_PleaseSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Progress に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Progress {
            get {
                return ResourceManager.GetString("Monitor_Progress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Start {
            get {
                return ResourceManager.GetString("Monitor_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Stopped に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Stopped {
            get {
                return ResourceManager.GetString("Monitor_Stopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_Stopping に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_Stopping {
            get {
                return ResourceManager.GetString("Monitor_Stopping", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_TimerCount に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_TimerCount {
            get {
                return ResourceManager.GetString("Monitor_TimerCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_U00ReadFailed_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_U00ReadFailed_Format {
            get {
                return ResourceManager.GetString("Monitor_U00ReadFailed_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Monitor_U00Stopped に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Monitor_U00Stopped {
            get {
                return ResourceManager.GetString("Monitor_U00Stopped", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap NoIcon {
            get {
                object obj = ResourceManager.GetObject("NoIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Output {
            get {
                object obj = ResourceManager.GetObject("Output", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Output_Delimiter に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_Delimiter {
            get {
                return ResourceManager.GetString("Output_Delimiter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_End に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_End {
            get {
                return ResourceManager.GetString("Output_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_Error に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_Error {
            get {
                return ResourceManager.GetString("Output_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_Input に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_Input {
            get {
                return ResourceManager.GetString("Output_Input", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheck_End に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheck_End {
            get {
                return ResourceManager.GetString("Output_LogicCheck_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheck_Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheck_Start {
            get {
                return ResourceManager.GetString("Output_LogicCheck_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormat_Debug に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormat_Debug {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormat_Debug", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormat_End に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormat_End {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormat_End", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormat_Error に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormat_Error {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormat_Error", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormat_Tab に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormat_Tab {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormat_Tab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormat_Warning に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormat_Warning {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormat_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormatCode に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormatCode {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormatCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckFormatTime に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckFormatTime {
            get {
                return ResourceManager.GetString("Output_LogicCheckFormatTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_LogicCheckSeparator に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_LogicCheckSeparator {
            get {
                return ResourceManager.GetString("Output_LogicCheckSeparator", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_Output に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_Output {
            get {
                return ResourceManager.GetString("Output_Output", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_So_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_So_Format {
            get {
                return ResourceManager.GetString("Output_So_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_SoWithNo_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_SoWithNo_Format {
            get {
                return ResourceManager.GetString("Output_SoWithNo_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_Start に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_Start {
            get {
                return ResourceManager.GetString("Output_Start", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_TimeFormat_LogTime に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_TimeFormat_LogTime {
            get {
                return ResourceManager.GetString("Output_TimeFormat_LogTime", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Output_Warning に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Output_Warning {
            get {
                return ResourceManager.GetString("Output_Warning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputSelection_Cl_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputSelection_Cl_Format {
            get {
                return ResourceManager.GetString("OutputSelection_Cl_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBInOutNotAdd に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBInOutNotAdd {
            get {
                return ResourceManager.GetString("OutputText_FBInOutNotAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBInOutNotDoubling に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBInOutNotDoubling {
            get {
                return ResourceManager.GetString("OutputText_FBInOutNotDoubling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBInOutNotSetInProgram に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBInOutNotSetInProgram {
            get {
                return ResourceManager.GetString("OutputText_FBInOutNotSetInProgram", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBInputMismatch に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBInputMismatch {
            get {
                return ResourceManager.GetString("OutputText_FBInputMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBLinkNotAdd に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBLinkNotAdd {
            get {
                return ResourceManager.GetString("OutputText_FBLinkNotAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FbNotStepNo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FbNotStepNo {
            get {
                return ResourceManager.GetString("OutputText_FbNotStepNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBOutputMismatch に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBOutputMismatch {
            get {
                return ResourceManager.GetString("OutputText_FBOutputMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBSymbolNotSet に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBSymbolNotSet {
            get {
                return ResourceManager.GetString("OutputText_FBSymbolNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBUnconnectedInputNo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBUnconnectedInputNo {
            get {
                return ResourceManager.GetString("OutputText_FBUnconnectedInputNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_FBUnconnectedOutputNo に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_FBUnconnectedOutputNo {
            get {
                return ResourceManager.GetString("OutputText_FBUnconnectedOutputNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutFBLink_DoublingOutput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutFBLink_DoublingOutput {
            get {
                return ResourceManager.GetString("OutputText_InOutFBLink_DoublingOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutFBLink_NoRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutFBLink_NoRange {
            get {
                return ResourceManager.GetString("OutputText_InOutFBLink_NoRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutFBLink_NotAdd に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutFBLink_NotAdd {
            get {
                return ResourceManager.GetString("OutputText_InOutFBLink_NotAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutFBLink_NotPairInput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutFBLink_NotPairInput {
            get {
                return ResourceManager.GetString("OutputText_InOutFBLink_NotPairInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutFBLink_NotPairOutput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutFBLink_NotPairOutput {
            get {
                return ResourceManager.GetString("OutputText_InOutFBLink_NotPairOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutNoLogicSymbol に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutNoLogicSymbol {
            get {
                return ResourceManager.GetString("OutputText_InOutNoLogicSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutNotSetting に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutNotSetting {
            get {
                return ResourceManager.GetString("OutputText_InOutNotSetting", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutPGLink_DoublingInput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutPGLink_DoublingInput {
            get {
                return ResourceManager.GetString("OutputText_InOutPGLink_DoublingInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutPGLink_DoublingOutput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutPGLink_DoublingOutput {
            get {
                return ResourceManager.GetString("OutputText_InOutPGLink_DoublingOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutPGLink_NoRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutPGLink_NoRange {
            get {
                return ResourceManager.GetString("OutputText_InOutPGLink_NoRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutPGLink_NotAdd に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutPGLink_NotAdd {
            get {
                return ResourceManager.GetString("OutputText_InOutPGLink_NotAdd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutPGLink_NotPairInput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutPGLink_NotPairInput {
            get {
                return ResourceManager.GetString("OutputText_InOutPGLink_NotPairInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_InOutPGLink_NotPairOutput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_InOutPGLink_NotPairOutput {
            get {
                return ResourceManager.GetString("OutputText_InOutPGLink_NotPairOutput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_LineUnconnected に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_LineUnconnected {
            get {
                return ResourceManager.GetString("OutputText_LineUnconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_LocationDoubling に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_LocationDoubling {
            get {
                return ResourceManager.GetString("OutputText_LocationDoubling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_MaxFBCountOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_MaxFBCountOver {
            get {
                return ResourceManager.GetString("OutputText_MaxFBCountOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_MaxFBNestOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_MaxFBNestOver {
            get {
                return ResourceManager.GetString("OutputText_MaxFBNestOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_NotInput に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_NotInput {
            get {
                return ResourceManager.GetString("OutputText_NotInput", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_NotUsedInOut に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_NotUsedInOut {
            get {
                return ResourceManager.GetString("OutputText_NotUsedInOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_NotUsedSymbol に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_NotUsedSymbol {
            get {
                return ResourceManager.GetString("OutputText_NotUsedSymbol", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_OutputFbNoRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_OutputFbNoRange {
            get {
                return ResourceManager.GetString("OutputText_OutputFbNoRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_OutputNoDoubling に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_OutputNoDoubling {
            get {
                return ResourceManager.GetString("OutputText_OutputNoDoubling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_OutputNoRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_OutputNoRange {
            get {
                return ResourceManager.GetString("OutputText_OutputNoRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_OutputNotRange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_OutputNotRange {
            get {
                return ResourceManager.GetString("OutputText_OutputNotRange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_Overlaps に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_Overlaps {
            get {
                return ResourceManager.GetString("OutputText_Overlaps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_PriorityMaxOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_PriorityMaxOver {
            get {
                return ResourceManager.GetString("OutputText_PriorityMaxOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_ProjectLogicSymbolNotSet に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_ProjectLogicSymbolNotSet {
            get {
                return ResourceManager.GetString("OutputText_ProjectLogicSymbolNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_RelationLoopCountPassOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_RelationLoopCountPassOver {
            get {
                return ResourceManager.GetString("OutputText_RelationLoopCountPassOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SameStepLoop に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SameStepLoop {
            get {
                return ResourceManager.GetString("OutputText_SameStepLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SameSymbolLoop に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SameSymbolLoop {
            get {
                return ResourceManager.GetString("OutputText_SameSymbolLoop", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SpecialFuncConversionDoubling に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SpecialFuncConversionDoubling {
            get {
                return ResourceManager.GetString("OutputText_SpecialFuncConversionDoubling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SpecialFuncNotSelectFuncCode に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SpecialFuncNotSelectFuncCode {
            get {
                return ResourceManager.GetString("OutputText_SpecialFuncNotSelectFuncCode", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SpecialFuncWriteUsedByPlurality に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SpecialFuncWriteUsedByPlurality {
            get {
                return ResourceManager.GetString("OutputText_SpecialFuncWriteUsedByPlurality", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_StepNoAlreadyUsed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_StepNoAlreadyUsed {
            get {
                return ResourceManager.GetString("OutputText_StepNoAlreadyUsed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_StepNoMaxOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_StepNoMaxOver {
            get {
                return ResourceManager.GetString("OutputText_StepNoMaxOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_StepNoRepeats に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_StepNoRepeats {
            get {
                return ResourceManager.GetString("OutputText_StepNoRepeats", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_StepNoUserMaxOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_StepNoUserMaxOver {
            get {
                return ResourceManager.GetString("OutputText_StepNoUserMaxOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SymbolMeasureConversionDoubling に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SymbolMeasureConversionDoubling {
            get {
                return ResourceManager.GetString("OutputText_SymbolMeasureConversionDoubling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_SymbolMeasureInverseTransformDoubling に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_SymbolMeasureInverseTransformDoubling {
            get {
                return ResourceManager.GetString("OutputText_SymbolMeasureInverseTransformDoubling", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_Terminal に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_Terminal {
            get {
                return ResourceManager.GetString("OutputText_Terminal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_TypeMismatch に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_TypeMismatch {
            get {
                return ResourceManager.GetString("OutputText_TypeMismatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_TypeMismatch_OutInside に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_TypeMismatch_OutInside {
            get {
                return ResourceManager.GetString("OutputText_TypeMismatch_OutInside", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_TypeMismatchInOut に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_TypeMismatchInOut {
            get {
                return ResourceManager.GetString("OutputText_TypeMismatchInOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_TypeMismatchInOutFormat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_TypeMismatchInOutFormat {
            get {
                return ResourceManager.GetString("OutputText_TypeMismatchInOutFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_TypeMismatchLogicFormat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_TypeMismatchLogicFormat {
            get {
                return ResourceManager.GetString("OutputText_TypeMismatchLogicFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_Unconnected に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_Unconnected {
            get {
                return ResourceManager.GetString("OutputText_Unconnected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   OutputText_UnconnectedFormat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputText_UnconnectedFormat {
            get {
                return ResourceManager.GetString("OutputText_UnconnectedFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter_BelowLowerLimit_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_BelowLowerLimit_Format {
            get {
                return ResourceManager.GetString("Parameter_BelowLowerLimit_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter_ExceedsUpperLimit_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_ExceedsUpperLimit_Format {
            get {
                return ResourceManager.GetString("Parameter_ExceedsUpperLimit_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter_FuncCodeNumberNotChange に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_FuncCodeNumberNotChange {
            get {
                return ResourceManager.GetString("Parameter_FuncCodeNumberNotChange", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter_FuncCodeNumberNotChosen に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_FuncCodeNumberNotChosen {
            get {
                return ResourceManager.GetString("Parameter_FuncCodeNumberNotChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter_FuncCodeTypeNotChosen に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_FuncCodeTypeNotChosen {
            get {
                return ResourceManager.GetString("Parameter_FuncCodeTypeNotChosen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter_Invalid_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter_Invalid_Format {
            get {
                return ResourceManager.GetString("Parameter_Invalid_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter1 {
            get {
                return ResourceManager.GetString("Parameter1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Parameter2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Parameter2 {
            get {
                return ResourceManager.GetString("Parameter2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Priority_Label_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Priority_Label_Format {
            get {
                return ResourceManager.GetString("Priority_Label_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Program {
            get {
                object obj = ResourceManager.GetObject("Program", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Program_DefaultName_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Program_DefaultName_Format {
            get {
                return ResourceManager.GetString("Program_DefaultName_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Program_Name_Exists に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Program_Name_Exists {
            get {
                return ResourceManager.GetString("Program_Name_Exists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ProjectFile_Filter_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ProjectFile_Filter_Format {
            get {
                return ResourceManager.GetString("ProjectFile_Filter_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Property_ConversionNoRead に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Property_ConversionNoRead {
            get {
                return ResourceManager.GetString("Property_ConversionNoRead", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Property_FunctionCodeEmpty に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Property_FunctionCodeEmpty {
            get {
                return ResourceManager.GetString("Property_FunctionCodeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SelectedSignal_OpenClose_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SelectedSignal_OpenClose_Format {
            get {
                return ResourceManager.GetString("SelectedSignal_OpenClose_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Setting_NotExists に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Setting_NotExists {
            get {
                return ResourceManager.GetString("Setting_NotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   SignalName_NormalClose_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string SignalName_NormalClose_Format {
            get {
                return ResourceManager.GetString("SignalName_NormalClose_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap StepNo {
            get {
                object obj = ResourceManager.GetObject("StepNo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   StepNo_Label_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StepNo_Label_Format {
            get {
                return ResourceManager.GetString("StepNo_Label_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StepNoRange_Label_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StepNoRange_Label_Format {
            get {
                return ResourceManager.GetString("StepNoRange_Label_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StepNoSettingDialog_Opening1 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StepNoSettingDialog_Opening1 {
            get {
                return ResourceManager.GetString("StepNoSettingDialog_Opening1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StepNoSettingDialog_Opening2 に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StepNoSettingDialog_Opening2 {
            get {
                return ResourceManager.GetString("StepNoSettingDialog_Opening2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   StringFormat に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string StringFormat {
            get {
                return ResourceManager.GetString("StringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Tab {
            get {
                object obj = ResourceManager.GetObject("Tab", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   TabPage_MasterEditMode_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string TabPage_MasterEditMode_Format {
            get {
                return ResourceManager.GetString("TabPage_MasterEditMode_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   TabPage_MaxNumOver_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string TabPage_MaxNumOver_Format {
            get {
                return ResourceManager.GetString("TabPage_MaxNumOver_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap ToolBox {
            get {
                object obj = ResourceManager.GetObject("ToolBox", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   ToolBox_Analog に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Analog {
            get {
                return ResourceManager.GetString("ToolBox_Analog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Branch に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Branch {
            get {
                return ResourceManager.GetString("ToolBox_Branch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Branch_DR に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Branch_DR {
            get {
                return ResourceManager.GetString("ToolBox_Branch_DR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Branch_UDR に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Branch_UDR {
            get {
                return ResourceManager.GetString("ToolBox_Branch_UDR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Branch_UR に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Branch_UR {
            get {
                return ResourceManager.GetString("ToolBox_Branch_UR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Comment に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Comment {
            get {
                return ResourceManager.GetString("ToolBox_Comment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Digital に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Digital {
            get {
                return ResourceManager.GetString("ToolBox_Digital", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_DigitalAnalog に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_DigitalAnalog {
            get {
                return ResourceManager.GetString("ToolBox_DigitalAnalog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_FunctionBlock に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_FunctionBlock {
            get {
                return ResourceManager.GetString("ToolBox_FunctionBlock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_In に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_In {
            get {
                return ResourceManager.GetString("ToolBox_In", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_InOut に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_InOut {
            get {
                return ResourceManager.GetString("ToolBox_InOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_LinkFbIn に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_LinkFbIn {
            get {
                return ResourceManager.GetString("ToolBox_LinkFbIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_LinkFbOut に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_LinkFbOut {
            get {
                return ResourceManager.GetString("ToolBox_LinkFbOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_LinkProgramIn に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_LinkProgramIn {
            get {
                return ResourceManager.GetString("ToolBox_LinkProgramIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_LinkProgramOut に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_LinkProgramOut {
            get {
                return ResourceManager.GetString("ToolBox_LinkProgramOut", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_LocalFb に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_LocalFb {
            get {
                return ResourceManager.GetString("ToolBox_LocalFb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_MasterFb に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_MasterFb {
            get {
                return ResourceManager.GetString("ToolBox_MasterFb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ToolBox_Out に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string ToolBox_Out {
            get {
                return ResourceManager.GetString("ToolBox_Out", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_AnalogCountOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_AnalogCountOver {
            get {
                return ResourceManager.GetString("Trace_AnalogCountOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_AnalogInput_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_AnalogInput_Format {
            get {
                return ResourceManager.GetString("Trace_AnalogInput_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_AnalogOutput_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_AnalogOutput_Format {
            get {
                return ResourceManager.GetString("Trace_AnalogOutput_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_AnalogTimer_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_AnalogTimer_Format {
            get {
                return ResourceManager.GetString("Trace_AnalogTimer_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_DifferenceInverter に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_DifferenceInverter {
            get {
                return ResourceManager.GetString("Trace_DifferenceInverter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_DigitalBlock_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_DigitalBlock_Format {
            get {
                return ResourceManager.GetString("Trace_DigitalBlock_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_DigitalCountOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_DigitalCountOver {
            get {
                return ResourceManager.GetString("Trace_DigitalCountOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_DigitalInput_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_DigitalInput_Format {
            get {
                return ResourceManager.GetString("Trace_DigitalInput_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_DigitalOutput_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_DigitalOutput_Format {
            get {
                return ResourceManager.GetString("Trace_DigitalOutput_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_FileNotExists に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_FileNotExists {
            get {
                return ResourceManager.GetString("Trace_FileNotExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_Import_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_Import_Format {
            get {
                return ResourceManager.GetString("Trace_Import_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_MaxNumOver に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_MaxNumOver {
            get {
                return ResourceManager.GetString("Trace_MaxNumOver", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_PleaseSelect に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_PleaseSelect {
            get {
                return ResourceManager.GetString("Trace_PleaseSelect", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trace_Save_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Trace_Save_Format {
            get {
                return ResourceManager.GetString("Trace_Save_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap TraceMonitor {
            get {
                object obj = ResourceManager.GetObject("TraceMonitor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Tree {
            get {
                object obj = ResourceManager.GetObject("Tree", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Tree_LocalFb に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tree_LocalFb {
            get {
                return ResourceManager.GetString("Tree_LocalFb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tree_Main に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tree_Main {
            get {
                return ResourceManager.GetString("Tree_Main", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tree_MasterFb に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tree_MasterFb {
            get {
                return ResourceManager.GetString("Tree_MasterFb", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tree_ProgramComposition に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tree_ProgramComposition {
            get {
                return ResourceManager.GetString("Tree_ProgramComposition", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tree_Project に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tree_Project {
            get {
                return ResourceManager.GetString("Tree_Project", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Tree_Project_Format に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string Tree_Project_Format {
            get {
                return ResourceManager.GetString("Tree_Project_Format", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap U00Start {
            get {
                object obj = ResourceManager.GetObject("U00Start", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   U00Start_Already に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Start_Already {
            get {
                return ResourceManager.GetString("U00Start_Already", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Start_Confirm に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Start_Confirm {
            get {
                return ResourceManager.GetString("U00Start_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Start_Failed_Read に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Start_Failed_Read {
            get {
                return ResourceManager.GetString("U00Start_Failed_Read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Start_Failed_Write に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Start_Failed_Write {
            get {
                return ResourceManager.GetString("U00Start_Failed_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Start_Kisyu_Unknown に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Start_Kisyu_Unknown {
            get {
                return ResourceManager.GetString("U00Start_Kisyu_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Start_Succeeded に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Start_Succeeded {
            get {
                return ResourceManager.GetString("U00Start_Succeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap U00Stop {
            get {
                object obj = ResourceManager.GetObject("U00Stop", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   U00Stop_Already に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Stop_Already {
            get {
                return ResourceManager.GetString("U00Stop_Already", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Stop_Confirm に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Stop_Confirm {
            get {
                return ResourceManager.GetString("U00Stop_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Stop_Failed_Read に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Stop_Failed_Read {
            get {
                return ResourceManager.GetString("U00Stop_Failed_Read", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Stop_Failed_Write に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Stop_Failed_Write {
            get {
                return ResourceManager.GetString("U00Stop_Failed_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Stop_Kisyu_Unknown に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Stop_Kisyu_Unknown {
            get {
                return ResourceManager.GetString("U00Stop_Kisyu_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   U00Stop_Succeeded に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string U00Stop_Succeeded {
            get {
                return ResourceManager.GetString("U00Stop_Succeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject("Warning", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap WriteToInverter {
            get {
                object obj = ResourceManager.GetObject("WriteToInverter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Cancel に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Cancel {
            get {
                return ResourceManager.GetString("WriteToInverter_Cancel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_CollectFailed に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_CollectFailed {
            get {
                return ResourceManager.GetString("WriteToInverter_CollectFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Confirm に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Confirm {
            get {
                return ResourceManager.GetString("WriteToInverter_Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Exception に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Exception {
            get {
                return ResourceManager.GetString("WriteToInverter_Exception", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Failed_Runnning に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Failed_Runnning {
            get {
                return ResourceManager.GetString("WriteToInverter_Failed_Runnning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Failed_Write に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Failed_Write {
            get {
                return ResourceManager.GetString("WriteToInverter_Failed_Write", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Kisyu_Missmatch に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Kisyu_Missmatch {
            get {
                return ResourceManager.GetString("WriteToInverter_Kisyu_Missmatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Kisyu_Unknown に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Kisyu_Unknown {
            get {
                return ResourceManager.GetString("WriteToInverter_Kisyu_Unknown", resourceCulture);
            }
        }
        
        /// <summary>
        ///   WriteToInverter_Succeeded に類似したローカライズされた文字列を検索します。
        /// </summary>
        internal static string WriteToInverter_Succeeded {
            get {
                return ResourceManager.GetString("WriteToInverter_Succeeded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Zoom_100 {
            get {
                object obj = ResourceManager.GetObject("Zoom_100", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Zoom_Minus {
            get {
                object obj = ResourceManager.GetObject("Zoom_Minus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   System.Drawing.Bitmap 型のローカライズされたリソースを検索します。
        /// </summary>
        internal static System.Drawing.Bitmap Zoom_Plus {
            get {
                object obj = ResourceManager.GetObject("Zoom_Plus", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
