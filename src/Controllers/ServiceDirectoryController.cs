/*
 * Serves HTTP endpoints over a service directory: listing entries and categories, fetching entry
 * details, reporting a request's status by mobile number, a contact lookup, and saving a new or
 * changed entry. Most endpoints pass the request to BusinessEntities.ServiceDirectory and wrap the
 * result in an anonymous object whose status is "0" for success or not found and "1" for failure,
 * so exceptions usually become payloads, not HTTP errors. AddServiceDirectory runs in a fixed
 * order: store the entry, upload its image if one was named, re-sync the list, then send SMS and
 * HTML mail to the submitter and the regional head. The mail-body builders and the two
 * single-parameter MySQL helpers exist only to support that save flow.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Net.Http;
using System.Text;
using System.Web.Http;
using Newtonsoft.Json;
using MySql.Data.MySqlClient;
using System.Web;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.TouchbaseWebApiLogger;

namespace TouchBaseWebAPI.Controllers
{
    /// <summary>
    /// Holds no fields, so nothing is shared between requests; the MySQL helpers open a fresh
    /// connection from GlobalVar.strAppConn on every call.
    /// </summary>
    public class ServiceDirectoryController : ApiController
    {
        /// <summary>
        /// Wraps each entry in its own object with one property, so the JSON array reads as
        /// [{"serviceDirectory": {...}}, ...], not as bare entries. The result sits under
        /// ServiceDirectoryListResult.
        /// </summary>
        [HttpPost]
        public object GetServiceDirectoryList(ServiceDirectorySearch service)
        {
            object data;
            // Collects the wrapper objects. It is created here and never reassigned, so an empty
            // business result still gives a success response with an empty serviceList.
            List<object> o = new List<object>();
            try{
                // If the business layer returns null, reading Count throws, and the catch below
                // turns that into status "1".
                List<ServiceDirectoryList> servicelist = BusinessEntities.ServiceDirectory.GetServiceDirectoryList(service);
                for (int j = 0; j < servicelist.Count; j++)
                {
                    var obj = new
                    {
                        serviceDirectory = servicelist[j]
                    };
                    o.Add(obj);
                }
                if (o != null)
                {
                    // servertime is server local time in yyyy/MM/dd HH:mm:ss, the same pattern
                    // AddServiceDirectory uses when it builds its updatedOn sync timestamp.
                    data = new
                    {
                        status = "0",
                        message = "success",
                        servertime=DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                        serviceList = o
                    };
                }
                else
                {
                    data = new
                    {
                        status = "0",
                        message = "Record not found"
                    };   
                }
            }
            catch
            {
                // Every exception, including database errors from the business layer, ends here;
                // the exception itself is dropped and the client sees only "failed".
                data = new
                {
                    status = "1",
                    message = "failed"
                };
            }
            return new { ServiceDirectoryListResult = data };
        }
        /// <summary>
        /// Unlike the list endpoint, an empty or null result is reported as status "1" "Record not
        /// found", yet it still carries an empty serviceDetails array so the key is present on both
        /// normal paths.
        /// </summary>
        [HttpPost]
        public object GetServiceDirectoryDetails(ServiceDirDetail serv)
        {
            object data;
            // Never filled; it only gives the not-found payload an empty JSON array in place of
            // null.
            List<object> o = new List<object> { };
            try
            {
                List<ServiceDirectoryDetail> values = BusinessEntities.ServiceDirectory.GetServiceDirDetails(serv);
                // Null and zero rows are treated the same way: both count as not found.
                if (values != null && values.Count != 0)
                {
                    data = new
                    {
                        status = "0",
                        message = "success",
                        serviceDetails = values
                    };
                }
                else
                {
                    data = new
                    {
                        status = "1",
                        message = "Record not found",
                        serviceDetails = o
                    };
                }
            }
            catch
            {
                // The exception payload has no serviceDetails key, so clients must check status
                // before reading it.
                data = new
                {
                    status = "1",
                    message = "failed"
                };
            }
            return new { ServiceDirectoryDetailResult = data };
        }
        /// <summary>
        /// Save flow: createService stores the entry; the optional image upload must return 0; the
        /// directory is re-synced; then the SMS and mail are sent. Status "1" is returned if the
        /// upload or the sync fails. Once the success payload exists, later notification errors do
        /// not change it.
        /// </summary>
        [HttpPost]
        public object AddServiceDirectory(AddServiceDirectory addservice)
        {
            // Stays null until an outcome payload is built; the catch block checks it to tell a
            // failure before storage from an error during notification.
            object data = null;
            // -1 means "not yet decided"; only 0, from a successful upload or from having no
            // image, lets the flow continue.
            int val = -1;
            try {
                // If createService returns null, reading imgName throws, and the catch turns it
                // into a failure because data is still null.
                Imgname obj = BusinessEntities.ServiceDirectory.createService(addservice);
                if (!string.IsNullOrEmpty(obj.imgName))
                {
                    // The upload goes to the "servicedirectory" folder under the entry's group;
                    // any return value other than 0 takes the failure branch below.
                    val = TouchBaseWebAPI.Models.GlobalFuns.UploadImage(addservice.groupId, obj.imgName, "servicedirectory");
                }
                else
                {
                    // With no image name there is nothing to upload, so the step counts as passed.
                    val = 0;
                }
                if (val == 0)
                {
                    // Reuses the list search type for the sync call, with categoryId as the module
                    // id and the same group as the saved entry.
                    ServiceDirectorySearch serv = new ServiceDirectorySearch();
                    serv.groupId = addservice.groupId;
                    serv.moduleId = addservice.categoryId;
                    // Default sync point is now. When the client sends updatedOn, it is parsed and
                    // moved back one second, so for example 10:15:30 becomes 10:15:29, and records
                    // stamped exactly at the client's last sync are still caught. A value
                    // Convert.ToDateTime cannot parse throws before data is set, so the request
                    // fails.
                    DateTime chk = DateTime.Now;
                    if (addservice.updatedOn != null)
                    {
                        chk = Convert.ToDateTime(addservice.updatedOn);
                        chk = chk.AddSeconds(-1);
                    }
                    // Formatted in the same pattern as servertime in the list response.
                    serv.updatedOn = chk.ToString("yyyy/MM/dd HH:mm:ss");
                    // Only whether the sync result is non-null matters here; its contents are
                    // discarded.
                    if (BusinessEntities.ServiceDirectory.GetServiceDirectoryListSync(serv) != null)
                    {
                        // Built before any SMS or mail goes out, so an error in the notifications
                        // that follow leaves this success payload in place.
                        data = new
                        {
                            status = "0",
                            message = "success",
                            servertime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
                            transid=addservice.transactionid
                        };
                        // serviceId "0" marks a new entry; any other value is a change to an
                        // existing one. The two branches differ only in SMS wording and mail
                        // subjects.
                        if (addservice.serviceId == "0")
                        {
                            // The SMS goes to mobileNo3, the same number UserAddmailbody uses to
                            // find the stored entry.
                            TouchBaseWebAPI.Models.GlobalFuns.SendSMSOnAdd(addservice.mobileNo3, "Your request with Transaction Id: " + addservice.transactionid + " for adding your Profile has been received and is under processing by Regional Head.");
                            if (addservice != null)
                        {
                            // The submitter gets a mail only if they supplied an address; the
                            // regional head lookup below runs either way.
                            if (!string.IsNullOrEmpty(addservice.email))
                            {
                                string subject = "Non Registered Employee";
                                string maildata = UserAddmailbody(addservice);
                                // The sender comes from the frommail app setting; if it is
                                // missing, ToString throws and the error is only logged, because
                                // data already holds success.
                                TouchBaseWebAPI.Models.GlobalFuns.SendEmail(ConfigurationManager.AppSettings["frommail"].ToString(), addservice.email, subject, maildata);
                            }
                            // Returns the email of the member whose id equals the submitted
                            // regional_head, but only if that member holds the Regional Head role
                            // in group_admin_members.
                            string queryreg = "SELECT member_email_id FROM member_master_profile inner join group_admin_members on member_master_profile.fk_main_member_master_id=group_admin_members.fk_main_member_master_id where group_admin_members.user_Role='Regional Head' and member_master_profile.fk_main_member_master_id=@regionalHead";
                            // No matching row gives a null scalar, which Convert.ToString turns
                            // into an empty string, so the mail to the head is skipped.
                            string regionheadmail = Convert.ToString(ExecuteScalarWithParameter(queryreg, "@regionalHead", addservice.regional_head));
                            if (!string.IsNullOrEmpty(regionheadmail))
                            {
                                string subjectreg = "New Employee";
                                // The head's mail body is the same short notice for new and
                                // changed entries; only the subject differs between the two
                                // branches.
                                string maildatareg = RegionalNewmailbody(addservice);
                                TouchBaseWebAPI.Models.GlobalFuns.SendEmail(ConfigurationManager.AppSettings["frommail"].ToString(), regionheadmail, subjectreg, maildatareg);
                            }
                        }
                        }
                        else
                        {
                            // Change-request path: same steps as the new-entry path, with change
                            // wording in the SMS and "Existing Employee" as both mail subjects.
                            TouchBaseWebAPI.Models.GlobalFuns.SendSMSOnAdd(addservice.mobileNo3, "Your request with Transaction Id: " + addservice.transactionid + " for change has been received and is under processing by the Regional Head.");
                            if (addservice != null)
                        {
                            if (!string.IsNullOrEmpty(addservice.email))
                            {
                                string subject = "Existing Employee";
                                string maildata = UserAddmailbody(addservice);
                                TouchBaseWebAPI.Models.GlobalFuns.SendEmail(ConfigurationManager.AppSettings["frommail"].ToString(), addservice.email, subject, maildata);
                            }
                            string queryreg = "SELECT member_email_id FROM member_master_profile inner join group_admin_members on member_master_profile.fk_main_member_master_id=group_admin_members.fk_main_member_master_id where group_admin_members.user_Role='Regional Head' and member_master_profile.fk_main_member_master_id=@regionalHead";
                            // Same role-checked lookup as in the new-entry branch, keyed by the
                            // submitted regional_head id.
                            string regionheadmail = Convert.ToString(ExecuteScalarWithParameter(queryreg, "@regionalHead", addservice.regional_head));
                            if (!string.IsNullOrEmpty(regionheadmail))
                            {
                                string subjectreg = "Existing Employee";
                                string maildatareg = RegionalNewmailbody(addservice);
                                TouchBaseWebAPI.Models.GlobalFuns.SendEmail(ConfigurationManager.AppSettings["frommail"].ToString(), regionheadmail, subjectreg, maildatareg);
                            }
                        }
                        }
                    }
                    else
                    {
                        // Reached when the entry was stored and uploaded but the sync returned
                        // null; servertime is still included.
                        data = new
                        {
                            status = "1",
                            message = "failed",
                            servertime = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                        };
                    }
                }
                else
                {
                    // Reached when UploadImage returned a nonzero code.
                    data = new
                    {
                        status = "1",
                        message = "failed",
                    };
                }
            }
            catch (Exception ex)
            {
                // Non-null data here can only be the success payload, because the two failure
                // payloads are assigned where nothing afterwards can throw.
                if (data != null)
                {
                    // The request is stored and synced: it keeps its success, and the failed notice is logged.
                    WebApiExceptionLogging.LogError(ex, "AddServiceDirectory");
                }
                else
                {
                    // Covers every error before the sync succeeded: storage, upload, date parsing
                    // or the sync call.
                    data = new
                    {
                        status = "1",
                        message = "failed"
                    };
                }
            }
            // The payload is wrapped under AddServiceDirectoryResult, matching the other wrapped
            // endpoints.
            return new { AddServiceDirectoryResult = data };
        }
        /// <summary>
        /// Builds the HTML mail for the submitter. If a stored row exists for mobileNo3, it shows
        /// an "Existing Content" table from the database and a "New Content" table from the
        /// request; if not, it shows only the new table. Every inserted value goes through
        /// HtmlEncode.
        /// </summary>
        private string UserAddmailbody(AddServiceDirectory addservice)
        {
            // This lookup has no isdeleted filter; the detail query below adds
            // service_directory.isdeleted=0.
            string serviceIdQuery = "SELECT pk_service_id FROM service_directory where mobile_no3=@mobileNo";
            // A missing row gives a null scalar, which becomes an empty string and selects the
            // new-only layout in the else branch.
            string serdir = Convert.ToString(ExecuteScalarWithParameter(serviceIdQuery, "@mobileNo", addservice.mobileNo3));
            StringBuilder str = new StringBuilder();
            if (!string.IsNullOrEmpty(serdir))
            {
                // Every column is wrapped in coalesce, so missing values come back as '' and the
                // IsNullOrEmpty checks below work on them. The aliases shift names: stored
                // mobile_no1/2 appear as telephone_no1/2, mobile_no3/4 as mobile_no1/2, keywords
                // as designation, module_newname as CategoryID and category_name as SubCategoryID.
                string query = "select pk_service_id,coalesce(image,'') as image ,coalesce(member_name,'') as member_name,coalesce(service_directory.keywords,'') as designation ,coalesce(pk_rank_id,'') as rankid, coalesce(rank,'') as rank,  coalesce(Case when mobile_no1 is not null and mobile_no1!='' then coalesce(mobile_no1,'') else '' end,'') as telephone_no1,  coalesce(Case when mobile_no2 is not null and mobile_no2!='' then coalesce(mobile_no2,'') else '' end,'')  as telephone_no2 ,  coalesce(Case when mobile_no3 is not null and mobile_no3!='' then coalesce(mobile_no3,'') else ''  end,'') as  mobile_no1,   coalesce(Case when mobile_no4 is not null and mobile_no4!='' then coalesce(mobile_no4,'') else '' end,'') as mobile_no2,  coalesce(email,'') as email, coalesce(email2,'') as email2,coalesce(keywords,'') as keywords,   coalesce(address,'') as address,  coalesce(pax_no,'') as faxNo,   coalesce(adress_country,'') as country,   coalesce(city,'') as City,   coalesce(state,'') as State,   coalesce(zipcode,'') as postalcode,  coalesce(employee_code,'') as Employeecode,  coalesce(module_newname,'') as CategoryID,   coalesce(pk_group_modules_id,'') as Categoryid1,  coalesce(pk_category_id,'') as SubCategoryiD1,  coalesce(category_name,'') as SubCategoryID,coalesce(regional_head,'') as regional_head   from service_directory   left Join country_master a on service_directory.country_code1=a.country_master_id  left Join country_master b on service_directory.country_code2=b.country_master_id   left Join country_master c on service_directory.country_code3=c.country_master_id  left Join country_master d on service_directory.country_code4=d.country_master_id    left join rank_master on service_directory.description=pk_rank_id  left join group_modules on fk_module_id=group_modules.pk_group_modules_id  left join service_category_master on fk_category_id=pk_category_id   where mobile_no3=@mobileNo and service_directory.isdeleted=0;";
                // Only Tables[0].Rows[0] is read below; any further matching rows are ignored.
                DataSet data = ExecuteDatasetWithParameter(query, "@mobileNo", addservice.mobileNo3);
                // The head's display name is the keywords column of that head's own
                // service_directory row, matched by mobile number through a left join, so a head
                // without such a row yields an empty name.
                string regionalHeadQuery = "SELECT ser.keywords as member_name FROM member_master_profile inner join group_admin_members on member_master_profile.fk_main_member_master_id=group_admin_members.fk_main_member_master_id left join service_directory ser on group_admin_members.mobile_no=ser.mobile_no3 where group_admin_members.user_Role='Regional Head' and coalesce(ser.isdeleted,0)=0 and coalesce(member_master_profile.isdeleted,0)=0 and member_master_profile.fk_main_member_master_id=@regionalHead";
                // Uses the regional_head stored in the database, not the submitted one, so the
                // Existing table shows the previous head while the New table shows
                // addservice.regionalheadname.
                string reghead = Convert.ToString(ExecuteScalarWithParameter(regionalHeadQuery, "@regionalHead", data.Tables[0].Rows[0]["regional_head"]?.ToString()));
                str.Append("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'><html xmlns='http://www.w3.org/1999/xhtml'><head><meta name='viewport' content='width=device-width'> <meta http-equiv='X-UA-Compatible' content='IE=edge'>");
                str.Append("<meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><title>Existing Employee</title><style></style></head><body leftmargin='0' topmargin='0' marginwidth='0' marginheight='0'><table width='1000px' cellspacing='0'  style='border:1px solid #ccc; border-collapse:collapse; background-color:#ffffff; border-bottom:5px solid #F15A24;' align='center'>");
                str.Append("<tr ><td colspan='5' align='left' style='border-bottom:0px solid #ccc;background-color:#fff; padding-top:1%; padding-bottom:1%;'><table  align='center' border='0' cellpadding='0' cellspacing='0'><tr>");
                str.Append("<td ><img src='https://assets.example/Images/ios-icons.png' width='200'  border='0' alt='' /></td></tr></table> <!--[if (gte mso 9)|(IE)]><table width='380' align='left' cellpadding='0' cellspacing='0' border='0'>");
                str.Append("<tr> <td><![endif]--></td> </tr><tr><td width='20px'>&nbsp;</td><td colspan='3' align='center' style='border-bottom:1px solid #ccc;background-color:#fff'><table width='620px' height='54px' cellspacing='0'>");
                str.Append("<tr><td></td><td></td><td></td></tr> <tr> <td><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif; font-weight:600;'>&nbsp;</p></td><td width='191' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px; '><b>Name </b> </td>");
                // The greeting header uses the submitted name, not the stored one.
                str.Append("<td width='361' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px;  '> : " + HttpUtility.HtmlEncode(addservice.memberName) + "</td></tr>");
                if(!string.IsNullOrEmpty(addservice.employeecode))
                {
                    str.Append("<tr><td><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif; font-weight:600;'>&nbsp;</p></td> <td width='191' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px; '><b>Employee Code </b> </td>");
                    str.Append("<td width='361' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px;  '> : " + HttpUtility.HtmlEncode(addservice.employeecode) + "</td> </tr>");
                }
                str.Append("<!--<tr> <td><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif; font-weight:600;'>&nbsp;</p></td> <td width='191' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:15px; '><b>Name </b> </td>");
                str.Append("<td width='361' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:15px; '> : XXXX</td> </tr>-->");
                str.Append("</table> </td> <td width='20px'>&nbsp;</td></tr><tr ><td width='20px'>&nbsp;</td>\t<td colspan='3' align='center' style='border-bottom:0px solid #ccc;background-color:#fff'><table width='620px' height='54px' cellspacing='0'>");
                // The date is server local time in dd/MM/yyyy, a different pattern from the
                // servertime values in the responses.
                str.Append("<tr><td></td><td width='191'></td><td width='361'></td></tr><tr> <td colspan='3'><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;'> The request with Transaction Id: " + HttpUtility.HtmlEncode(addservice.transactionid) + " for change  profile has been received on " + DateTime.Now.ToString("dd/MM/yyyy") + " and is under processing by the  " + HttpUtility.HtmlEncode(addservice.regionalheadname) + " .</p></td>");
                str.Append("</tr></table></td><td width='20px'>&nbsp;</td> </tr> <tr ><td width='20px'>&nbsp;</td><td colspan='3' align='center' style='border-bottom:0px solid #ccc;background-color:#fff'>");
                str.Append("<table width='620px' height='54px' cellspacing='0' ><tr><td></td><td width='191'></td><td width='361'></td></tr>");
                str.Append("<tr><td colspan='3'> <table width='620px'border='1'cellpadding='0' cellspacing='0' style='border-collapse:collapse; border:1px solid #eee; line-height:2em; font-family:Arial, Helvetica, sans-serif;' >");
                // Existing Content rows are filled from the database row fetched above.
                str.Append(" <tr ><td colspan='2' align='center' style='padding: 1%; font-size:1em; font-weight:bold;     color: #757575; background-color:#eee;'>Existing Content</td> </tr><tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Name</b></td>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["member_name"].ToString()) + "</td></tr>");

                // Optional stored fields get a row only when non-empty; this works because
                // coalesce turned NULL into ''.
                if (!string.IsNullOrEmpty(data.Tables[0].Rows[0]["Employeecode"].ToString()))
                {
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Employee Code</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["Employeecode"].ToString()) + "</td></tr>");
                }
                // reghead is the display name resolved from the stored regional_head id.
                str.Append(" <tr><td style='padding-left: 1%; font-size:0.9em;'><b>Regional Head</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(reghead) + "</td></tr><tr>");
                str.Append(" <td style='padding-left: 1%; font-size:0.9em;'><b>Rank</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["rank"].ToString()) + "</td></tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Designation</b></td>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["designation"].ToString()) + "</td></tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Category</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["CategoryID"].ToString()) + "</td></tr>");
                if (!string.IsNullOrEmpty(data.Tables[0].Rows[0]["SubCategoryID"].ToString()))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Sub Category</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["SubCategoryID"].ToString()) + "</td></tr> ");
                }
                str.Append("<tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Telephone Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["telephone_no1"].ToString()) + "</td></tr>");
                if (!string.IsNullOrEmpty(data.Tables[0].Rows[0]["telephone_no2"].ToString()))
                {
                str.Append(" <tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Telephone Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["telephone_no2"].ToString()) + "</td></tr> ");
                }
                // The stored mobile_no1 alias holds the mobile_no3 column, which is the number
                // used for the lookup.
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Mobile Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["mobile_no1"].ToString()) + "</td>");
                if (!string.IsNullOrEmpty(data.Tables[0].Rows[0]["mobile_no2"].ToString()))
                {
                    str.Append("</tr> <tr><td style='padding-left: 1%; font-size:0.9em;'><b>Mobile Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["mobile_no2"].ToString()) + "</td></tr>");
                }
                str.Append("<tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Email</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["email"].ToString()) + "</td></tr> ");
                if (!string.IsNullOrEmpty(data.Tables[0].Rows[0]["email2"].ToString()))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Email</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["email2"].ToString()) + "</td>");
                }
                str.Append("</tr> <tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Address</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["address"].ToString()) + "</td>");
                str.Append("</tr><tr>  <td style='padding-left: 1%; font-size:0.9em;'><b>City</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["City"].ToString()) + "</td></tr>");
                str.Append(" <tr> <td style='padding-left: 1%; font-size:0.9em;'><b>State</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["State"].ToString()) + "</td>");
                str.Append("</tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Postal Code</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["postalcode"].ToString()) + "</td>");
                str.Append("</tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Country</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["country"].ToString()) + "</td>");
                // The stored fax row is always written, even when empty, while the New table
                // writes fax only when one was submitted.
                str.Append("</tr> <tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Fax Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(data.Tables[0].Rows[0]["faxNo"].ToString()) + "</td>");
                str.Append("</tr></table> </td></tr></table> </td><td width='20px'>&nbsp;</td></tr><tr><td width='20px'>&nbsp;</td>");
                str.Append("<td colspan='3' align='center' style=''></td><td width='20px'>&nbsp;</td></tr><tr ><td width='20px'>&nbsp;</td><td colspan='3' align='center' style='border-bottom:0px solid #ccc;background-color:#fff'>");
                str.Append("<table width='620px' height='54px' cellspacing='0' ><tr><td></td><td width='191'></td><td width='361'></td></tr><tr><td colspan='3'> ");
                // New Content rows come only from the submitted request object.
                str.Append("<table width='620px' border='1'  cellpadding='0' cellspacing='0' style='border-collapse:collapse; border:1px solid #eee;line-height:2em; font-family:Arial, Helvetica, sans-serif;' ><tr > <td colspan='2' align='center' style='padding: 1%; font-size:1em; font-weight:bold;     color: #757575; background-color:#eee;'>New Content</td>");
                str.Append("</tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Name</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.memberName) + "</td></tr>");
                if(!string.IsNullOrEmpty(addservice.employeecode)){
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Employee Code</b></td><td style='padding-left: 1%; font-size:0.9em;'> "+HttpUtility.HtmlEncode(addservice.employeecode)+" </td></tr>");
                }
                str.Append("<tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Regional Head</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.regionalheadname) + "</td> </tr><tr>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'><b>Rank</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.rankname) + "</td></tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Designation</b></td>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.designationname) + "</td></tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Category</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.categoryname) + "</td></tr>");
                // The sub category row is left out when it is empty, when it still holds the
                // placeholder "Select Subcategory(Compulsory)", or when the category is "On
                // Deputation" or "Retired Officers", even if a sub category was sent.
                if (!string.IsNullOrEmpty(addservice.subcategoryname) && addservice.subcategoryname!="Select Subcategory(Compulsory)" && addservice.categoryname != "On Deputation" && addservice.categoryname != "Retired Officers")
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Sub Category</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.subcategoryname) + "</td></tr>");
                }
                // Primary telephone, mobile, email and address rows are always written, even when
                // empty; second numbers and emails appear only when given.
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Telephone Number</b></td>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.telephoneNo1) + "</td></tr> ");
                if (!string.IsNullOrEmpty(addservice.telephoneNo2))
                {
                    str.Append(" <tr><td style='padding-left: 1%; font-size:0.9em;'><b>Telephone Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.telephoneNo2) + "</td></tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Mobile Number</b></td>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.mobileNo3) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.mobileNo4))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Mobile Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.mobileNo4) + "</td></tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Email</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.email) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.email2))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Email</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.email2) + "</td></tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Address</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.address) + "</td>");
                str.Append("</tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>City</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.city) + "</td></tr><tr>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'><b>State</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.state) + "</td> </tr><tr>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'><b>Postal Code</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.postalcode) + "</td></tr><tr>");
                str.Append("<td style='padding-left: 1%; font-size:0.9em;'><b>Country</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.addressCountry) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.faxno))
                {
                    str.Append(" <tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Fax Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.faxno) + "</td></tr>");
                }
                str.Append("</table></td></tr></table></td><td width='20px'>&nbsp;</td> </tr><tr><td width='20px'>&nbsp;</td><td colspan='3' align='center' style=''></td>");
                // Closes the document with a fixed footer asking the reader to install the mobile
                // app.
                str.Append(" <td width='20px'>&nbsp;</td> </tr><tr><td colspan='5'><p style='font-size:14px; color:#414042; font-family:Arial, Helvetica, sans-serif;'>Please download Belronor Kutumb App on your Android or IOS Device by clicking on the below link </p> <p style='text-align: left;'>https://app-download.example/get</p></td> </tr></table></body></html>");
            }
            else
            {
                // New-only layout, used when no stored row was found for mobileNo3: same header
                // and New Content table, without the comparison table.
                str.Append("<!DOCTYPE html PUBLIC '-//W3C//DTD XHTML 1.0 Transitional//EN' 'http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd'><html xmlns='http://www.w3.org/1999/xhtml'><head><meta name='viewport' content='width=device-width'> <meta http-equiv='X-UA-Compatible' content='IE=edge'><meta http-equiv='Content-Type' content='text/html; charset=utf-8' /><title>Existing Employee</title>");
                str.Append("<style></style></head><body leftmargin='0' topmargin='0' marginwidth='0' marginheight='0'><table width='1000px' cellspacing='0'  style='border:1px solid #ccc; border-collapse:collapse; background-color:#ffffff; border-bottom:5px solid #F15A24;' align='center'>\t<tr >");
                str.Append("<td colspan='5' align='left' style='border-bottom:0px solid #ccc;background-color:#fff; padding-top:1%; padding-bottom:1%;'><table  align='center' border='0' cellpadding='0' cellspacing='0'> <tr> <td ><img src='https://assets.example/Images/ios-icons.png' width='200'  border='0' alt='' />");
                str.Append("</td></tr></table><!--[if (gte mso 9)|(IE)]><table width='380' align='left' cellpadding='0' cellspacing='0' border='0'><tr> <td><![endif]--></td></tr><tr><td width='20px'>&nbsp;</td><td colspan='3' align='center' style='border-bottom:1px solid #ccc;background-color:#fff'> <table width='620px' height='54px' cellspacing='0'> <tr>");
                str.Append("<td></td><td></td><td></td>\t</tr>    <tr>  <td><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif; font-weight:600;'>&nbsp;</p></td> <td width='191' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px; '><b>Name </b> </td>");
                str.Append("<td width='361' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px;  '> : " + HttpUtility.HtmlEncode(addservice.memberName) + "</td>  </tr>");
                if (!string.IsNullOrEmpty(addservice.employeecode))
                {
                    str.Append("<tr> <td><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif; font-weight:600;'>&nbsp;</p></td> <td width='191' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px; '><b>Employee Code </b> </td>");
                    str.Append("<td width='361' style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;padding-top:20px;  '> : " + HttpUtility.HtmlEncode(addservice.employeecode) + "</td> </tr>");
                }
                str.Append("</table> </td><td width='20px'>&nbsp;</td> </tr><tr ><td width='20px'>&nbsp;</td><td colspan='3' align='center' style='border-bottom:0px solid #ccc;background-color:#fff'> <table width='620px' height='54px' cellspacing='0'> <tr>");
                // Here the sentence names both the regional head and the submitted designation,
                // where the comparison layout gives only the head's name.
                str.Append("<td></td><td width='191'></td><td width='361'></td></tr>\t<tr> <td colspan='3'><p style='float:left; font-size:16px; color:#414042; font-family:Arial, Helvetica, sans-serif;'> The request with Transaction Id: " + HttpUtility.HtmlEncode(addservice.transactionid) + " for change  profile has been received on " + DateTime.Now.ToString("dd/MM/yyyy") + "  and is under processing by the Regional Head (" + HttpUtility.HtmlEncode(addservice.regionalheadname) + " , " + HttpUtility.HtmlEncode(addservice.designationname) + ").</p> </td>  ");
                str.Append(" </tr></table> </td><td width='20px'>&nbsp;</td> </tr><tr><td width='20px'>&nbsp;</td><td colspan='3' align='center' style=''></td><td width='20px'>&nbsp;</td></tr> <tr > <td width='20px'>&nbsp;</td>");
                str.Append("\t<td colspan='3' align='center' style='border-bottom:0px solid #ccc;background-color:#fff'><table width='620px' height='54px' cellspacing='0' ><tr><td></td><td width='191'></td><td width='361'></td></tr><tr><td colspan='3'> <table width='620px' border='1'  cellpadding='0' cellspacing='0' style='border-collapse:collapseTransaction ID; border:1px solid #eee;line-height:2em; font-family:Arial, Helvetica, sans-serif;' >");
                str.Append(" <tr ><td colspan='2' align='center' style='padding: 1%; font-size:1em; font-weight:bold;     color: #757575; background-color:#eee;'>New Content</td></tr><tr> <td style='padding-left: 1%; font-size:0.9em;'><b>Name</b></td>");
                str.Append(" <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.memberName) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.employeecode))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Employee Code</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.employeecode) + "</td></tr>");
                }
                str.Append(" <tr><td style='padding-left: 1%; font-size:0.9em;'><b>Regional Head</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.regionalheadname) + "</td></tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Rank</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.rankname) + "</td>");
                str.Append("</tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Designation</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.designationname) + "</td> </tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>Category</b></td>");
                str.Append(" <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.categoryname) + "</td> </tr>");
                // Same sub category exclusion rule as in the comparison layout.
                if (!string.IsNullOrEmpty(addservice.subcategoryname) && addservice.subcategoryname != "Select Subcategory(Compulsory)" && addservice.categoryname != "On Deputation" && addservice.categoryname != "Retired Officers")
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Sub Category</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.subcategoryname) + "</td></tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Telephone Number</b></td> <td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.telephoneNo1) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.telephoneNo2))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Telephone Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.telephoneNo2) + "</td> </tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Mobile Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.mobileNo3) + "</td></tr> ");
                if (!string.IsNullOrEmpty(addservice.mobileNo4))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Mobile Number</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.mobileNo4) + "</td></tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Email</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.email) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.email2))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Email</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.email2) + "</td></tr>");
                }
                str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Address</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.address) + "</td>");
                str.Append("</tr><tr><td style='padding-left: 1%; font-size:0.9em;'><b>City</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.city) + "</td>");
                str.Append("</tr> <tr> <td style='padding-left: 1%; font-size:0.9em;'><b>State</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.state) + "</td> </tr><tr>");
                str.Append(" <td style='padding-left: 1%; font-size:0.9em;'><b>Postal Code</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.postalcode) + "</td>");
                str.Append("</tr> <tr><td style='padding-left: 1%; font-size:0.9em;'><b>Country</b></td><td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.addressCountry) + "</td></tr>");
                if (!string.IsNullOrEmpty(addservice.faxno))
                {
                    str.Append("<tr><td style='padding-left: 1%; font-size:0.9em;'><b>Fax Number</b></td>");
                    str.Append("<td style='padding-left: 1%; font-size:0.9em;'>" + HttpUtility.HtmlEncode(addservice.faxno) + "</td> </tr>");
                }
                str.Append("</table> </tr> </table> </td> <td width='20px'>&nbsp;</td> </tr><tr>");
                str.Append("<td width='20px'>&nbsp;</td>\t<td colspan='3' align='center' style=''> </td><td width='20px'>&nbsp;</td> </tr><tr><td colspan='5'><p style='font-size:14px; color:#414042; font-family:Arial, Helvetica, sans-serif;'>Please download Belronor Kutumb App on your Android or IOS Device by clicking on the below link </p> <p style='text-align: left;'>https://app-download.example/get</p></td> </tr></table></body></html>");
            }
            // The body goes back to AddServiceDirectory as the mail body for the submitter.
            return str.ToString();
        }
        /// <summary>
        /// Short HTML notice for the regional head. It uses only the HTML-encoded member name and
        /// transaction id plus today's date, so it is the same for new and changed entries.
        /// </summary>
        private string RegionalNewmailbody(AddServiceDirectory addservice)
        {
            StringBuilder str = new StringBuilder();
            str.Append("<table width='100%' border='0'>");
            // The date uses server local time in dd/MM/yyyy.
            str.Append("<tr><td>We have forwarded the request received from (" + HttpUtility.HtmlEncode(addservice.memberName) + "), with the Transaction Id " + HttpUtility.HtmlEncode(addservice.transactionid) + " on " + DateTime.Now.ToString("dd/MM/yyyy") + " for your future action. </td></tr> ");
            str.Append("<tr><td><br /><br /><p>Thank you<br /><br />Regards,<br /><br />Belronor Kutumb</p></td> </tr>");
            str.Append("<tr><td><p style='font-size:14px; color:#414042; font-family:Arial, Helvetica, sans-serif;'>Please download Belronor Kutumb App on your Android or IOS Device by clicking on the below link </p> <p style='text-align: left;'>https://app-download.example/get</p></td> </tr><tr><td>&nbsp;</td> </tr></table>");
            return str.ToString();
        }
        /// <summary>
        /// Unlike the other wrapped endpoints, this returns its payload directly with no outer
        /// result key, and on failure it includes the exception message.
        /// </summary>
        [HttpPost]
        public object GetServiceDirectoryCategories(ServiceDirectorySearch service)
        {
            List<object> o = new List<object>();
            try
            {
                List<ServiceCategoryList> categories = BusinessEntities.ServiceDirectory.GetServiceDirCategoriesList(service);
                // Copies the categories one by one into a List<object>; a null result makes Count
                // throw, which ends in the catch.
                for (int j = 0; j < categories.Count; j++)
                {
                    o.Add(categories[j]);
                }
                
                if (o != null)
                {
                    // An empty category list still gives success with an empty
                    // facilityCategoryList.
                    return new
                    {
                        status = "0",
                        message = "success",

                        facilityCategoryList = o
                    };
                }
                else
                {
                    return new
                    {
                        status = "0",
                        message = "Record not found"
                    };
                }
            }
            catch (Exception ex)
            {
                // The exception message is sent to the caller along with status "1".
                return new
                {
                    status = "1",
                    message = "failed",
                    exception = ex.Message.ToString()
                };
            }
        }
        /// <summary>
        /// Has no verb attribute, so Web API's naming convention maps the Get prefix to HTTP GET,
        /// and the simple string parameter is bound from the URI.
        /// </summary>
        public object GetReqStatusInfo(string MobileNo)
        {
            object data;
            try
            {
                string reqStatus = BusinessEntities.ServiceDirectory.GetReqStatusInfo(MobileNo);
                // Only null counts as not found; an empty status string is still returned as
                // success.
                if (reqStatus != null)
                {
                    data = new
                    {
                        status = "0",
                        message = "success",
                        statusMessage = reqStatus
                    };
                }
                else
                {
                    // Not found still reports status "0", so clients must check for statusMessage.
                    data = new
                    {
                        status = "0",
                        message = "Record not found"
                    };
                }
            }
            catch
            {
                data = new
                {
                    status = "1",
                    message = "failed"
                };
            }
            // The payload is wrapped under ReqStatusInfoResult.
            return new { ReqStatusInfoResult = data };
        }
        /// <summary>
        /// Returns the DataSet as is under table, and Json.NET writes it as an object keyed by
        /// table name, each table an array of row objects. There is no outer result key. Exceptions
        /// go on to the Web API pipeline instead of becoming status "1".
        /// </summary>
        public object AskCenter(AskcenterSearch obj)
        {
            object data = null;
            try
            {
                DataSet contacts = BusinessEntities.ServiceDirectory.AskCenter(obj);
                // A null DataSet gives status "0" with message "Failed", not the status "1" the
                // other endpoints use for failure.
                if (contacts != null)
                {
                    data = new
                    {
                        status = "0",
                        message = "Success",
                        table = contacts
                    };
                }
                else { data = new { status = "0", message = "Failed" }; }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return data;
        }
        /// <summary>
        /// Runs one query with one bound parameter on its own connection, which is disposed on
        /// return. ExecuteScalar returns the first column of the first row, or null when no row
        /// matches, which the callers turn into an empty string.
        /// </summary>
        private static object ExecuteScalarWithParameter(string query, string parameterName, object parameterValue)
        {
            using (MySqlConnection connection = new MySqlConnection(GlobalVar.strAppConn))
            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                // A null value is bound as DBNull; an equality test against SQL NULL matches no
                // row, so the scalar comes back null.
                command.Parameters.AddWithValue(parameterName, parameterValue ?? DBNull.Value);
                connection.Open();
                return command.ExecuteScalar();
            }
        }
        /// <summary>
        /// Fills a DataSet from one single-parameter query. The adapter opens and closes the
        /// connection itself, and the DataSet is disconnected, so it stays readable after the using
        /// blocks dispose everything.
        /// </summary>
        private static DataSet ExecuteDatasetWithParameter(string query, string parameterName, object parameterValue)
        {
            using (MySqlConnection connection = new MySqlConnection(GlobalVar.strAppConn))
            using (MySqlCommand command = new MySqlCommand(query, connection))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                // The same null-to-DBNull binding as the scalar helper, so a missing mobile number
                // yields an empty table rather than an exception here.
                command.Parameters.AddWithValue(parameterName, parameterValue ?? DBNull.Value);
                DataSet result = new DataSet();
                adapter.Fill(result);
                return result;
            }
        }
    }
}
