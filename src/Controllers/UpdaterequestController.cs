/*
 * Handles a member profile update flow over Web API: it fetches a member's profile, lists
 * designations and a chosen designation's details, and saves edits. Each action passes its work to
 * MemberMaster and wraps the returned DataSet in an anonymous status/msg/data object. Saving also
 * re-reads the member with their designation, address and remark, builds an HTML summary with
 * mailbody, and emails it as an update request. Every action rethrows exceptions rather than
 * returning an error object. Status is "0" on both success and failure, so callers must read msg
 * to tell them apart.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Linq;
using System.Web.Http;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Data;
using TouchBaseWebAPI.Models;
using System.Net.Http;
using System.Text;
using Newtonsoft.Json;
using System.Configuration;

namespace TouchBaseWebAPI.Controllers
{
    public class UpdaterequestController : ApiController
    {
        belronor_production_testEntities _DBTouchbase = new belronor_production_testEntities();

        /// <summary>
        /// Returns the profile DataSet from MemberMaster unchanged as data; a null result yields
        /// msg "Failed" with no data field.
        /// </summary>
        [HttpPost]
        public Object GetProfile(clsMemberProfile obj)
        {
            try
            {
                DataSet getprofiledetails = MemberMaster.getMemberProfile(obj);
                if (getprofiledetails != null)
                {
                    return new { status = "0", msg = "Success", data = getprofiledetails };
                }
                else
                {
                    return new { status = "0", msg = "Failed" };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Takes no input and returns the whole designation list from MemberMaster.GetDegisnation.
        /// </summary>
        [HttpGet]
        public Object showdesignation()
        {
            try
            {
                DataSet getdeg = MemberMaster.GetDegisnation();
                if (getdeg != null)
                {
                    return new
                    {
                        status = "0",
                        msg = "Success",
                        data = getdeg
                    };
                }
                else
                {
                    return new { status = "0", msg = "Failed" };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// The design string is a simple type without FromBody, so Web API binds it from the query
        /// string and passes it straight to MemberMaster.DegisnationDetails.
        /// </summary>
        [HttpPost]
        public Object DegisnationSelected(string design)
        {
            try
            {
                DataSet degDetails = MemberMaster.DegisnationDetails(design);
                if (degDetails != null)
                {
                    return new
                    {
                        status = "0",
                        msg = "Success",
                        data = degDetails
                    };
                }
                else
                {
                    return new { status = "0", msg = "Failed" };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The save runs first, and the lookup and email run only when it returns a non-null
        /// DataSet. The caller gets back the saved DataSet, not the re-read one.
        /// </summary>
        [HttpPost]
        public Object Saveprofile(clsMemberProfile obj)
        {
            try
            {
                DataSet saveprofile = MemberMaster.SaveMemberProfile(obj);
                if (saveprofile != null)
                {
                    // Left joins keep the member row even when it has no designation details, and
                    // each linked designation adds another row. The coalesce checks treat a null
                    // isdeleted as 0, so only rows not flagged deleted are returned.
                    string memberQuery = "select sd.pk_service_id ,sd.member_name,dm.keywords, sd.mobile_no1 as Teleno , sd.mobile_no3 as Mobileno ,coalesce(sd.email,'') as email , dm.city , sm.state_name as state , dm.address , dm.zipcode ,sd.remark " +
                       "from service_directory sd " +
                                    "left join service_directory_details sdd on sdd.fk_service_directory = sd.pk_service_id " +
                                    "left join degisnation_master_details dm on dm.pk_degisnation_id = sdd.fk_designation " +
                                    "left join states_master sm on sm.pk_state_code = dm.state " +
                                    "where coalesce(sd.isdeleted ,0)= 0 and coalesce(sdd.isdeleted ,0)= 0 and coalesce(dm.isdeleted ,0)= 0 and sd.pk_service_id = @memberId; ";

                    // obj.MemberId is sent as a parameter rather than concatenated into the SQL
                    // text.
                    DataSet memberDetails = MySql.Data.MySqlClient.MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, memberQuery, new MySqlParameter("@memberId", obj.MemberId));
                    // Name, number, email and remark come from service_directory, so they repeat
                    // on every joined row and are read from the first row only. If no row matches,
                    // Rows[0] throws and the catch rethrows it.
                    string mname = memberDetails.Tables[0].Rows[0]["member_name"].ToString();
                    string mnumber = memberDetails.Tables[0].Rows[0]["Mobileno"].ToString();
                    string memberemailid = memberDetails.Tables[0].Rows[0]["email"].ToString();
                    string remarks = memberDetails.Tables[0].Rows[0]["remark"].ToString();

                    // A blank member email sends only to the fixed recipients. Otherwise the
                    // member's address is appended to the comma-separated list so they get a copy.
                    // Both paths use the frommail app setting as sender.
                    if (string.IsNullOrWhiteSpace(memberemailid))
                    {
                        GlobalFuns.SendEmail(System.Configuration.ConfigurationManager.AppSettings["frommail"].ToString(), 
                            "profile-admin@mail.example, support@mail.example", "User -  My Profile Update Request", mailbody(memberDetails.Tables[0], mname,  mnumber,  memberemailid,  remarks));
                    }
                    else
                    {
                        GlobalFuns.SendEmail(System.Configuration.ConfigurationManager.AppSettings["frommail"].ToString()
                            , "profile-admin@mail.example, support@mail.example," + memberemailid, "User -  My Profile Update Request", mailbody(memberDetails.Tables[0], mname, mnumber, memberemailid, remarks));
                    }

                    return new { status = "0", msg = "Success", data = saveprofile };
                }
                else
                {
                    return new { status = "0", msg = "Failed" };
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Builds the email as one bordered HTML table. Name, mobile and email rows come from the
        /// arguments, then designation, address, city and state rows repeat once per row of dt,
        /// then the remark closes it. Every inserted value passes through HtmlEncode, so markup in
        /// stored data shows as text.
        /// </summary>
        private string mailbody(DataTable dt, string Name, string Num, string email,string remark)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<html lang='en'><body><div style='max-width:800px;margin:0 auto;background-color:#fff;overflow:hidden;border: 1px solid #f1f1f1;box-shadow:0px 5px 5px 1px rgb(0 0 0 / 7 %); '><table width='100%' border='1' cellpadding='7' cellspacing='0' style='font-family: Helvetica, Sans-Serif; font-size:16px;color:#333'><tr><td><strong> Name </strong></td><td> " + System.Net.WebUtility.HtmlEncode(Name) + " </td></tr><tr><td><strong> Mobile Number </strong></td><td> " + System.Net.WebUtility.HtmlEncode(Num) + " </td></tr><tr><td><strong> Email </strong></td><td> " + System.Net.WebUtility.HtmlEncode(email) + "</td></tr>");
            foreach (DataRow dr in dt.Rows)
            {
                // A DBNull column becomes an empty string through ToString, so missing left-joined
                // details show as blank cells.
                sb.Append("<tr><td><strong> Designation </strong></td><td>" + System.Net.WebUtility.HtmlEncode(dr["keywords"].ToString()) + "</td></tr><tr><td><strong> Address </strong></td><td>" + System.Net.WebUtility.HtmlEncode(dr["address"].ToString()) + "</td></tr><tr><td><strong> City </strong></td><td>" + System.Net.WebUtility.HtmlEncode(dr["city"].ToString()) + "</td></tr><tr><td><strong> State </strong></td><td>" + System.Net.WebUtility.HtmlEncode(dr["state"].ToString()) + "</td></tr>");
            }
            // The closing row spans four columns and holds the member's free-text remark under the
            // prompt.
            sb.Append("<tr><td colspan='4'><strong> Do you need any changes in your profile? If yes, please enter the details below</strong><br/><br/>" + System.Net.WebUtility.HtmlEncode(remark) + "</td></tr></table></div></body></html>");

            return sb.ToString();
           

        }


    }
}
