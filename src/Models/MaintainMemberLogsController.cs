/*
 * Exposes an authorized action that hands a MaintainLog to MemberLogManager.MaintainMemberLogs and
 * returns its Result. Any failure is logged and answered with a default Result.
 */
using System;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.MySqlDAL;
using TouchBaseWebAPI.TouchbaseWebApiLogger;

namespace TouchBaseWebAPI.Models
{
    public class SubCategoryListInput
    {
        public string GroupID { get; set; }
        public string ModuleID { get; set; }
    }
}

namespace TouchBaseWebAPI.Controllers
{
    public class MaintainMemberLogsController : ApiController
    {
        [Authorize]
        public Result MaintainMemberLogs(MaintainLog input)
        {
            // Created before the try so the catch can return it. If the manager throws, the caller
            // gets this fresh Result instead of an error response.
            Result result = new Result();
            try
            {
                
                MemberLogManager logManager = new MemberLogManager();
                result = logManager.MaintainMemberLogs(input);

                return result;
            }
            catch (Exception ex)
            {
                WebApiExceptionLogging.LogError(ex, "MaintainMemberLogs");
                return result;
            }
        }
    }
}
