/*
 * Tests the member services over HTTP: the authorization check, member sync, profession lists, CRM
 * lookup, visit logging, error logging, profile views, search and full profile updates. The
 * constructor seeds two group-5 profiles changed in 2024 and 2023, one group-6 profile, a deleted
 * module, and directory entries 40 and 41 live with 42 deleted.
 */
using System.Linq;
using System.Net;
using System.Net.Http;
using Xunit;

namespace TouchBaseWebAPI.Tests
{
    public class MemberTests : ServiceTest
    {
        public MemberTests()
        {
            Sql("insert into main_member_master (pk_main_member_master_id, member_name) values (1,'Asha'),(3,'Ravi');"
                + "insert into member_master_profile (pk_member_master_profile_id, fk_group_master_id, fk_main_member_master_id, member_name, member_email_id, modification_date) values (10,5,1,'Asha','asha@mail.example','2024-01-02'),(11,5,3,'Ravi','','2023-01-01'),(12,6,3,'Ravi','','2024-01-02');"
                + "insert into group_dynamic_fields (pk_fieldID, fk_group_master_id, Field_Title) values (1,5,'Blood group'),(2,5,'Club');"
                + "insert into member_profile_dynamic_fields (fk_MemberProfileID, fk_DynamicFieldID, fieldValue) values (10,1,'O+');"
                + "insert into group_modules (pk_group_modules_id, module_newname, isdeleted) values (7,'Works',0),(8,'Closed',1);"
                + "insert into rank_master (pk_rank_id, rankname) values (1,'Senior');"
                + "insert into designation_master (pk_designation_id, designation) values (1,'Manager');"
                + "insert into group_admin_members (fk_main_member_master_id, user_Role) values (3,'Regional Head'),(1,'Admin');"
                + "insert into service_directory (pk_service_id, member_name, keywords, city, state, mobile_no3, email, isdeleted) values (40,'Asha Menon','Site Engineer','Kochi','Kerala','9000000001','asha@mail.example',0),(41,'Bina Das','Site Engineer','Kollam','Kerala','9000000002','bina@mail.example',0),(42,'Asha Rao','Clerk','Kochi','Kerala','9000000003','',1);"
                + "insert into tb_touchbase_members (pk_service_id) values (40)");
        }

        [Fact]
        public void ACallerWithoutCredentialsIsRefused()
        {
            // Unlike the other tests here, these calls omit the trailing true argument and get
            // 401.
            Assert.Equal(HttpStatusCode.Unauthorized, Send(HttpMethod.Post, "SyncMemberList/SyncMemberList", new { grpID = "5" }).StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Send(HttpMethod.Get, "GetAllProfession/GetProfessionList").StatusCode);
        }

        [Fact]
        public void SyncMemberListGivesTheProfilesChangedSinceWithTheirDynamicFields()
        {
            // Profile 11 (changed 2023-01-01) is older than updatedOn and profile 12 is in group
            // 6, so only profile 10 remains. Its dynamic field values are keyed by field title.
            var members = Post("SyncMemberList/SyncMemberList", new { grpID = "5", updatedOn = "2023/06/01 00:00:00" }, true);
            var member = members.Single();
            Assert.Equal("10", (string)member["profileID"]);
            Assert.Equal("O+", (string)member["dynamicFields"]["Blood group"]);
            // Without updatedOn, both group-5 profiles are returned.
            Assert.Equal(2, Post("SyncMemberList/SyncMemberList", new { grpID = "5" }, true).Count());
        }

        [Fact]
        public void GetProfessionListGivesTheFourLists()
        {
            var lists = Call(HttpMethod.Get, "GetAllProfession/GetProfessionList", null, true);
            // Module 8 is deleted and Asha's admin role is not 'Regional Head', so each list has
            // exactly one entry.
            Assert.Equal("Works", (string)lists["category"].Single()["Name"]);
            Assert.Equal("Senior", (string)lists["rank"].Single()["Name"]);
            Assert.Equal("Manager", (string)lists["designation"].Single()["Name"]);
            Assert.Equal("3", (string)lists["regionalhead"].Single()["ID"]);
            Assert.Equal("Ravi", (string)lists["regionalhead"].Single()["Name"]);
        }

        [Fact]
        public void GetMobileNoFromCrmFindsMembersByNameMobileOrMail()
        {
            // The lowercase "asha" matches "Asha Menon". The deleted "Asha Rao" is left out, so a
            // single row remains.
            var byName = Call(HttpMethod.Get, "GetMobileNoFromCRM/GetMobileNoFromCRM", new { Name = "asha" }, true)["members"];
            Assert.Equal("9000000001", (string)byName.Single()["MobileNo"]);
            var byMail = Call(HttpMethod.Get, "GetMobileNoFromCRM/GetMobileNoFromCRM", new { MailId = "bina@mail.example" }, true)["members"];
            Assert.Equal("Bina Das", (string)byMail.Single()["Name"]);
        }

