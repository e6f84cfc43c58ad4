/*
 * Supplies the profile lookup lists in one call. ProfessionList is a simple ID/Name pair, and
 * NameList bundles four lists of them. GetProfessionList fills the bundle from four separate
 * ProfessionListManager queries, one per list, run one after another on the same manager. Nothing
 * here catches exceptions, so a failure in any one query fails the whole request.
 */
using MySqlX.XDevAPI.Relational;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using TouchBaseWebAPI.Authentication;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.TouchbaseWebApiLogger;
using TouchBaseWebAPI.TourchBaseDAL;

namespace TouchBaseWebAPI.Models
{
    public class ProfessionList
    {
        public string ID { get; set; }
        public string Name { get; set; }
    }

    public class NameList
    {
        public List<ProfessionList> category { get; set; }
        public List<ProfessionList> rank { get; set; }
        public List<ProfessionList> designation { get; set; }
        public List<ProfessionList> regionalhead { get; set; }
    }
}

namespace TouchBaseWebAPI.Controllers
{
    public class GetAllProfessionController : ApiController
    {
        [Authorize]
        public NameList GetProfessionList()
        {
            ProfessionListManager mgr = new ProfessionListManager();
            List<ProfessionList> list_cat = mgr.GetProfessionListCategory();
            List<ProfessionList> list_rank = mgr.GetProfessionListRank();
            List<ProfessionList> list_desig = mgr.GetProfessionListDesignation();
            List<ProfessionList> list_reg = mgr.GetProfessionListRegionalHead();

            // Each list is assigned exactly as the manager returned it, with no copying or
            // filtering.
            NameList nameList = new NameList();
            nameList.category = list_cat;
            nameList.rank = list_rank;
            nameList.designation = list_desig;
            nameList.regionalhead = list_reg;

            return nameList;
        }
    }
}
