using MySql.Data.MySqlClient;
using System.Data;
using System.Threading.Tasks;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.TourchBaseDAL
{
    public class CreateMemberManager
    {
        /// <summary>
        /// The directory members whose name contains the given name, or whose mobile or mail is
        /// the one given; an empty criterion matches nobody.
        /// </summary>
        public async Task<MemberList> GetMemberDetailsPersonalInfo_async(string name, string mobile, string mail)
        {
            string query = "select member_name as Name, mobile_no3 as MobileNo, email as MailId from service_directory where coalesce(isdeleted,0)=0 and ((@name<>'' and member_name like concat('%',@name,'%')) or (@mobile<>'' and @mobile in (mobile_no3, mobile_no4)) or (@mail<>'' and @mail in (email, email2))) order by member_name";
            DataSet ds = await MySql.Data.MySqlClient.MySqlHelper.ExecuteDatasetAsync(GlobalVar.strAppConn, query,
                new MySqlParameter("@name", name ?? ""), new MySqlParameter("@mobile", mobile ?? ""), new MySqlParameter("@mail", mail ?? ""));
            return new MemberList { members = GlobalFuns.DataTableToList<MemberInput>(ds.Tables[0]) };
        }
    }
}
