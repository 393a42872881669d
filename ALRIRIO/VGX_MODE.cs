/*
 * Parameter set of a model-6 drive, the value of its function code n80.
 */
namespace ALRIRIO
{
    /// <summary>
    /// VGX mode (value of n80)
    /// </summary>
    public enum VGX_MODE
    {
        /// <summary>VGX (own function codes)</summary>
        VGX = 0,
        /// <summary>VG5 compatible</summary>
        VG5 = 1,
    }

    /// <summary>
    /// Inverter type (value of n80)
    /// </summary>
    public static class INVERTER_TYPE
    {
        public const int INV = 0;
        public const int VG5 = 1;
    }
}
