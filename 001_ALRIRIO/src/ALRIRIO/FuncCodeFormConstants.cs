namespace ALRIRIO
{
    /// <summary>
    /// ユーザー定義グループのビット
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
    /// 機能コードツリーのルート直下のノード（並び順）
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
    /// グリッドのコンテキストメニューの項目
    /// </summary>
    public static class PrmPropList
    {
        /// <summary>ユーザー定義グループの最後の項目</summary>
        public const int ColumnsMax = 6;
    }

    /// <summary>
    /// 機能コードの表示形式
    /// </summary>
    public static class Constants
    {
        /// <summary>設定値の表示形式</summary>
        public enum DispSetValueType
        {
            Dec = 0,
            Hex = 1
        }

        /// <summary>整数だけを入力するテーブルデータのデータフォーマット</summary>
        public enum DisplayFuncCodeType
        {
            TableData = 40,
            SystemData = 41
        }
    }

    /// <summary>参照のみのレベル</summary>
    public static class ReadOnlyLevel
    {
        public const int CHANGE_ALLOW = 0;
        public const int CHANGE_DISALLOW = 1;
    }

    /// <summary>チューニング機能コード</summary>
    public static class TuningValue
    {
        public const int TUNING = 1;
    }

    /// <summary>操作機能コード</summary>
    public static class OperationValue
    {
        public const int OPERATION = 1;
    }

    /// <summary>ロック設定機能コード</summary>
    public static class LockedValue
    {
        public const int LOCKED = 1;
    }

    /// <summary>
    /// グリッドの列（FuncCodeForm.COLMUN_* と同じ並び）
    /// </summary>
    public enum dgvParameterCol
    {
        dgvcode = 1,            // No.
        dgvadjustmentVal = 2,   // 名称
        dgvdefaltVal = 3,       // 設定値
        dgvtest5 = 4,           // 比較値
        dgvupdate = 6,          // 設定範囲
        dgvBaseVal = 7,         // 初期値
        dgvLowerLim = 8,        // 下限
        dgvHighLim = 9,         // 上限
        dgvStep = 10,           // ステップ
        dgvmenu = 11,           // 単位
        dgvinitVal = 14,        // データコピー
        dgverrorNo = 15,        // キャンセルビット
        dgvtest3 = 16,          // データフォーマット
        dgvtest4 = 17,          // HEX表示
        dgvtest0 = 18,          // 比較フラグ
        dgvtest1 = 19,          // リスト切替時の初期値
        dgvSet = 20             // 変更フラグ
    }

    /// <summary>
    /// グリッドの状態列
    /// </summary>
    public enum dgcStatus
    {
        dgcStatusText = 0       // 変更
    }

    /// <summary>
    /// グリッドの表示データ
    /// </summary>
    public class DataGridViewHandler
    {
        /// <summary>
        /// 印刷する列（比較表示では４つ目が比較値）
        /// </summary>
        public enum GridDataType
        {
            FuncCodeNo = 1,         // No.
            FuncCodeName = 2,       // 名称
            SetValue = 3,           // 設定値
            InfoFunction = 7,       // 初期値（通常の印刷の４列目）
            FactorySetting = 4      // 比較値（比較の印刷の比較先）
        }
    }
}
