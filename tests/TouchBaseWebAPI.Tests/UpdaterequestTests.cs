/*
 * Seeds one state, a live and a deleted designation, and two directory entries linked to the live
 * designation, one of them with no email. It then checks the Updaterequest endpoints. Lookups
 * return joined rows with the state name in place of its code. The designation list leaves out
 * deleted entries. Saveprofile stores the remark and mails two fixed addresses, plus the member
 * when the member has an email.
 */
using System.Linq;
using System.Net.Http;
using Xunit;

namespace TouchBaseWebAPI.Tests
{
    public class UpdaterequestTests : ServiceTest
    {
        public UpdaterequestTests()
        {
            // The base constructor has already truncated all tables, so these rows are the whole
            // data set. The state '1' joins to pk_state_code 1, designation 2 is marked deleted,
            // and entry 41 has an empty email.
            Sql("insert into states_master (pk_state_code, state_name) values (1,'Kerala');"
                + "insert into degisnation_master_details (pk_degisnation_id, keywords, address, city, state, zipcode, mobile_no1, email, isdeleted) values (1,'Site Engineer','1 Road','Kochi','1','682001','0471','site@mail.example',0),(2,'Retired','','','','','','',1);"
                + "insert into service_directory (pk_service_id, member_name, mobile_no1, mobile_no3, email, isdeleted) values (40,'Asha','0471','9000000001','asha@mail.example',0),(41,'Bina','','9000000002','',0);"
                + "insert into service_directory_details (fk_service_directory, fk_designation) values (40,1),(41,1)");
        }

        [Fact]
        public void GetProfileGivesTheEntryWithItsDesignations()
        {
            // The reply wraps a data set as data.Table, and Single also proves that the join
            // produced just one row.
            var row = Post("Updaterequest/GetProfile", new { MemberId = "40" })["data"]["Table"].Single();
            Assert.Equal("Asha", (string)row["member_name"]);
            Assert.Equal("Site Engineer", (string)row["keywords"]);
            Assert.Equal("Kerala", (string)row["state"]);
            // An unknown id still answers 200 with an empty table, because Call asserts the
            // status.
            Assert.Empty(Post("Updaterequest/GetProfile", new { MemberId = "99" })["data"]["Table"]);
        }

        [Fact]
        public void ShowDesignationListsTheLiveDesignations()
        {
            var rows = Call(HttpMethod.Get, "Updaterequest/showdesignation")["data"]["Table"];
            // Single shows that deleted designation 2 is left out.
            Assert.Equal("Site Engineer", (string)rows.Single()["keywords"]);
        }

        [Fact]
        public void DegisnationSelectedGivesItsDetails()
        {
            // The designation id goes in the query string, and no body is sent.
            var row = Post("Updaterequest/DegisnationSelected?design=1")["data"]["Table"].Single();
            Assert.Equal("1 Road", (string)row["address"]);
            Assert.Equal("Kerala", (string)row["state"]);
            Assert.Equal("site@mail.example", (string)row["email"]);
        }

        [Fact]
        public void SaveprofileStoresTheRemarkAndMailsTheAdminsAndTheMember()
        {
            Post("Updaterequest/Saveprofile", new { MemberId = "40", remark = "Move me to Kollam" });
            Assert.Equal("Move me to Kollam", Scalar("select remark from service_directory where pk_service_id=40"));
            var mail = Mails(1).Single();
            // The order is checked: two addresses found in no seeded row, then the member's own
            // email.
            Assert.Equal(new[] { "profile-admin@mail.example", "support@mail.example", "asha@mail.example" }, mail.ToAddresses.Select(a => a.Address));
            Assert.Contains("Move me to Kollam", Body(mail));
            Assert.Contains("Site Engineer", Body(mail));

            // Clearing makes Mails(1) count only the second save's mail.
            Smtp.ClearReceivedEmail();
            Post("Updaterequest/Saveprofile", new { MemberId = "41", remark = "New phone" });
            // Entry 41's empty email adds no third recipient.
            Assert.Equal(new[] { "profile-admin@mail.example", "support@mail.example" }, Mails(1).Single().ToAddresses.Select(a => a.Address));
        }
    }
}
