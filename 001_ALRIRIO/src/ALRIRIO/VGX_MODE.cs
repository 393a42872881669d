/*
 * Parameter set of a model-6 drive, the value of its function code n80.
 */
namespace ALRIRIO
{
    /// <summary>
    /// VGX モード（n80 の値）
    /// </summary>
    public enum VGX_MODE
    {
        /// <summary>VGX（固有の機能コード）</summary>
        VGX = 0,
        /// <summary>VG5 互換</summary>
        VG5 = 1,
    }

    /// <summary>
    /// インバータタイプ（n80 の値）
    /// </summary>
    public static class INVERTER_TYPE
    {
        public const int INV = 0;
        public const int VG5 = 1;
    }
}
