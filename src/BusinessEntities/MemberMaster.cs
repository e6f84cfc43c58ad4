/*
 * Reads main members, their directory entries, countries, categories and designations, and
 * stores a member's profile change request, through MySqlHelper on GlobalVar.strAppConn.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.BusinessEntities
{
    /// <summary>
    /// Holds no state: every method makes one independent database call and returns its result
    /// directly.
    /// </summary>
    public class MemberMaster
    {
        public static List<UserLogin> GetMemberDetails(string masterUID)
        {
            // Rows whose isdeleted is null count as not deleted through coalesce, and an unknown
            // or deleted masterUID gives an empty table; the aliases rename columns such as
            // member_mobile to mobileNo.
            string query = "select fk_country_id as countryCode, member_mobile as mobileNo, pk_main_member_master_id as masterUID, member_name as memberName, member_emailid as memberEmailId, DeviceToken as deviceToken, Device_name as deviceName, IMEI_No as imeiNo, versionNo from main_member_master where pk_main_member_master_id=@masterUID and coalesce(isdeleted,0)=0";
            DataSet ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query, new MySqlParameter("@masterUID", masterUID));
            return GlobalFuns.DataTableToList<UserLogin>(ds.Tables[0]);
        }

        public static List<UserDetails> GetExistingMemberDetails(string masterUID)
        {
            // The inner join finds directory entries whose mobile_no3 equals the member's mobile,
            // so a member gets one row per such entry, or none; the left joins keep the entry when
            // detail, rank, module or category rows are missing, and coalesce turns those gaps
            // into empty strings. An entry with two live detail rows comes back twice. Mind the
            // renames: mobile_no1 and mobile_no2 come out as telephone_no1 and telephone_no2,
            // mobile_no3 and mobile_no4 as mobile_no1 and mobile_no2, and keywords fills both
            // designation and keywords.
            string query = "select pk_service_id, coalesce(image,'') as image, coalesce(service_directory.member_name,'') as member_name, coalesce(sdd.fk_designation,'') as designationid, coalesce(service_directory.keywords,'') as designation, coalesce(pk_rank_id,'') as rankid, coalesce(rankname,'') as rank, coalesce(mobile_no1,'') as telephone_no1, coalesce(mobile_no2,'') as telephone_no2, coalesce(mobile_no3,'') as mobile_no1, coalesce(mobile_no4,'') as mobile_no2, coalesce(email,'') as email, coalesce(email2,'') as email2, coalesce(service_directory.keywords,'') as keywords, coalesce(address,'') as address, coalesce(pax_no,'') as faxNo, coalesce(adress_country,'') as country, coalesce(city,'') as City, coalesce(state,'') as State, coalesce(zipcode,'') as postalcode, coalesce(employee_code,'') as Employeecode, coalesce(module_newname,'') as CategoryID, coalesce(pk_group_modules_id,'') as Categoryid1, coalesce(pk_category_id,'') as SubCategoryiD1, coalesce(category_name,'') as SubCategoryID, coalesce(country_code1,'') as country_code1, coalesce(country_code2,'') as country_code2, coalesce(country_code3,'') as country_code3, coalesce(country_code4,'') as country_code4, coalesce(faxcountry_code,'') as faxcountry_code from service_directory inner join main_member_master m on m.member_mobile=service_directory.mobile_no3 left join service_directory_details sdd on sdd.fk_service_directory=service_directory.pk_service_id and coalesce(sdd.isdeleted,0)=0 left join rank_master on service_directory.description=pk_rank_id left join group_modules on service_directory.fk_module_id=group_modules.pk_group_modules_id left join service_category_master on service_directory.fk_category_id=pk_category_id where m.pk_main_member_master_id=@masterUID and coalesce(service_directory.isdeleted,0)=0";
            DataSet ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query, new MySqlParameter("@masterUID", masterUID));
            return GlobalFuns.DataTableToList<UserDetails>(ds.Tables[0]);
        }

        public static DataTable GetList()
        {
            // Every country row is returned, sorted by name, with no deleted filter.
            string query = "select country_master_id, country_master_name, country_code from country_master order by country_master_name";
            return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query).Tables[0];
        }

        public static List<ProfessionList> GetCategoryList(SubCategoryListInput input)
        {
            // A category is listed only when both its group and its module match and it is not
            // deleted; results are sorted by name under the aliases ID and Name.
            string query = "select pk_category_id as ID, category_name as Name from service_category_master where fk_group_id=@groupId and fk_module_id=@moduleId and coalesce(isdeleted,0)=0 order by category_name";
            DataSet ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query, new MySqlParameter("@groupId", input.GroupID), new MySqlParameter("@moduleId", input.ModuleID));
            return GlobalFuns.DataTableToList<ProfessionList>(ds.Tables[0]);
        }

        public static DataSet getMemberProfile(clsMemberProfile obj)
        {
            // The procedure decides what comes back, so the whole DataSet is handed to the caller
            // instead of a single table.
            return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "GetMemberProfile", new MySqlParameter("?p_MemberId", obj.MemberId));
        }

        public static DataSet GetDegisnation()
        {
            // Only designations not marked deleted, sorted by their keywords text.
            string query = "select pk_degisnation_id, keywords from degisnation_master_details where coalesce(isdeleted,0)=0 order by keywords";
            return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query);
        }

        public static DataSet DegisnationDetails(string design)
        {
            // design goes to the procedure unchanged.
            return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "Data_againstDegisnation", new MySqlParameter("?p_degisnation", design));
        }

        /// <summary>
        /// Stores the change the member asks for as the remark of their entry and returns the entry.
        /// </summary>
        public static DataSet SaveMemberProfile(clsMemberProfile obj)
        {
            // Both statements run in one batch and share @memberId: the update replaces any
            // earlier remark, and the select has no deleted filter, so a deleted entry comes back
            // with its old remark while an unknown ID yields an empty table.
            string query = "update service_directory set remark=@remark where pk_service_id=@memberId and coalesce(isdeleted,0)=0; select pk_service_id, remark from service_directory where pk_service_id=@memberId";
            return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query, new MySqlParameter("@remark", obj.remark), new MySqlParameter("@memberId", obj.MemberId));
        }
    }
}
