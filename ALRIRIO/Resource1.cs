using System.Globalization;
using System.Resources;

namespace ALRIRIO
{
    /// <summary>
    /// String resources for the function code grid column headers
    /// </summary>
    internal class Resource1
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ALRIRIO.Resource1", typeof(Resource1).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        private static string Get(string name)
        {
            return ResourceManager.GetString(name, Culture);
        }

        internal static string ID_GRID_CHANGE { get { return Get("ID_GRID_CHANGE"); } }
        internal static string ID_NO { get { return Get("ID_NO"); } }
        internal static string ID_SYS_CHANGE_FUNCCODE { get { return Get("ID_SYS_CHANGE_FUNCCODE"); } }
        internal static string ID_GRID_SETTING { get { return Get("ID_GRID_SETTING"); } }
        internal static string ID_GRID_CMPSETVAL { get { return Get("ID_GRID_CMPSETVAL"); } }
        internal static string ID_GRID_ERROR_CODE { get { return Get("ID_GRID_ERROR_CODE"); } }
        internal static string ID_GRID_SETAREA { get { return Get("ID_GRID_SETAREA"); } }
        internal static string ID_GRID_FACTORYVAL { get { return Get("ID_GRID_FACTORYVAL"); } }
        internal static string ID_GRID_MINVAL { get { return Get("ID_GRID_MINVAL"); } }
        internal static string ID_GRID_MAXVAL { get { return Get("ID_GRID_MAXVAL"); } }
        internal static string ID_GRID_CWIDTH { get { return Get("ID_GRID_CWIDTH"); } }
        internal static string ID_GRID_UNIT { get { return Get("ID_GRID_UNIT"); } }
    }
}
