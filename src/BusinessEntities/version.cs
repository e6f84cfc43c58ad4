using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.BusinessEntities
{
    public class version
    {
        /// <summary>
        /// The app versions of the platform (Android or iOS) that Input.type names.
        /// </summary>
        public static List<clsVersionList> getVersionList(clsVersionInput Input)
        {
            DataSet ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "MobileAPI_VersionControllist", new MySqlParameter("?p_type", Input.type));
            return GlobalFuns.DataTableToList<clsVersionList>(ds.Tables[0]);
        }
    }
}
