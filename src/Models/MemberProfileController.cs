/*
 * Records that a member profile was opened. An authorized action updates the member row keyed by
 * pk_service_id, setting the last view time to the database clock and storing the given remark. It
 * returns a new, unfilled Result on success, and null after logging any failure.
 */
using MySqlX.XDevAPI.Relational;
using System;
using System.Data;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.Models
{
    public class clsMemberProfile
    {
        public string MemberId { get; set; }
        public string remark { get; set; }
    }
}

namespace TouchBaseWebAPI.Controllers
{
    public class MemberProfileController : ApiController
    {
        [Authorize]
        public Result MemberProfile(clsMemberProfile memberinput)
        {
            try
            {
                Result result = new Result();

                MySql.Data.MySqlClient.MySqlParameter[] spParam = new MySql.Data.MySqlClient.MySqlParameter[2];

                // int.Parse throws FormatException on a non-numeric MemberId such as "12a", and
                // ArgumentNullException on a missing one. The catch then returns null.
                spParam[0] = new MySql.Data.MySqlClient.MySqlParameter("mem_id", int.Parse(memberinput.MemberId));
                spParam[1] = new MySql.Data.MySqlClient.MySqlParameter("remark_text", memberinput.remark);


                // Values are bound by name to @mem_id and @remark_text, which keeps the remark out
                // of the SQL text.
                String str = "update tb_touchbase_members set last_profile_view_time= now(),profile_open_remark=@remark_text where pk_service_id=@mem_id;";

                TouchBaseWebAPI.MySqlDAL.UtilityManager.ExecuteQuery(str, CommandType.Text, spParam);
                return result;
            }
            catch (Exception ex)
            {
                TouchBaseWebAPI.TouchbaseWebApiLogger.WebApiExceptionLogging.LogError(ex, "SetSurveyData");
                return null;
            }

        }
    }
}
