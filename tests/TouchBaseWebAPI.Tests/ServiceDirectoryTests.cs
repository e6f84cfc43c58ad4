/*
 * Tests the service directory over HTTP and through direct ServiceDirectory calls: listing,
 * details, add and change requests with image handling and notices, categories, phone splitting,
 * and sync queries. The constructor seeds group-5 entries 40 to 44. Entry 42 is deleted, 43 is in
 * module 8, 44 was changed in 2023 and 41 has no image. Ravi is the regional head, with a mail
 * address.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Models;
using Xunit;

namespace TouchBaseWebAPI.Tests
{
    public class ServiceDirectoryTests : ServiceTest
    {
        private static readonly string ImgPath = ConfigurationManager.AppSettings["imgPath"];

        public ServiceDirectoryTests()
        {
            Sql("insert into rank_master (pk_rank_id, rankname) values (1,'Senior');"
                + "insert into main_member_master (pk_main_member_master_id, member_name) values (3,'Ravi');"
                + "insert into member_master_profile (fk_group_master_id, fk_main_member_master_id, member_email_id) values (5,3,'ravi@mail.example');"
                + "insert into group_admin_members (fk_main_member_master_id, mobile_no, user_Role) values (3,'9000000003','Regional Head');"
                + "insert into service_category_master (pk_category_id, fk_group_id, fk_module_id, category_name, modification_date) values (20,5,7,'Civil','2024-01-01'),(21,5,8,'Roads','2024-01-01'),(22,6,7,'Other','2024-01-01');"
                + "insert into service_directory (pk_service_id, fk_group_id, fk_module_id, fk_category_id, member_name, description, keywords, mobile_no1, mobile_no2, mobile_no3, email, city, image, regional_head, isdeleted, modification_date) values "
                + "(40,5,7,20,'Asha','1','Site Engineer','0471','0472','9000000001','asha@mail.example','Kochi','asha.jpg',3,0,'2024-01-02'),"
                + "(41,5,7,21,'Help Desk','1','Help Centre','0473','','9000000009','','Trivandrum','',3,0,'2024-01-02'),"
                + "(42,5,7,20,'Gone','1','Clerk','','','9000000010','','Kochi','',3,1,'2024-01-02'),"
                + "(43,5,8,21,'Bina','1','Roads Engineer','','','9000000011','','Kollam','',3,0,'2024-01-02'),"
                + "(44,5,7,20,'Old','1','Clerk','','','9000000012','','Kochi','',3,0,'2023-01-01')");
        }

        /// <summary>
        /// Builds an AddServiceDirectory payload. A serviceId of "0" makes a new-entry request,
        /// while an existing id such as "40" makes a change request.
        /// </summary>
        private static object NewEntry(string serviceId, string mobile, string image = null) => new
        {
            serviceId, groupId = "5", categoryId = "7", memberName = "Neil", mobileNo3 = mobile, email = "neil@mail.example", image,
            regional_head = "3", regionalheadname = "Ravi", designationname = "Site Engineer", rankname = "Senior", categoryname = "Works"
        };

        [Fact]
        public void GetServiceDirectoryListGivesTheModulesLiveEntriesChangedSince()
        {
            // For module 7 since 2023-06-01, entry 42 is deleted, 43 is in module 8 and 44 is
            // older, leaving 40 and 41.
            var list = Post("ServiceDirectory/GetServiceDirectoryList", new { groupId = "5", moduleId = "7", updatedOn = "2023/06/01 00:00:00" })["ServiceDirectoryListResult"]["serviceList"]
                .Select(e => e["serviceDirectory"]).ToList();
            Assert.Equal(new[] { "Asha", "Help Desk" }, list.Select(e => (string)e["memberName"]));
            Assert.Equal("Senior", (string)list[0]["rank"]);
            // An entry with an image gets its thumbnail URL. An entry without one gets the default
            // profile picture.
            Assert.Equal(ImgPath + "Documents/servicedirectory/Group5/thumb/asha.jpg", (string)list[0]["image"]);
            Assert.Equal(ImgPath + "images/profile_pic.png", (string)list[1]["image"]);

            // Sixteen list calls run eight at a time and must all succeed.
            var atOnce = Enumerable.Range(0, 16).AsParallel().WithDegreeOfParallelism(8)
                .Select(i => (string)Post("ServiceDirectory/GetServiceDirectoryList", new { groupId = "5", moduleId = "7", updatedOn = "2023/06/01 00:00:00" })["ServiceDirectoryListResult"]["message"]);
            Assert.All(atOnce, message => Assert.Equal("success", message));
        }

        [Fact]
        public void GetServiceDirectoryDetailsGivesOneEntryOrRecordNotFound()
        {
            var detail = Post("ServiceDirectory/GetServiceDirectoryDetails", new { serviceDirId = "40", groupId = "5" })["ServiceDirectoryDetailResult"]["serviceDetails"].Single();
            Assert.Equal("Site Engineer", (string)detail["designation"]);
            // The details carry both the full image URL and the thumb URL.
            Assert.Equal(ImgPath + "Documents/servicedirectory/Group5/asha.jpg", (string)detail["serviceImage"]);
            Assert.Equal(ImgPath + "Documents/servicedirectory/Group5/thumb/asha.jpg", (string)detail["serviceThumbimage"]);
            Assert.Equal("Record not found", (string)Post("ServiceDirectory/GetServiceDirectoryDetails", new { serviceDirId = "99", groupId = "5" })["ServiceDirectoryDetailResult"]["message"]);
        }

        [Fact]
        public void AddServiceDirectoryStoresTheRequestWithItsImageAndTellsMemberAndRegionalHead()
        {
            string upload = ConfigurationManager.AppSettings["uploadPath"];
            Directory.CreateDirectory(upload);
            // Puts a 300x150 image in the upload folder for the request to pick up.
            using (Bitmap image = new Bitmap(300, 150)) image.Save(Path.Combine(upload, "neil.png"));

            var result = Post("ServiceDirectory/AddServiceDirectory", NewEntry("0", "9222222222", "neil.png"))["AddServiceDirectoryResult"];
            // The transaction id is "AK", today's date as ddMMyyyy, and a four-digit counter. With
            // an empty request table the counter is 0001.
            string transaction = "AK" + DateTime.Now.ToString("ddMMyyyy") + "0001";
            Assert.Equal("success", (string)result["message"]);
            Assert.Equal(transaction, (string)result["transid"]);
            DataRow row = Query("select * from service_directory_temp").Rows.Cast<DataRow>().Single();
            Assert.Equal(transaction, row["transaction_id"]);
            // A new request is stored with status 0.
            Assert.Equal(0, row["status"]);
            string folder = Path.Combine(ConfigurationManager.AppSettings["documentsPath"], "servicedirectory", "Group5");
            // The upload is moved out of the upload folder into the group's folder. A thumbnail
            // 100 pixels wide is written under thumb.
            Assert.False(File.Exists(Path.Combine(upload, "neil.png")));
            using (Image thumb = Image.FromFile(Path.Combine(folder, "thumb", "neil.png"))) Assert.Equal(100, thumb.Width);
            Assert.True(File.Exists(Path.Combine(folder, "neil.png")));

            Assert.Contains(transaction + " for adding your Profile", Sms().Single()["message"]);
            var mails = Mails(2);
            // The member's mail for a new entry has the subject "Non Registered Employee". The
            // regional head's mail carries the transaction id.
            Assert.Equal("Non Registered Employee", mails.Single(m => m.ToAddresses[0].Address == "neil@mail.example").Headers["Subject"]);
            Assert.Contains(transaction, Body(mails.Single(m => m.ToAddresses[0].Address == "ravi@mail.example")));
            // The request status is "1" for the mobile with a stored request and "0" for a mobile
            // without one.
            Assert.Equal("1", (string)Call(HttpMethod.Get, "ServiceDirectory/GetReqStatusInfo?MobileNo=9222222222")["ReqStatusInfoResult"]["statusMessage"]);
            Assert.Equal("0", (string)Call(HttpMethod.Get, "ServiceDirectory/GetReqStatusInfo?MobileNo=9000000001")["ReqStatusInfoResult"]["statusMessage"]);
        }

        [Fact]
        public void AChangeRequestCountsOnTheTransactionIdAndMailsTheExistingContent()
        {
            // The stored id ends in 0041, so the next id ends in 0042 even though its date part
            // differs from today.
            Sql("insert into service_directory_temp (transaction_id) values ('AK010120240041')");
            var result = Post("ServiceDirectory/AddServiceDirectory", NewEntry("40", "9000000001"))["AddServiceDirectoryResult"];
            Assert.Equal("AK" + DateTime.Now.ToString("ddMMyyyy") + "0042", (string)result["transid"]);
            // A change request sends different SMS text. Its mail, titled "Existing Employee",
            // includes entry 40's current content, such as its designation.
            Assert.Contains("for change has been received", Sms().Single()["message"]);
            var mail = Mails(2).Single(m => m.ToAddresses[0].Address == "neil@mail.example");
            Assert.Equal("Existing Employee", mail.Headers["Subject"]);
            Assert.Contains("Existing Content", Body(mail));
            Assert.Contains("Site Engineer", Body(mail));
        }

        [Fact]
        public void ARequestStoredBeforeItsNoticeFailsStaysASuccessAndIsLogged()
        {
            // 9000000010 is the mobile of a deleted entry only: the member's mail finds no content.
            var result = Post("ServiceDirectory/AddServiceDirectory", NewEntry("0", "9000000010"))["AddServiceDirectoryResult"];
            // The request is stored and reported as a success. The failure of the later notice
            // leaves a log row naming AddServiceDirectory.
            Assert.Equal("success", (string)result["message"]);
            Assert.Equal((string)result["transid"], Scalar("select transaction_id from service_directory_temp"));
            Assert.Equal("AddServiceDirectory", Scalar("select excep_CurrentFunctionName from tbl_exceptoinlog"));
        }

        [Fact]
        public void AnUploadThatIsNotThereFails()
        {
            // A missing upload file fails the request before any SMS is sent.
            Assert.Equal("failed", (string)Post("ServiceDirectory/AddServiceDirectory", NewEntry("0", "9333333333", "missing.png"))["AddServiceDirectoryResult"]["message"]);
            Assert.Empty(Sms());
        }

        [Fact]
        public void GetServiceDirectoryCategoriesGivesTheModulesCategories()
        {
            // Category 21 is in module 8 and 22 in group 6, so only Civil is listed.
            var list = Post("ServiceDirectory/GetServiceDirectoryCategories", new { groupId = "5", moduleId = "7" })["facilityCategoryList"];
            Assert.Equal("Civil", (string)list.Single()["categoryName"]);
        }

        [Fact]
        public void AskCenterSplitsTheTelephoneNumbers()
        {
            // Only entry 40 matches "site engineer". Its mobile_no1 and mobile_no2 are joined as
            // Telephone and also returned separately as phone0 and phone1.
            var rows = Post("ServiceDirectory/AskCenter", new { contant_search = "site engineer" })["table"]["Table"];
            var row = rows.Single();
            Assert.Equal("0471,0472", (string)row["Telephone"]);
            Assert.Equal("0471", (string)row["phone0"]);
            Assert.Equal("0472", (string)row["phone1"]);
        }

        [Fact]
        public void SyncCallsReturnTheRowsChangedSince()
        {
            var search = new ServiceDirectorySearch { groupId = "5", moduleId = "7", updatedOn = "2023/06/01 00:00:00" };
            // Unlike the HTTP list, the sync list keeps the deleted entry 42. It still leaves out
            // 43 (module 8) and 44 (older).
            Assert.Equal(new[] { 40, 41, 42 }, ServiceDirectory.GetServiceDirectoryListSync(search).Tables[0].Rows.Cast<DataRow>().Select(r => (int)r["serviceId"]).OrderBy(i => i));
            Assert.Equal(new[] { "Civil" }, ServiceDirectory.GetCategoryListSync(search).newCategory.Select(c => c.categoryName));

            search.categoryid = "21";
            // Category 21 within module 7 gives only Help Desk.
            Assert.Equal("Help Desk", ServiceDirectory.GetServiceDirectoryforandroid(search).Tables[0].Rows.Cast<DataRow>().Single()["memberName"]);

            search.moduleId = null;
            search.updatedOn = "1970/01/01 00:00:00";
            // With no module and an updatedOn of 1970, all five group-5 entries come back, deleted
            // ones included, along with both group-5 categories.
            var complete = ServiceDirectory.CompleteServiceDirectorySync(search);
            Assert.Equal(5, complete.serviceDirectoryList.Tables[0].Rows.Count);
            Assert.Equal(new[] { "Civil", "Roads" }, complete.categoryList.newCategory.Select(c => c.categoryName));
            search.updatedOn = "2023/06/01 00:00:00";
            // Since 2023-06-01 the group's entries 40 to 43 qualify and 44 is older, giving four
            // rows.
            Assert.Equal(4, ServiceDirectory.GetServiceDirectoryforandroid(search).Tables[0].Rows.Count);
        }
    }
}
