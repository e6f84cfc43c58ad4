/*
 * Inserts one member_log row per call, stamping the visit, creation and modification times with
 * the database clock and using the profile ID as both creator and modifier, then reports success.
 */
using MySql.Data.MySqlClient;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.MySqlDAL
{
    public class MemberLogManager
    {
        /// <summary>
        /// Records that the profile visited the module now.
        /// </summary>
        public Result MaintainMemberLogs(MaintainLog input)
        {
            MySqlParameter[] param = new MySqlParameter[2];
            // int.Parse throws on a null or non-numeric ID, so bad input stops here before
            // anything is written.
            param[0] = new MySqlParameter("@profileID", int.Parse(input.profileID));
            param[1] = new MySqlParameter("@moduleID", int.Parse(input.moduleID));
            UtilityManager.ExecuteQuery("insert into member_log (fk_member_master_profile_id, fk_module_master_id, visit_date_time, creation_date, created_by, modification_date, modification_by) values (@profileID, @moduleID, now(), now(), @profileID, now(), @profileID)", CommandType.Text, param);
            return new Result { status = "0", message = "success" };
        }
    }
}
