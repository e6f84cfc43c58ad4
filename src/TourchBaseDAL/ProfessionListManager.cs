/*
 * Serves four id/name lookup lists: group modules, ranks, designations and regional heads. Each
 * public method passes a fixed query to GetList, which runs it synchronously and maps the first
 * result table to ProfessionList rows. coalesce(isdeleted,0)=0 treats a null flag as live, so only
 * rows not marked deleted are returned.
 */
using System.Collections.Generic;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.TourchBaseDAL
{
    public class ProfessionListManager
    {
        public List<ProfessionList> GetProfessionListCategory()
        {
            // Modules are ordered by their priority first, then by name.
            return GetList("select pk_group_modules_id as ID, module_newname as Name from group_modules where coalesce(isdeleted,0)=0 order by module_priority, module_newname");
        }

        public List<ProfessionList> GetProfessionListRank()
        {
            return GetList("select pk_rank_id as ID, rankname as Name from rank_master where coalesce(isdeleted,0)=0 order by rankname");
        }

        public List<ProfessionList> GetProfessionListDesignation()
        {
            return GetList("select pk_designation_id as ID, designation as Name from designation_master where coalesce(isdeleted,0)=0 order by designation");
        }

        public List<ProfessionList> GetProfessionListRegionalHead()
        {
            // Lists only admin rows whose role is exactly 'Regional Head' and where both the admin
            // row and the main member are live. ID is the main member id, not the admin row's id.
            return GetList("select g.fk_main_member_master_id as ID, m.member_name as Name from group_admin_members g inner join main_member_master m on m.pk_main_member_master_id=g.fk_main_member_master_id where g.user_Role='Regional Head' and coalesce(g.IsDeleted,0)=0 and coalesce(m.isdeleted,0)=0 order by m.member_name");
        }

        private static List<ProfessionList> GetList(string query)
        {
            // The column aliases ID and Name in each query are what DataTableToList maps onto
            // ProfessionList.
            return GlobalFuns.DataTableToList<ProfessionList>(MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query).Tables[0]);
        }
    }
}
