/*
 * The application connection string, read from configuration when GlobalVar is first used.
 */
using System.Configuration;

namespace TouchBaseWebAPI.Models
{
    public static class GlobalVar
    {
        public static string strAppConn = ConfigurationManager.ConnectionStrings["strAppConn"].ConnectionString;
    }
}
