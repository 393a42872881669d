namespace ALRIRIO
{
    /// <summary>Definitions of the trace waves shared by the trace window and its dialogs.</summary>
    public static class LoaderDefWaveInfo
    {
        /// <summary>Line kinds of the graph lines (values kept in GRAPH_LINEINF and handed to the graph).</summary>
        public enum GraphLine : short
        {
            Solid = 0,
            Dash,
            Dot,
            DashDot,
            DashDotDot,
        }
    }
}
