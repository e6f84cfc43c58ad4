/*
 * Wraps three stored procedures for improvement suggestions. Listing returns a raw DataSet through
 * MySqlHelper on GlobalVar.strAppConn, while details and creation go through an Entity Framework
 * context's ExecuteStoreQuery and map rows to model types. Details then turns each
 * stored image file name into a full URL built from the imgPath app setting and the requested
 * group ID. Creation fills missing optional values with defaults before calling the add procedure,
 * which yields at most one Imgname row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using MySql.Data.MySqlClient;
using TouchBaseWebAPI.Models;
using System.Configuration;

namespace TouchBaseWebAPI.BusinessEntities
{
    public class Improvement
    {
        /// <summary>
        /// A new context on each use, so that calls to GetImprovementDetails and createImprovement
        /// running at the same time share none.
        /// </summary>
        private static Data.belronor_production_testEntities _DBTouchbase => new Data.belronor_production_testEntities();
        /// <summary>
        /// The search text arrives separately from the ImprovementSearch fields; the five parameter
        /// names must match the procedure's parameters, and the DataSet holds whatever result sets
        /// it returns.
        /// </summary>
        public static DataSet GetImprovementList(ImprovementSearch imp, string search)
        {
            try
            {
                MySqlParameter[] myPara = new MySqlParameter[5];
                myPara[0] = new MySqlParameter("?memberId", imp.memberProfileId);
                myPara[1] = new MySqlParameter("?grpId", imp.groupId);
                myPara[2] = new MySqlParameter("?searchText", search);
                myPara[3] = new MySqlParameter("?type", imp.type);
                myPara[4] = new MySqlParameter("?isAdmin", imp.isAdmin);
                return MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V4_USPGetImprovementList", myPara);

            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static List<ImprovementList> GetImprovementDetails(ImprovementDetail imp)
        {
            try
            {
                MySqlParameter imprID = new MySqlParameter("?imprID", imp.improvementID);
                MySqlParameter grpID = new MySqlParameter("?grpID", imp.grpID);
                MySqlParameter memberProfileID = new MySqlParameter("?memberProfileID", imp.memberProfileID);
                // The placeholders in the CALL text are bound by name to the three parameters;
                // ToList materialises the rows so their image values can be rewritten before
                // returning.
                List<ImprovementList> improvements = _DBTouchbase.ExecuteStoreQuery<ImprovementList>("CALL V4_USPGetImprovementDetails(?imprID,?grpID,?memberProfileID)", imprID, grpID, memberProfileID).ToList();
                foreach (ImprovementList obj in improvements)
                {
                    // Rows with a null or empty image keep that value; otherwise a file "a.jpg"
                    // requested for group 12 becomes imgPath +
                    // "Documents/Improvement/Group12/a.jpg", using the group from the request
                    // rather than from the row.
                    if (!string.IsNullOrEmpty(obj.improvementImg))
                    {
                        string imgName = obj.improvementImg.ToString();

                        string link = System.Configuration.ConfigurationManager.AppSettings["imgPath"] + "Documents/Improvement/Group" + imp.grpID + "/";
                        obj.improvementImg = link + imgName;
                    }
                }
                return improvements;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static Imgname createImprovement(AddImprovement imp)
        {
            try
            {
                // A missing improvementID is sent as "0", and null inputIDs become an empty
                // string, so neither parameter is ever null.
                if (string.IsNullOrEmpty(imp.improvementID))
                    imp.improvementID = "0";

                if (string.IsNullOrEmpty(imp.inputIDs))
                    imp.inputIDs = "";

                MySqlParameter imprID = new MySqlParameter("?imprID", imp.improvementID);
                MySqlParameter imprType = new MySqlParameter("?imprType", imp.imprType);
                MySqlParameter imprTitle = new MySqlParameter("?imprTitle", imp.improvementTitle);
                MySqlParameter imprDesc = new MySqlParameter("?imprDesc", string.IsNullOrEmpty(imp.improvementDesc) ? "" : imp.improvementDesc);
                MySqlParameter memID = new MySqlParameter("?memID", imp.memID);
                MySqlParameter grpID = new MySqlParameter("?grpID", imp.grpID);
                MySqlParameter memprofileIDs = new MySqlParameter("?memprofileIDs", imp.inputIDs);
                // A missing image and missing SMS flags are sent as "0", and a missing description
                // as an empty string; type, title and dates are passed exactly as given.
                MySqlParameter ImprovementImg = new MySqlParameter("?ImprovementImg", string.IsNullOrEmpty(imp.improvementImg) ? "0" : imp.improvementImg);
                MySqlParameter publishDate = new MySqlParameter("?publishDate", imp.publishDate);
                MySqlParameter expiryDate = new MySqlParameter("?expiryDate", imp.expiryDate);
                MySqlParameter sendSMSAll = new MySqlParameter("?sendSMSAll", string.IsNullOrEmpty(imp.sendSMSAll) ? "0" : imp.sendSMSAll);
                MySqlParameter sendSMSNonSmartPh = new MySqlParameter("?sendSMSNonSmartPh", string.IsNullOrEmpty(imp.sendSMSNonSmartPh) ? "0" : imp.sendSMSNonSmartPh);

                // SingleOrDefault gives null when the procedure returns no row and throws if it
                // returns more than one.
                return _DBTouchbase.ExecuteStoreQuery<Imgname>("CALL V4_USPAddImprovement(?imprID,?imprType,?imprTitle,?imprDesc,?memID,?grpID,?memprofileIDs,?ImprovementImg,?publishDate,?expiryDate,?sendSMSAll,?sendSMSNonSmartPh)", imprID, imprType, imprTitle, imprDesc, memID, grpID, memprofileIDs, ImprovementImg, publishDate, expiryDate, sendSMSAll,sendSMSNonSmartPh).SingleOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                GC.Collect();
            }
        }

    }
}
