/*
 * Exposes an authorized Web API action that looks up members by name, mobile number and mail
 * address. It passes the three request fields to
 * CreateMemberManager.GetMemberDetailsPersonalInfo_async and returns the awaited MemberList as it
 * is.
 */
using MySqlX.XDevAPI.Relational;
using System;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.TouchbaseWebApiLogger;
using TouchBaseWebAPI.TourchBaseDAL;

namespace TouchBaseWebAPI.Models
{
    public class MemberInput
    {
        public string Name { get; set; }
        public string MobileNo { get; set; }
        public string MailId { get; set; }
    }
}

namespace TouchBaseWebAPI.Controllers
{
    public class GetMobileNoFromCRMController : ApiController
    {
        [Authorize]
        public async Task<MemberList> GetMobileNoFromCRM(MemberInput memberdetails)
        {
            TouchBaseWebAPI.TourchBaseDAL.CreateMemberManager createmgr = new TouchBaseWebAPI.TourchBaseDAL.CreateMemberManager();
            // A null request body makes these property reads throw. With no try/catch here, any
            // exception reaches the framework unlogged.
            MemberList result = await createmgr.GetMemberDetailsPersonalInfo_async(memberdetails.Name, memberdetails.MobileNo, memberdetails.MailId);
            return result;
        }
    }
}
