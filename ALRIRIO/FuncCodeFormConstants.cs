namespace ALRIRIO
{
    /// <summary>
    /// User-defined group bits
    /// </summary>
    public static class EnumUserDef
    {
        public const int None = 0x00;
        public const int Define1 = 0x01;
        public const int Define2 = 0x02;
        public const int Define3 = 0x04;
        public const int Define4 = 0x08;
        public const int Define5 = 0x10;
        public const int All = Define1 | Define2 | Define3 | Define4 | Define5;
    }

    /// <summary>
    /// Nodes directly under the function code tree root (in order)
    /// </summary>
    public enum EnumLetNodeCtgry
    {
        Group_Node = 0,         // GroupNode
        Com_Node,               // CommunicationNode
        Shipment_Node,          // ShipmentNode
        Edit_Node,              // EditNode
        User_Node,              // UserNode (User1..User5)
        InvErr_Node,            // InvErrNode
        Comparison_Node,        // ComparisonNode
        Retrieval_Node          // RetrievalNode
    }

    /// <summary>
    /// Grid context menu items
    /// </summary>
    public static class PrmPropList
    {
        /// <summary>Last user-defined group item</summary>
        public const int ColumnsMax = 6;
    }

    /// <summary>
    /// Function code display formats
    /// </summary>
    public static class Constants
    {
        /// <summary>Setting value display format</summary>
        public enum DispSetValueType
        {
            Dec = 0,
            Hex = 1
        }

        /// <summary>Data formats of table data that take integers only</summary>
        public enum DisplayFuncCodeType
        {
            TableData = 40,
            SystemData = 41
        }
    }

    /// <summary>Read-only levels</summary>
    public static class ReadOnlyLevel
    {
        public const int CHANGE_ALLOW = 0;
        public const int CHANGE_DISALLOW = 1;
    }

    /// <summary>Tuning function code</summary>
    public static class TuningValue
    {
        public const int TUNING = 1;
    }

    /// <summary>Operation function code</summary>
    public static class OperationValue
    {
        public const int OPERATION = 1;
    }

    /// <summary>Lock setting function code</summary>
    public static class LockedValue
    {
        public const int LOCKED = 1;
    }

    /// <summary>
    /// Grid columns (same order as FuncCodeForm.COLMUN_*)
    /// </summary>
    public enum dgvParameterCol
    {
        dgvcode = 1,            // No.
        dgvadjustmentVal = 2,   // Name
        dgvdefaltVal = 3,       // Setting value
        dgvtest5 = 4,           // Comparison value
        dgvupdate = 6,          // Setting range
        dgvBaseVal = 7,         // Initial value
        dgvLowerLim = 8,        // Lower limit
        dgvHighLim = 9,         // Upper limit
        dgvStep = 10,           // Step
        dgvmenu = 11,           // Unit
        dgvinitVal = 14,        // Data copy
        dgverrorNo = 15,        // Cancel bits
        dgvtest3 = 16,          // Data format
        dgvtest4 = 17,          // Hex display
        dgvtest0 = 18,          // Comparison flag
        dgvtest1 = 19,          // Initial value on list switch
        dgvSet = 20             // Change flag
    }

    /// <summary>
    /// Grid status column
    /// </summary>
    public enum dgcStatus
    {
        dgcStatusText = 0       // Changed
    }

    /// <summary>
    /// Grid display data
    /// </summary>
    public class DataGridViewHandler
    {
        /// <summary>
        /// Printed columns (the 4th is the comparison value in comparison view)
        /// </summary>
        public enum GridDataType
        {
            FuncCodeNo = 1,         // No.
            FuncCodeName = 2,       // Name
            SetValue = 3,           // Setting value
            InfoFunction = 7,       // Initial value (4th column in normal print)
            FactorySetting = 4      // Comparison value (compared against in comparison print)
        }
    }
}