        [Fact]
        public void MaintainMemberLogsRecordsTheVisit()
        {
            Assert.Equal("success", (string)Post("MaintainMemberLogs/MaintainMemberLogs", new { profileID = "10", moduleID = "7" }, true)["message"]);
            // The log row must carry this profile and module and a visit time within the last
            // minute.
            Assert.Equal(1L, Scalar("select count(*) from member_log where fk_member_master_profile_id=10 and fk_module_master_id=7 and visit_date_time > now() - interval 1 minute"));
        }

        [Fact]
        public void AFailingCallLeavesAnErrorLogRow()
        {
            // The non-numeric profileID makes the call fail with a null message. It also leaves
            // one log row naming the controller, the action, the format error and MemberLogManager
            // in its stack trace.
            Assert.Null((string)Post("MaintainMemberLogs/MaintainMemberLogs", new { profileID = "ten", moduleID = "7" }, true)["message"]);
            var row = Query("select * from tbl_exceptoinlog").Rows.Cast<System.Data.DataRow>().Single();
            Assert.Equal("MaintainMemberLogsController", row["excep_CurrentPageName"]);
            Assert.Equal("MaintainMemberLogs", row["excep_CurrentFunctionName"]);
            Assert.Equal("Input string was not in a correct format.", row["excep_Message"]);
            Assert.Contains("MemberLogManager", (string)row["excep_StackTrace"]);
        }

        [Fact]
        public void MemberProfileRecordsTheViewAndItsRemark()
        {
            Post("MemberProfile/MemberProfile", new { MemberId = "40", remark = "seen" }, true);
            // The remark is stored on entry 40 together with a profile view time.
            Assert.Equal("seen", Scalar("select profile_open_remark from tb_touchbase_members where pk_service_id=40 and last_profile_view_time is not null"));
        }

        [Fact]
        public void PostSearchListMatchesEveryGivenCriterion()
        {
            // An empty memberName matches everyone, "engineer" matches the keyword "Site
            // Engineer", and the deleted entry 42 is excluded. Adding city Kochi narrows the
            // result to Asha Menon.
            Assert.Equal(new[] { "Asha Menon", "Bina Das" }, Post("SearchList/PostSearchList", new { memberName = "", designation = "engineer", state = "Kerala" }, true).ToObject<string[]>());
            Assert.Equal(new[] { "Asha Menon" }, Post("SearchList/PostSearchList", new { designation = "engineer", city = "Kochi" }, true).ToObject<string[]>());
        }

        [Fact]
        public void UpdateMemberDetailWritesEveryPart()
        {
            // Family row 50 exists so the request can soft-delete it.
            Sql("insert into member_family_master (pk_member_family_master_id, fk_main_member_master_id, member_name, isdeleted) values (50,1,'Old Son',0)");
            // The payload touches every section that UpdateMemberDetail writes.
            Post("UpdateMemberDetail/UpdateMemberDetail", new
            {
                profileID = "10", grpID = "5",
                personalMemberDetails = new { member_email_id = "asha2@mail.example", blood_Group = "A+" },
                businessMemberDetails = new[] { new { BusinessName = "Menon Works" } },
                familyMemberDetail = new[] { new { familyMemberId = "0", member_name = "Kiran", member_relationship = "Son" } },
                deletedFamilyMemberIds = "50",
                addressDetails = new[] { new { addressID = "0", Address_Type = "Residence", Address = "2 Lane" } },
                dynamicFields = new[] { new { fieldID = "1", fieldValue = "A+" }, new { fieldID = "2", fieldValue = "Rotary" } }
            }, true);
            var profile = Query("select * from member_master_profile where pk_member_master_profile_id=10").Rows[0];
            Assert.Equal("asha2@mail.example", profile["member_email_id"]);
            // member_name was not sent, so it arrives as null and coalesce keeps "Asha".
            Assert.Equal("Asha", profile["member_name"]);
            Assert.Equal("Menon Works", profile["BusinessName"]);
            // Only the newly added Kiran is live, because row 50 was marked deleted.
            Assert.Equal("Kiran", Scalar("select group_concat(member_name) from member_family_master where fk_main_member_master_id=1 and isdeleted=0"));
            Assert.Equal("2 Lane", Scalar("select Address from member_address_detail where fk_member_profile_id=10 and fk_group_master_id=5"));
            // Field 1 is updated from O+ to A+ and field 2 is inserted as Rotary.
            Assert.Equal("A+,Rotary", Scalar("select group_concat(fieldValue order by fk_DynamicFieldID) from member_profile_dynamic_fields where fk_MemberProfileID=10"));
        }
    }
}
