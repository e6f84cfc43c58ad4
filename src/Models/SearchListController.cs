/*
 * Searches members by name, designation, city and state. PostSearchList passes the four criteria
 * to SearchListManager.GetSearchListItemAsync and reduces each returned item to its
 * MemberDetailsName.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.TourchBaseDAL;

namespace TouchBaseWebAPI.Models
{
    public class clsMemberSearch
    {
       public string memberName { get; set; }
        public string designation { get; set; }
        public string city { get; set; }
        public string state { get; set; }

    }
}

namespace TouchBaseWebAPI.Controllers
{
    public class SearchListController : ApiController
    {
        [Authorize]
        public async Task<List<string>> PostSearchList(clsMemberSearch memberdetails)
        {
       
            List<string> Memberlist = new List<string>();
            var data = await SearchListManager.GetSearchListItemAsync(memberdetails.memberName, memberdetails.designation, memberdetails.city, memberdetails.state);
            // Only the name is kept; the list keeps the manager's order and any duplicate names,
            // and is empty when nothing is returned.
            foreach(var item in data)
            {
                Memberlist.Add(item.MemberDetailsName);
            }
            return Memberlist ;
        }
     
    }
}
