/*
 * Returns the member list for the posted member by handing the whole Member to
 * PersonalDetailsManager.GetMemberList and passing its result straight back. Any exception,
 * including one from building the manager, is logged and turned into an empty list, so callers get
 * an empty list rather than an error response.
 */
using MySqlX.XDevAPI.Relational;
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.MySqlDAL;
using TouchBaseWebAPI.TouchbaseWebApiLogger;

namespace TouchBaseWebAPI.Controllers
{
    public class SyncMemberListController : ApiController
    {
        [Authorize]
        public List<MemberDetailsDynamicField> SyncMemberList(Member member)
        {

            try
            {
                PersonalDetailsManager mgr = new PersonalDetailsManager();
                List<MemberDetailsDynamicField> memberDetails = mgr.GetMemberList(member);

                return memberDetails;
            }

            catch (Exception ex)
            {
                WebApiExceptionLogging.LogError(ex, "GetMyProfile");
                return new List<MemberDetailsDynamicField>();
            }
        }
    }
}
