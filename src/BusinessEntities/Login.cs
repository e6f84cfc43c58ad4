/*
 * Registers or updates a member's main profile from login data and lists the member profiles tied
 * to a phone number, both through MySqlHelper stored procedure calls on GlobalVar.strAppConn.
 * UpdateMemberDetails takes its results from InputOutput parameters after the call, not from the
 * returned DataSet, and hands them back as out strings. GetMembersList returns the procedure's
 * result sets unchanged.
 */
using System;
using TouchBaseWebAPI.Models;
using System.Data;
using MySql.Data.MySqlClient;
using TouchBaseWebAPI.Data;
using Google.Apis.Auth;

namespace TouchBaseWebAPI.BusinessEntities
{
    public class Login
    {
        /// <summary>
        /// Returns 1 when the call completes; any failure surfaces as an exception, so the out
        /// values are only usable after a normal return.
        /// </summary>
        public static int UpdateMemberDetails(UserLogin user, out string masterId, out string MemberId, out string isExists, out string isNew)
        {
            int result = 0;
            try
            {
                MySqlParameter[] myPara = new MySqlParameter[13];
                myPara[0] = new MySqlParameter("?masterId", MySqlDbType.Decimal);
                myPara[1] = new MySqlParameter("?memberName", !string.IsNullOrEmpty(user.memberName) ? user.memberName : "");
                myPara[2] = new MySqlParameter("?mobileNo", user.mobileNo);
                // Convert.ToInt32 turns a null code into 0 and throws FormatException for
                // non-numeric text, before the database is reached.
                myPara[3] = new MySqlParameter("?countryId", Convert.ToInt32(user.countryCode));
                myPara[4] = new MySqlParameter("?memberEmailId", !string.IsNullOrEmpty(user.memberEmailId) ? user.memberEmailId : "");
                myPara[5] = new MySqlParameter("?deviceToken", user.deviceToken);
                myPara[6] = new MySqlParameter("?deviceName", user.deviceName);
                myPara[7] = new MySqlParameter("?imeiNo", user.imeiNo);
                myPara[8] = new MySqlParameter("?versionNo", user.versionNo);
                myPara[9] = new MySqlParameter("?isExists", "");
                myPara[10] = new MySqlParameter("?isNew", "");

                // These parameters are InputOutput so the procedure can write them; their values
                // are read only after ExecuteDataset returns.
                myPara[0].Direction = ParameterDirection.InputOutput;
                myPara[9].Direction = ParameterDirection.InputOutput;
                myPara[10].Direction = ParameterDirection.InputOutput;

                myPara[11] = new MySqlParameter("?MemberId", MySqlDbType.Decimal);
                myPara[11].Direction = ParameterDirection.InputOutput;
                MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V1_USPUpdateMainProfile", myPara);
                // An empty output, including DBNull, whose ToString is empty, is reported as "0".
                if (myPara[11].Value.ToString() == "") { MemberId = "0"; }
                else {
                    MemberId = myPara[11].Value.ToString();
                }

                // Unlike MemberId, these outputs are passed on as returned and may be empty
                // strings.
                isExists = myPara[9].Value.ToString();
                isNew = myPara[10].Value.ToString();
                
                masterId = myPara[0].Value.ToString();
                result = 1;
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet GetMembersList(UserLogin user)
        {
            try
            {

                MySqlParameter[] myPara = new MySqlParameter[4];
                myPara[0] = new MySqlParameter("?mobileNo", user.mobileNo);
                // Here the country code is sent as the raw string, while UpdateMemberDetails
                // converts it to an integer.
                myPara[1] = new MySqlParameter("?countryCode", user.countryCode);
                myPara[2] = new MySqlParameter("?deviceToken", user.deviceToken);
                return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V1_USPGetMemberList", myPara);

            }
            catch (Exception ex)
            {
                throw ex;

            }
        }
    }
}
