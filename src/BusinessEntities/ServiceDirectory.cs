/*
 * Reads and writes a group's service directory in MySQL and shapes the results for the API. List
 * and detail calls run stored procedures through an Entity Framework context of their own and
 * rewrite stored image file names into full links under the configured imgPath. Sync calls run
 * stored procedures through MySqlHelper on GlobalVar.strAppConn and return raw DataSets, choosing
 * the procedure by whether a module id was given. New entries get a transaction number built from
 * the last stored one, a date and a four-digit counter. A pending-request check and a help-centre
 * contact search complete the set.
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Configuration;
using TouchBaseWebAPI.Data;
using TouchBaseWebAPI.Models;
using System.IO;
using System.Data.SqlClient;
using System.Runtime.CompilerServices;

namespace TouchBaseWebAPI.BusinessEntities
{
    public class ServiceDirectory
    {
        /// <summary>
        /// A new context on each use, so that calls running at the same time share none; each call
        /// that uses ExecuteStoreQuery takes one. The sync, status and search methods do not use it
        /// and open their own connections through MySqlHelper.
        /// </summary>
        private static belronor_production_testEntities _DBTouchbase => new belronor_production_testEntities();

        /// <summary>
        /// Get service directory list.
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static List<ServiceDirectoryList> GetServiceDirectoryList(ServiceDirectorySearch search)
        {
            try
            {
               
               
                // The three values go to the procedure in the order group, module, update time,
                // matching the placeholders in the CALL text below.
                MySqlParameter[] param = new MySqlParameter[3];
                param[0] = new MySqlParameter("@grpId", search.groupId);
                param[1] = new MySqlParameter("@moduleId", search.moduleId);
                param[2] = new MySqlParameter("@updateOn", search.updatedOn);
              
                // ToList loads all rows first, so the loop below can overwrite each item's image
                // field before the list is returned.
                var serviceList = _DBTouchbase.ExecuteStoreQuery<ServiceDirectoryList>("CALL V6_USPGetServiceDirectoryList(?grpId,?moduleId,?updateOn)", param).ToList();
                foreach(var img in serviceList)
                {
                    // A stored name becomes a thumbnail link, for example group 12 and image
                    // "a.jpg" give imgPath + "Documents/servicedirectory/Group12/thumb/a.jpg"; a
                    // null or empty name gets the default profile picture under imgPath instead.
                    if (!string.IsNullOrEmpty(img.image))
                    {
                      
                        string imageName = img.image.ToString();
                        string path = ConfigurationManager.AppSettings["imgPath"] + "Documents/servicedirectory/Group" + search.groupId + "/thumb/";
                        img.image = path + imageName;
                    }
                    else
                    {
                        img.image= ConfigurationManager.AppSettings["imgPath"] + "images/profile_pic.png";
                    }
                  

                }
                return serviceList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sync service directory
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static DataSet GetServiceDirectoryListSync(ServiceDirectorySearch search)
        {
            try
            {
                DataSet ds;
                // A non-empty module id syncs only that module through
                // V6_USPGetServiceDirectoryListSync1; a null or empty one returns the whole
                // group's directory through V6_USPGetCompleteServiceDirectory.
                if (!string.IsNullOrEmpty(search.moduleId))
                {
                    MySqlParameter[] param = new MySqlParameter[3];
                    param[0] = new MySqlParameter("@grpId", search.groupId);
                    param[1] = new MySqlParameter("@moduleId", search.moduleId);
                    // Only the exact string "1970/01/01 00:00:00" is replaced with the releaseDate
                    // app setting, so a first sync starts from that date; any other text, even the
                    // same moment written differently, is passed through unchanged.
                    param[2] = new MySqlParameter("@updateOn", search.updatedOn == "1970/01/01 00:00:00" ? Convert.ToString(ConfigurationManager.AppSettings["releaseDate"]) : search.updatedOn);

                    // Every table the procedure returns is handed back as it is, with no image
                    // links rewritten, unlike GetServiceDirectoryList.
                    ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_USPGetServiceDirectoryListSync1", param);
                }
                else
                {
                    MySqlParameter[] param = new MySqlParameter[2];
                    param[0] = new MySqlParameter("@grpId", search.groupId);
                    param[1] = new MySqlParameter("@updateOn", search.updatedOn == "1970/01/01 00:00:00" ? Convert.ToString(ConfigurationManager.AppSettings["releaseDate"]) : search.updatedOn);

                    ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_USPGetCompleteServiceDirectory", param);
                }
               
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// get service directory Details
        /// </summary>
        /// <param name="serv"></param>
        /// <returns></returns>

        public static List<ServiceDirectoryDetail> GetServiceDirDetails(ServiceDirDetail serv)
        {
            try
            {

                // A single parameter, so the query takes the lone value instead of an array.
                MySqlParameter param = new MySqlParameter("?serviceDirId", serv.serviceDirId);
                var serviceList = _DBTouchbase.ExecuteStoreQuery<ServiceDirectoryDetail>("CALL V3_USPGetServiceDirectoryDetail(?serviceDirId)", param).ToList();

                foreach (var s in serviceList)
                {
                    // With a stored name both links are filled, the full image in the group folder
                    // and the thumbnail in its thumb subfolder; with none, serviceImage keeps its
                    // empty value and the thumbnail becomes "".
                    if (!string.IsNullOrEmpty(s.serviceImage))
                    {
                        string imageName = s.serviceImage.ToString();
                        string path = ConfigurationManager.AppSettings["imgPath"] + "Documents/servicedirectory/Group" + serv.groupId + "/";
                        s.serviceImage = path + imageName;
                        s.serviceThumbimage = path + "thumb/" + imageName;
                    }
                    else
                    {
                        s.serviceThumbimage = "";
                    }
                }

                return serviceList;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// add service method
        /// </summary>
        /// <param name="service"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static Imgname createService(AddServiceDirectory service)
        {
            try
            {

                // Takes the transaction id of the row with the highest pk_service_id in
                // service_directory_temp as the base for the next number.
                string Strselectquery = "SELECT transaction_id FROM service_directory_temp order by pk_service_id desc limit 1";


                DataSet DStransactionid = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, Strselectquery);

                if (DStransactionid.Tables[0].Rows.Count > 0)
                {
                    // What follows "AK" and the date is read as the counter, so the date inside
                    // the old id is ignored and the count does not restart each day; for example
                    // "AK010120240041" gives 41 + 1 = 42 and "AK0101202410000" gives 10001. A
                    // non-numeric tail makes Convert.ToInt32 throw, and that exception is rethrown.
                    int intval = Convert.ToInt32(DStransactionid.Tables[0].Rows[0][0].ToString().Substring(10)) + 1;
                    // The branches pad the counter to four digits after "AK" and today's date as
                    // ddMMyyyy, so 42 becomes "0042"; from 10000 on the counter is appended
                    // unpadded and the id grows to five digits.
                    if (intval.ToString().Length == 1)
                    {
                        service.transactionid = "AK" + System.DateTime.Now.ToString("ddMMyyyy") + "000" + intval.ToString();
                    }
                    else if (intval.ToString().Length == 2)
                    {
                        service.transactionid = "AK" + System.DateTime.Now.ToString("ddMMyyyy") + "00" + intval.ToString();
                    }
                    else if (intval.ToString().Length == 3)
                    {
                        service.transactionid = "AK" + System.DateTime.Now.ToString("ddMMyyyy") + "0" + intval.ToString();
                    }
                    else
                    {
                        service.transactionid = "AK" + System.DateTime.Now.ToString("ddMMyyyy") + intval.ToString();
                    }

                }
                else
                {
                    // An empty table starts the sequence at "0001" for today's date.
                    service.transactionid = "AK" + System.DateTime.Now.ToString("ddMMyyyy") + "0001";
                }

                // Null or empty text fields are sent as "", except image and subcategory, which
                // default to "0". Rank is sent as the description and designation as the keywords.
                MySqlParameter pserviceId = new MySqlParameter("?p_service_id", service.serviceId);
                MySqlParameter pgroupId = new MySqlParameter("?p_group_id", service.groupId);
                MySqlParameter pcategoryId = new MySqlParameter("?p_module_id", service.categoryId);
                MySqlParameter pmemberName = new MySqlParameter("?p_member_name", string.IsNullOrEmpty(service.memberName) ? "" : service.memberName);
                MySqlParameter prank = new MySqlParameter("?p_description", string.IsNullOrEmpty(service.rank) ? "" : service.rank);
                MySqlParameter pimage = new MySqlParameter("?p_image", string.IsNullOrEmpty(service.image) ? "0" : service.image);
                MySqlParameter pcc1 = new MySqlParameter("?p_country_code1", string.IsNullOrEmpty(service.countryCode1) ? "" : service.countryCode1);
                MySqlParameter ptpno1 = new MySqlParameter("?p_mobile_no1", string.IsNullOrEmpty(service.telephoneNo1) ? "" : service.telephoneNo1);
                MySqlParameter pcc2 = new MySqlParameter("?p_country_code2", string.IsNullOrEmpty(service.countryCode2) ? "" : service.countryCode2);
                MySqlParameter ptpno2 = new MySqlParameter("?p_mobile_no2", string.IsNullOrEmpty(service.telephoneNo2) ? "" : service.telephoneNo2);
                MySqlParameter ptfaxNo = new MySqlParameter("?p_pax_no", string.IsNullOrEmpty(service.faxno) ? "" : service.faxno);
                MySqlParameter pemail = new MySqlParameter("?p_email", string.IsNullOrEmpty(service.email) ? "" : service.email);
                MySqlParameter pkeywords = new MySqlParameter("?p_keywords", string.IsNullOrEmpty(service.designation) ? "" : service.designation);
                MySqlParameter paddress = new MySqlParameter("?p_address", string.IsNullOrEmpty(service.address) ? "" : service.address);
                MySqlParameter platitude = new MySqlParameter("?p_latitude", string.IsNullOrEmpty(service.latitude) ? "" : service.latitude);
                MySqlParameter plongitude = new MySqlParameter("?p_longitude", string.IsNullOrEmpty(service.longitude) ? "" : service.longitude);
                MySqlParameter pcreatedBy = new MySqlParameter("?p_created", string.IsNullOrEmpty(service.createdBy) ? "" : service.createdBy);
                MySqlParameter paddressCountry = new MySqlParameter("?p_address_code", string.IsNullOrEmpty(service.addressCountry) ? "" : service.addressCountry);
                MySqlParameter pcity = new MySqlParameter("?p_city", string.IsNullOrEmpty(service.city) ? "" : service.city);
                MySqlParameter pstate = new MySqlParameter("?p_state", string.IsNullOrEmpty(service.state) ? "" : service.state);
                MySqlParameter pzipCode = new MySqlParameter("?p_zipcode", string.IsNullOrEmpty(service.postalcode) ? "" : service.postalcode);
                // The website argument is always an empty string, whatever the request holds.
                MySqlParameter pwebsite = new MySqlParameter("?p_website", "");
                MySqlParameter psubcatId = new MySqlParameter("?p_category", string.IsNullOrEmpty(service.subcategoryId) ? "0" : service.subcategoryId);

                MySqlParameter pcountryCode3 = new MySqlParameter("?p_country_code3", string.IsNullOrEmpty(service.countryCode3) ? "" : service.countryCode3);
                MySqlParameter pmobileNo3 = new MySqlParameter("?p_mobile_no3", string.IsNullOrEmpty(service.mobileNo3) ? "" : service.mobileNo3);

                MySqlParameter pcountryCode4 = new MySqlParameter("?p_country_code4", string.IsNullOrEmpty(service.countryCode4) ? "" : service.countryCode4);
                MySqlParameter pmobileNo4 = new MySqlParameter("?p_mobile_no4", string.IsNullOrEmpty(service.mobileNo4) ? "" : service.mobileNo4);

                MySqlParameter pEmail2 = new MySqlParameter("?p_email2", string.IsNullOrEmpty(service.email2) ? "" : service.email2);

                MySqlParameter pEmployeecode = new MySqlParameter("?p_employeecode", string.IsNullOrEmpty(service.employeecode) ? "" : service.employeecode);
                MySqlParameter ptransactionid = new MySqlParameter("?p_transactionid", string.IsNullOrEmpty(service.transactionid) ? "" : service.transactionid);
                MySqlParameter pregionalhead = new MySqlParameter("?p_regional_head", string.IsNullOrEmpty(service.regional_head) ? "" : service.regional_head);
                MySqlParameter pfaxcountryCode = new MySqlParameter("?p_faxcountryCode", string.IsNullOrEmpty(service.faxcountryCode) ? "" : service.faxcountryCode);
                // The arguments follow the placeholder order of the CALL, with created-by first.
                // SingleOrDefault returns the one result row mapped to Imgname, null when there is
                // none, and throws when there is more than one.
                return _DBTouchbase.ExecuteStoreQuery<Imgname>("CALL V7_USPAddServiceDirectory(?p_created, ?p_service_id, ?p_group_id, ?p_module_id, ?p_member_name, ?p_description, ?p_image, ?p_country_code1, ?p_mobile_no1, ?p_country_code2, ?p_mobile_no2, ?p_pax_no, ?p_email, ?p_keywords, ?p_address, ?p_latitude, ?p_longitude, ?p_address_code, ?p_city, ?p_state, ?p_zipcode, ?p_website, ?p_category, ?p_country_code3, ?p_mobile_no3, ?p_country_code4, ?p_mobile_no4, ?p_email2,?p_employeecode,?p_transactionid,?p_regional_head,?p_faxcountryCode)", pcreatedBy, pserviceId, pgroupId, pcategoryId, pmemberName, prank, pimage, pcc1, ptpno1, pcc2, ptpno2, ptfaxNo, pemail, pkeywords, paddress, platitude, plongitude, paddressCountry, pcity, pstate, pzipCode, pwebsite, psubcatId, pcountryCode3, pmobileNo3, pcountryCode4, pmobileNo4, pEmail2, pEmployeecode, ptransactionid, pregionalhead, pfaxcountryCode).SingleOrDefault();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Runs after every call, whether the insert succeeded or threw.
                GC.Collect();
            }
        }

        /// <summary>
        /// get service Directory category List.
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static List<ServiceCategoryList> GetServiceDirCategoriesList(ServiceDirectorySearch search)
        {
            try
            {
                // Both values are passed even when the module id is empty; the procedure decides
                // how to treat that.
                MySqlParameter[] param = new MySqlParameter[2];
                param[0] = new MySqlParameter("@grpId", search.groupId);
                param[1] = new MySqlParameter("@moduleId", search.moduleId);
               
                return _DBTouchbase.ExecuteStoreQuery<ServiceCategoryList>("CALL V7_GetServiceCategoriesList(?grpId,?moduleId)", param).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sync Service Directory category
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static ClsServiceCategory GetCategoryListSync(ServiceDirectorySearch search)
        {
            try
            {
                DataSet ds;
               
                // Same selection as the directory sync: a module id picks the per-module category
                // procedure, none picks the complete category list for the group. The releaseDate
                // substitution works the same way.
                if (!string.IsNullOrEmpty(search.moduleId))
                {
                    MySqlParameter[] param = new MySqlParameter[3];
                    param[0] = new MySqlParameter("@grpId", search.groupId);
                    param[1] = new MySqlParameter("@moduleId", search.moduleId);
                    param[2] = new MySqlParameter("@updateOn", search.updatedOn == "1970/01/01 00:00:00" ? Convert.ToString(ConfigurationManager.AppSettings["releaseDate"]) : search.updatedOn);

                    ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_USPGetCategoryListSync", param);
                }
                else
                {
                    MySqlParameter[] param = new MySqlParameter[2];
                    param[0] = new MySqlParameter("@grpId", search.groupId);
                    param[1] = new MySqlParameter("@updateOn", search.updatedOn == "1970/01/01 00:00:00" ? Convert.ToString(ConfigurationManager.AppSettings["releaseDate"]) : search.updatedOn);

                    ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_USPCompleteCategoryListSync", param);

                }
                //For Category
                System.Data.DataTable dtCategory = ds.Tables[0];
                // Only the first returned table is read; when it has no rows the result holds an
                // empty list rather than null.
                List<ClsCategory> scategory = new List<ClsCategory>();
                if (dtCategory.Rows.Count > 0)
                {
                    scategory = GlobalFuns.DataTableToList<ClsCategory>(dtCategory);
                }
                return new ClsServiceCategory { newCategory = scategory };
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Complete service directory
        /// </summary>
        /// <param name="search"></param>
        /// <returns></returns>
        public static ClsCompleteServiceDirectory CompleteServiceDirectorySync(ServiceDirectorySearch search)
        {
            try
            {
                // The category sync and the directory sync for the same search.
                ClsCompleteServiceDirectory complete = new ClsCompleteServiceDirectory();
                complete.categoryList = GetCategoryListSync(search);
                complete.serviceDirectoryList = GetServiceDirectoryListSync(search);
                return complete;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// Returns "1" when a row in service_directory_temp with status 0 has this number in
        /// mobile_no3, and "0" when there is none.
        /// </summary>
        public static string GetReqStatusInfo(string MobileNo)
        {
            string Strquery = "SELECT pk_service_id FROM service_directory_temp where status=0 and mobile_no3=@MobileNo";
            try
            {
                MySqlParameter pMobileNo = new MySqlParameter("@MobileNo", MobileNo);
                // ExecuteScalar gives the first column of the first row, or null when nothing
                // matches; Convert.ToString turns null into "", which leads to "0".
                string status = Convert.ToString(MySqlHelper.ExecuteScalar(GlobalVar.strAppConn, CommandType.Text, Strquery, pMobileNo));
                if (!string.IsNullOrEmpty(status))
                {
                    status = "1";
                }
                else { status = "0"; }

                return status;
            }
            catch
            {
                // Any error, including a failed connection, is swallowed and reported as "", which
                // callers can tell apart from "0" and "1".
                return "";
            }

        }
        /// <summary>
        /// Like GetServiceDirectoryListSync, but with a module id it also passes search.categoryid
        /// to V6_USPGetServiceDirectoryforAndroid. Without one it returns the same complete
        /// directory from V6_USPGetCompleteServiceDirectory.
        /// </summary>
        public static DataSet GetServiceDirectoryforandroid(ServiceDirectorySearch search)
        {
            try
            {
                DataSet ds;

                if (!string.IsNullOrEmpty(search.moduleId))
                {
                    MySqlParameter[] param = new MySqlParameter[4];
                    param[0] = new MySqlParameter("@grpId", search.groupId);
                    param[1] = new MySqlParameter("@moduleId", search.moduleId);
                    // The same sentinel rule applies here: only "1970/01/01 00:00:00" is swapped
                    // for the releaseDate setting.
                    param[2] = new MySqlParameter("@updateOn", search.updatedOn == "1970/01/01 00:00:00" ? Convert.ToString(ConfigurationManager.AppSettings["releaseDate"]) : search.updatedOn);
                    param[3] = new MySqlParameter("@categoryid", search.categoryid);
                    ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_USPGetServiceDirectoryforAndroid", param);
                }
                else
                {
                    MySqlParameter[] param = new MySqlParameter[2];
                    param[0] = new MySqlParameter("@grpId", search.groupId);
                    param[1] = new MySqlParameter("@updateOn", search.updatedOn == "1970/01/01 00:00:00" ? Convert.ToString(ConfigurationManager.AppSettings["releaseDate"]) : search.updatedOn);

                    ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_USPGetCompleteServiceDirectory", param);
                }
                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public static DataSet AskCenter(AskcenterSearch obj)
        {
            // The DataSet is created outside the try, so the return after the catch always has an
            // object to hand back.
            DataSet ds = new DataSet();
            MySqlParameter[] param = new MySqlParameter[5];
            // Each space in the search text becomes "%", so "city hospital" is sent as
            // "city%hospital"; null or empty text is sent as "".
            param[0] = new MySqlParameter("@contant", string.IsNullOrEmpty(obj.contant_search) ? "" : obj.contant_search.Replace(" ","%"));
            try
            {
                ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.StoredProcedure, "V6_AskCenterSearch", param);
                foreach(DataRow dtrow in ds.Tables[0].Rows)
                {
                    // The Telephone value is split on commas and each trimmed piece is written to
                    // phone0, phone1 and so on; for example "123, 456" gives phone0 "123" and
                    // phone1 "456". The result table must already have enough phoneN columns,
                    // because a missing one makes the DataRow indexer throw, and that exception is
                    // rethrown.
                    string[] phone = dtrow["Telephone"].ToString().Split(',');
                    for(int i = 0; i < phone.Length; i++)
                    {
                        dtrow["phone" + i.ToString()] = phone[i].Trim();
                    }
                }
             
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return ds;
           
        }
      
       
    }
}
