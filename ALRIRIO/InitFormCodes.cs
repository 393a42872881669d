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
        /// FuncCodeForm init modes
        /// </summary>
        public enum FC_OPENMODE
        {
            /// <summary>New from the definition file</summary>
            FCM_NEW = 0,
            /// <summary>Open a file</summary>
            FCM_OPENFILE = 1,
            /// <summary>Read from the inverter</summary>
            FCM_RECVINV = 2,
        }
    }

    /// <summary>
    /// Results of FuncCodeForm.InitForm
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
    /// Results of a new document (InitForm(0))
    /// </summary>
    public enum LOAD_RETURN
    {
        NORMAL = 0,
        ERR_ILLEGAL_FILE = 1,
        ERR_OPEN_FILE = 3,
    }
}
