/*
 * Stand-in for the native module's network call that closes a drive link. The drive is the
 * simulated drive (SimDrive), which keeps no open link, so closing has nothing to release.
 */
public static partial class Module1
{
    /// <summary>Closes the link of the given communication ID; 0 = done.</summary>
    public static int Onc_Net_Close(int nCommID)
    {
        return 0;
    }
}
