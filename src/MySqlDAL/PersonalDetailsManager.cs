/*
 * Loads a group's member profiles and their dynamic field values in one database round trip, then
 * attaches each profile's values to it in memory.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.MySqlDAL
{
    public class PersonalDetailsManager
    {
        /// <summary>
        /// The group's member profiles changed since member.updatedOn (all of them when it is
        /// empty), each with its dynamic field values by field title.
        /// </summary>
        public List<MemberDetailsDynamicField> GetMemberList(Member member)
        {
            // Two result sets. The first holds the group's undeleted profiles, filtered by date
            // only when @updatedOn is neither null nor empty. The second holds every value of the
            // group's undeleted dynamic fields for all profiles, matched to profiles below.
            string query = "select pk_member_master_profile_id as profileID, fk_main_member_master_id as masterID, member_name as memberName, member_mobile_no as memberMobile, member_email_id as memberEmail, designation, BusinessName as businessName from member_master_profile where fk_group_master_id=@grpID and coalesce(isdeleted,0)=0 and (coalesce(@updatedOn,'')='' or modification_date>@updatedOn) order by member_name;"
                + "select f.fk_MemberProfileID, g.Field_Title, f.fieldValue from member_profile_dynamic_fields f inner join group_dynamic_fields g on g.pk_fieldID=f.fk_DynamicFieldID where g.fk_group_master_id=@grpID and coalesce(g.Isdeleted,0)=0";
            DataSet ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query, new MySqlParameter("@grpID", member.grpID), new MySqlParameter("@updatedOn", member.updatedOn));
            List<MemberDetailsDynamicField> members = GlobalFuns.DataTableToList<MemberDetailsDynamicField>(ds.Tables[0]);
            foreach (MemberDetailsDynamicField item in members)
            {
                item.dynamicFields = new Dictionary<string, string>();
                // DataTable.Select filters the second table by profile id, e.g. profileID 42 gives
                // the filter fk_MemberProfileID=42. The dictionary is created even for a profile
                // with no values, so it is never null.
                foreach (DataRow row in ds.Tables[1].Select("fk_MemberProfileID=" + item.profileID))
                {
                    item.dynamicFields[row["Field_Title"].ToString()] = row["fieldValue"].ToString();
                }
            }
            return members;
        }
    }
}
