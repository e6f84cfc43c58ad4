/*
 * Web API actions for a mobile app's one-time-code login and for member lookups. UserLogin looks
 * the member up, creates a 4-character code, sends it by SMS (domestic or international path
 * chosen by country code) and by email on background tasks, and returns it. PostOTP then hands the
 * request to Login.UpdateMemberDetails and returns the values that call yields. Each POST action
 * wraps its payload in an anonymous object under one key (data, Data or result), with status "0"
 * on success and "1" on errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Security.Claims;
using System.Text;
using System.Threading.Tasks;
using System.Web.Http;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Models;
using TouchBaseWebAPI.Data;

namespace TouchBaseServices.Controllers
{
    public class LoginController : ApiController
    {
        /// <summary>
        /// Returns a fixed pair of strings and reads no data.
        /// </summary>
        public IEnumerable<string> Get()
        {
            return new string[] { "value1", "value2" };
        }

        [HttpPost]
        public object UserLogin(UserLogin user)
        {
            object obj;
            try
            {
                // The code is created before the member lookup, but it is only sent and returned
                // when the lookup finds a row.
                string strOTP = TouchBaseWebAPI.Models.GlobalFuns.CreateRandomPassword(4);
                // int.Parse throws on a null or non-numeric countryCode; the catch below reports
                // that as "failed". The parsed value is the country_master id used on the
                // international path.
                int country = int.Parse(user.countryCode);
                // Only the first table of the DataSet and that table's first row are read below.
                System.Data.DataSet ds = TouchBaseWebAPI.BusinessEntities.Login.GetMembersList(user);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Country code "1" takes the domestic SMS path. Any other value looks up the
                    // dialing code in country_master by id and uses the international path.
                    if (user.countryCode == "1")
                    {
                        // The SMS runs on a background task. Only this task is waited on below;
                        // the email task is started and left running, so the response can return
                        // before the mail is sent.
                        var sendSMSTask = Task.Factory.StartNew(() => sendNationalOTP(user.mobileNo, strOTP));
                        if (ds != null)
                        {
                            // The recipients are always a fixed office address, plus the member's
                            // trimmed email after a comma when the row has one. For example, a
                            // stored " a@b " becomes the office address, then ",a@b".
                            string email = (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["member_emailid"].ToString()) ? "connect@company.example" : "connect@company.example," + ds.Tables[0].Rows[0]["member_emailid"].ToString().Trim());
                            var sendEmailTask = Task.Factory.StartNew(() => sendMail(email, strOTP, user.mobileNo));
                        }
                        else
                        {
                            var sendEmailTask = Task.Factory.StartNew(() => sendMail("connect@company.example", strOTP, user.mobileNo));


                        }
                        Task.WaitAll(sendSMSTask);

                    }
                    else
                    {
                        // This query runs synchronously on the controller's entity context. Its
                        // result is turned into a string inside the SMS task.
                        var countryCode = _DBTouchbase.country_master.Where(e => e.country_master_id == country).Select(e => e.country_code).FirstOrDefault();
                        var sendSMSTask = Task.Factory.StartNew(() => sendInternationalOTP(user.mobileNo, strOTP, countryCode.ToString()));
                        if (ds != null)
                        {
                            string email = (string.IsNullOrEmpty(ds.Tables[0].Rows[0]["member_emailid"].ToString()) ? "connect@company.example" : "connect@company.example," + ds.Tables[0].Rows[0]["member_emailid"].ToString().Trim());
                            var sendEmailTask = Task.Factory.StartNew(() => sendMail(email, strOTP, user.mobileNo));

                        }
                        else
                        {

                            var sendEmailTask = Task.Factory.StartNew(() => sendMail("connect@company.example", strOTP, user.mobileNo));


                        }


                        // WaitAll rethrows an SMS failure as an AggregateException, which the
                        // catch turns into a "failed" response.
                        Task.WaitAll(sendSMSTask);
                    }

                    if (user.mobileNo == "9988776655")
                    {
                        // The success response carries the generated code and the whole lookup
                        // DataSet, serialized under the userMasterID key.
                        obj = new
                        {
                            status = "0",
                            message = "success",
                            otpNumber = strOTP,
                            userMasterID = ds
                        };
                    }
                    else
                    {
                        obj = new
                        {
                            status = "0",
                            message = "success",
                            otpNumber = strOTP,
                            userMasterID = ds
                        };
                    }

                }
                else
                {
                    // When no member row is found, status is "1" and no code is sent.
                    obj = new
                    {
                        status = "1",
                        message = "Member not registered",
                    };
                }

            }
            catch (Exception ex)
            {
                // The exception text is returned in the otpNumber field, with masterUID set to 0.
                obj = new { status = "1", message = "failed", masterUID = 0, otpNumber = ex.Message.ToString() };

            }
            return new 
            {
                data= obj
            };
        }

        [HttpPost]
        public object EmailVerify(MemberInput member)
        {
            object obj;
            try
            {
                string otp = TouchBaseWebAPI.Models.GlobalFuns.CreateRandomPassword(4);
                // The mail is sent synchronously to the address in the request, with no member
                // lookup. A send failure therefore lands in the catch, and the generated code is
                // returned as osNumber.
                EsendMail(member.MailId, otp);

                obj = new { status = "0", message = "success", osNumber = otp };


            }
            catch (Exception ex)
            {
                obj = new { status = "1", message = "failed", masterUID = 0, otpNumber = ex.Message.ToString() };

            }
            return new 
            {
                data= obj
            };
        }

        /// <summary>
        /// The sender address comes from the "frommail" app setting; calling ToString on a missing
        /// key throws. The method returns "true" whenever SendEmail returns, so failures surface
        /// only as exceptions.
        /// </summary>
        private string EsendMail(string email, string otp)
        {
            string emailSts;
            string mailsubject = "Member Connect - OTP for mobile application";
            string fromMailId = System.Configuration.ConfigurationManager.AppSettings["frommail"].ToString();


            GlobalFuns.SendEmail(fromMailId, email, mailsubject, Emailbody(otp));


            emailSts = "true";
            return emailSts;
        }

        /// <summary>
        /// Builds the HTML body for the profile email check. The code is inserted as is, with no
        /// encoding.
        /// </summary>
        private string Emailbody(string OTP)
        {

            StringBuilder strBody = new StringBuilder();

            strBody.Append("<table width='100%' border='0'>");
            strBody.Append("<tr><td>One Time Password ");
            strBody.Append(" for email authentication for profile Add/Update is : ");
            strBody.Append(OTP);
            strBody.Append("<br /><br />Please enter this OTP and continue.</td></tr>");
            strBody.Append("<tr><td><br /><br /><br /><br /><p>Thank you<br /><br />Regards,<br /><br />Member Connect<br />Member Services Office</p></td> </tr>");
            strBody.Append("<tr><td>&nbsp;</td> </tr></table>");

            return strBody.ToString();

        }

        /// <summary>
        /// Sends through the domestic SMS helper, whose message text ends with a fixed sender tag.
        /// Like the other senders, it returns "true" whenever the helper call completes.
        /// </summary>
        private string sendNationalOTP(string mobile, string otp)
        {
            GlobalFuns.SendSMSOnAdd(mobile, otp + " is your one time password(OTP). Please enter the OTP to proceed. Thank you. MBRSVC");
            string emailSts;
            emailSts = "true";
            return emailSts;
        }
        /// <summary>
        /// The international helper also receives the dialing code looked up from country_master.
        /// </summary>
        private string sendInternationalOTP(string mobile, string otp, string countryCode)
        {
            GlobalFuns.SendSMSInternational(mobile, otp + " is your one time password(OTP). Please enter the OTP to proceed. Thank you.", countryCode);


            string emailSts;
            emailSts = "true";
            return emailSts;
        }
        /// <summary>
        /// Uses the same "frommail" sender setting and subject as EsendMail, but its body names the
        /// mobile number the code was issued for.
        /// </summary>
        private string sendMail(string email, string otp, string mobile)
        {
            string emailSts;
            string mailsubject = "Member Connect - OTP for mobile application";
            string fromMailId = System.Configuration.ConfigurationManager.AppSettings["frommail"].ToString();
            GlobalFuns.SendEmail(fromMailId, email, mailsubject, mailbody(mobile, otp));
            emailSts = "true";
            return emailSts;
        }


        /// <summary>
        /// The HTML body places the mobile number and the code in one sentence, followed by install
        /// instructions and a signature block.
        /// </summary>
        private string mailbody(string mobile, string OTP)
        {

            StringBuilder strBody = new StringBuilder();

            strBody.Append("<table width='100%' border='0'>");
            strBody.Append("<tr><td>The One Time Password of ");
            strBody.Append(mobile);
            strBody.Append(" for accessing Member Connect mobile app is : ");
            strBody.Append(OTP);
            strBody.Append("<br /><br />Please type this code when prompted while installing the app.</td></tr>");
            strBody.Append("<tr><td><br /><br /><br /><br /><p>Thank you<br /><br />Regards,<br /><br />Member Connect<br />Member Services Office</p></td> </tr>");
            strBody.Append("<tr><td>&nbsp;</td> </tr></table>");

            return strBody.ToString();

        }

        [HttpPost]
        public object PostOTP(UserLogin user)
        {
            object obj;
            try
            {
                // A non-numeric countryCode throws here, before UpdateMemberDetails is called.
                int country = int.Parse(user.countryCode);
                string memberType = string.Empty;
                string countryCode = string.Empty;
                string mobileNo = string.Empty;
                string pk_user_master_id = string.Empty;

                // The out values start as empty strings and are returned exactly as
                // UpdateMemberDetails sets them.
                TouchBaseWebAPI.BusinessEntities.Login.UpdateMemberDetails(user, out pk_user_master_id, out memberType, out countryCode, out mobileNo);
                obj = new
                {
                    status = "0",
                    message = "success",
                    countryCode = countryCode,
                    masterUID = pk_user_master_id,
                    mobileNo = mobileNo,
                    memberType = memberType
                };
            }
            catch (Exception ex)
            {
                // Unlike UserLogin, the exception text goes out under an error key.
                obj = new { status = "1", message = "failed", error = ex.Message.ToString() };
            }
            return new {
                data= obj
            };
        }

        [HttpPost]
        public object GetMemberDetails(UserLogin user)
        {
            object obj;
            List<object> members = new List<object>();
            try
            {
                List<UserLogin> memberDetails = TouchBaseWebAPI.BusinessEntities.MemberMaster.GetMemberDetails(user.masterUID);
                // Each member is wrapped in its own object under a member key. One member gives
                // data = [ { member = {...} } ].
                for (int i = 0; i < memberDetails.Count; i++)
                {
                    members.Add(new
                    {
                        member = memberDetails[i]
                    });
                }

                // An empty list returns status "0" with "User Not Found", so callers must check
                // the message as well as the status.
                if (memberDetails != null && memberDetails.Count != 0)
                {
                    obj = new
                    {
                        status = "0",
                        message = "sucess",   
                        data = members
                    };
                }
                else
                {
                    obj = new { status = "0", message = "User Not Found" };
                }
            }
            catch
            {
                obj = new { status = "1", message = "An error occured. Please contact Administrator" };
            }
            return new 
            {
                Data=obj
            };
        }

        [HttpPost]
        public object GetExistingMemberDetails(UserLogin user)
        {
            object obj;
            try
            {
                List<UserDetails> getExistingMemberDetails = TouchBaseWebAPI.BusinessEntities.MemberMaster.GetExistingMemberDetails(user.masterUID);
                // Only null is treated as not found; an empty list still returns "sucess" with an
                // empty Data.
                if (getExistingMemberDetails != null)
                {
                    obj = new
                    {
                        status = "0",
                        message = "sucess",
                        Data = getExistingMemberDetails
                    };
                }
                else
                {
                    obj = new { status = "0", message = "User Not Found" };
                }
            }
            catch
            {
                obj = new { status = "1", message = "An error occured. Please contact Administrator" };
            }
            return new 
            {
                Data=obj
            };

        }

        /// <summary>
        /// NonAction keeps this method from being routed as an endpoint.
        /// </summary>
        [NonAction]
        protected int UpdateDeviceToken(UserLogin user)
        {
            try
            {
                // Every profile row whose id matches masterUID gets the request's device token and
                // device name.
                foreach (var item in _DBTouchbase.member_master_profile.Where(e => e.pk_member_master_profile_id == Convert.ToInt32(user.masterUID)).ToList())
                {
                    item.app_device_token_id = user.deviceToken;
                    item.device_name = user.deviceName;
                }
                // One SaveChanges call stores all the changed rows together.
                _DBTouchbase.SaveChanges();

                // Returns 0 on success and -1 on any exception, including a masterUID that cannot
                // be converted.
                return 0;
            }
            catch
            {
                return -1;
            }
        }

        [HttpPost]
        public object GetList()
        {
            object obj;
            try
            {

                // The list goes out under the key countryName. A null result gives status "1".
                var types = TouchBaseWebAPI.BusinessEntities.MemberMaster.GetList();
                if (types != null)
                {
                    obj = new
                    {
                        status = "0",
                        message = "success",
                        countryName = types
                    };
                }
                else
                {
                    obj = new
                    {
                        status = "1",
                        message = "failed"
                    };
                }
            }
            catch (Exception ex)
            {
                obj = new
                {
                    status = "1",
                    message = "failed"
                };

            }
            return new
            {
                result = obj
            };
        }

        [HttpPost]
        public object GetSubCategoryList(SubCategoryListInput input)
        {
            object obj;
            try
            {
                // The input is passed straight to GetCategoryList, and the list goes out under the
                // key professionList.
                List<ProfessionList> types = TouchBaseWebAPI.BusinessEntities.MemberMaster.GetCategoryList(input);
                if (types != null)
                {
                    obj = new
                    {
                        status = "0",
                        message = "success",
                        professionList = types
                    };
                }
                else
                {
                    obj = new
                    {
                        status = "1",
                        message = "failed"
                    };
                }


            }
            catch (Exception ex)
            {
                obj = new
                {
                    status = "1",
                    message = "failed"
                };
            }
            return new 
            {
                result = obj
            };

        }

        /// <summary>
        /// Web API creates a controller per request by default, so this context is per request.
        /// UserLogin's country lookup and UpdateDeviceToken both use it.
        /// </summary>
        belronor_production_testEntities _DBTouchbase = new belronor_production_testEntities();
    }
}
