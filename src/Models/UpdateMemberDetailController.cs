/*
 * Updates a member's full profile in one request. RootObject carries the profile and group ids,
 * personal details, and lists of business, family, address and dynamic-field entries. It also
 * holds a string of family member ids to delete. UpdateMemberDetail hands the whole object to
 * PersonalDetailsManager.
 */
using MySqlX.XDevAPI.Relational;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.TourchBaseDAL;

using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.Models
{
    public class RootObject
    {
        public string profileID { get; set; }
        public string grpID { get; set; }
        public string updatedOn { get; set; }
        public UpdatePersonalMemberDetails personalMemberDetails { get; set; }
        public List<UpdateBusinessMemberDetail> businessMemberDetails { get; set; }
        public List<UpdateFamilyMemberDetail> familyMemberDetail { get; set; }
        public string deletedFamilyMemberIds { get; set; }
        public List<UpdateAddressDetail> addressDetails { get; set; }
        public List<UpdateDynamicField> dynamicFields { get; set; }
    }
}

namespace TouchBaseWebAPI.Controllers
{
    public class UpdateMemberDetailController : ApiController
    {
        [Authorize]
        public RootObject UpdateMemberDetail(RootObject input)
        {

            PersonalDetailsManager mgr = new PersonalDetailsManager();
            mgr.UpdateMemberDetail(input);
            // The posted object is returned after the manager call; an exception from that call is
            // not caught here.
            return input;
        }
    }
}
