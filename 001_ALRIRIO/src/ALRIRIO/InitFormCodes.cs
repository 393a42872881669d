/*
 * Open modes and results of FuncCodeForm.InitForm as the main window reads them. The results are
 * the codes of the function-code collection: 0 ok, 1 wrong format, 3 the file can't be read,
 * 6 the drive's model can't be read, 35 cancelled by the user.
 */
namespace ALRIRIO
{
    public static class forFormCommon
    {
        /// <summary>
        /// FuncCodeForm の初期化モード
        /// </summary>
        public enum FC_OPENMODE
        {
            /// <summary>定義ファイルから新規作成</summary>
            FCM_NEW = 0,
            /// <summary>ファイルを開く</summary>
            FCM_OPENFILE = 1,
            /// <summary>インバータから読み込む</summary>
            FCM_RECVINV = 2,
        }
    }

    /// <summary>
    /// FuncCodeForm.InitForm の結果
    /// </summary>
    public enum ENResult
    {
        NO_ERROR = 0,
        ILLEGAL_FILE = 1,
        NOT_CORRESPONDENCE_EXTENTION = 1,
        FAILED_CREATE_LIST = 2,
        ERROR_FILE_MISSING = 3,
        ERROR_FILE_OPEN = 3,
        GET_INV_MODEL_ERR = 6,
        USER_CANCEL = 35,
    }

    /// <summary>
    /// 新規作成（InitForm(0)）の結果
    /// </summary>
    public enum LOAD_RETURN
    {
        NORMAL = 0,
        ERR_ILLEGAL_FILE = 1,
        ERR_OPEN_FILE = 3,
    }
}
