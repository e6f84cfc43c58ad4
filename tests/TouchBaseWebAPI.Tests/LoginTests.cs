/*
 * Tests the login flow over HTTP: OTP sending by SMS and mail, device data updates, member
 * registration, and the member, directory, country and sub-category lookups. The constructor seeds
 * two countries, a member with a mail address (Asha) and one without (Omar), a directory entry for
 * Asha's mobile, and three categories.
 */
using System.Linq;
using System.Net.Http;
using Xunit;

namespace TouchBaseWebAPI.Tests
{
    public class LoginTests : ServiceTest
    {
        public LoginTests()
        {
            // Category 20 is live in module 7, 21 is deleted, and 22 belongs to module 8. This
            // lets the sub-category test check both filters.
            Sql("insert into country_master (country_master_id, country_master_name, country_code) values (1,'India','91'),(2,'Oman','968');"
                + "insert into main_member_master (pk_main_member_master_id, member_name, member_mobile, fk_country_id, member_emailid, isdeleted) values (1,'Asha','9000000001',1,'asha@mail.example',0),(2,'Omar','5000000002',2,'',0);"
                + "insert into member_master_profile (fk_group_master_id, fk_main_member_master_id, member_name) values (5,1,'Asha');"
                + "insert into service_directory (pk_service_id, member_name, mobile_no3, keywords, fk_module_id, fk_category_id, description, isdeleted) values (40,'Asha','9000000001','Engineer',7,20,'1',0);"
                + "insert into group_modules (pk_group_modules_id, module_newname) values (7,'Works');"
                + "insert into rank_master (pk_rank_id, rankname) values (1,'Senior');"
                + "insert into service_category_master (pk_category_id, fk_group_id, fk_module_id, category_name, isdeleted) values (20,5,7,'Civil',0),(21,5,7,'Old',1),(22,5,8,'Other',0)");
        }

        [Fact]
        public void GetAnswersTheTemplateValues()
        {
            // Login/Get returns a fixed pair of values.
            Assert.Equal(new[] { "value1", "value2" }, Call(HttpMethod.Get, "Login/Get").ToObject<string[]>());
        }

        [Fact]
        public void UserLoginSendsTheOtpBySmsAndMail()
        {
            // countryCode carries the country id (1 for India), not the dial code.
            var data = Post("Login/UserLogin", new { countryCode = "1", mobileNo = "9000000001", deviceToken = "tok" })["data"];
            string otp = (string)data["otpNumber"];
            Assert.Equal("success", (string)data["message"]);
            Assert.Matches("^[0-9]{4}$", otp);
            Assert.Equal("asha@mail.example", (string)data["userMasterID"]["Table"][0]["member_emailid"]);
            // The second table carries exactly one row for this member.
            Assert.Single(data["userMasterID"]["Table1"]);
            var sms = Sms().Single();
            Assert.Equal("9000000001", sms["mobile"]);
            // For country 1 no country code is sent with the SMS. The abroad test shows that the
            // dial code 968 is sent for country 2.
            Assert.Null(sms["countrycode"]);
            Assert.StartsWith(otp + " is your one time password", sms["message"]);
            var mail = Mails(1).Single();
            // The OTP mail goes to a fixed address first, then to the member's own address.
            Assert.Equal(new[] { "connect@company.example", "asha@mail.example" }, mail.ToAddresses.Select(a => a.Address));
            Assert.Contains(otp, Body(mail));
            // The device token from the request is stored on the main member row.
            Assert.Equal("tok", Scalar("select DeviceToken from main_member_master where pk_main_member_master_id=1"));
        }

        [Fact]
        public void UserLoginAnswersWithTheOtpItSentForEveryNumber()
        {
            // A second member with no mail address still gets the OTP. The returned OTP must equal
            // the one in both the SMS and the mail.
            Sql("insert into main_member_master (pk_main_member_master_id, member_name, member_mobile, fk_country_id, isdeleted) values (3,'Dev','9988776655',1,0)");
            string otp = (string)Post("Login/UserLogin", new { countryCode = "1", mobileNo = "9988776655" })["data"]["otpNumber"];
            Assert.StartsWith(otp + " is your one time password", Sms().Single()["message"]);
            Assert.Contains(otp, Body(Mails(1).Single()));
        }

        [Fact]
        public void UserLoginAbroadSendsTheCountryDialCode()
        {
            Post("Login/UserLogin", new { countryCode = "2", mobileNo = "5000000002" });
            var sms = Sms().Single();
            Assert.Equal("968", sms["countrycode"]);
            Assert.Equal("5000000002", sms["mobile"]);
            // Omar has an empty mail address, so only the fixed address receives the mail.
            Assert.Equal("connect@company.example", Mails(1).Single().ToAddresses.Single().Address);
        }

        [Fact]
        public void UserLoginRefusesAnUnknownMobileAndABadCountry()
        {
            // Omar's mobile with India's id is not found, so the lookup needs the country and the
            // mobile together. A non-numeric country id fails outright. Neither case sends an SMS.
            Assert.Equal("Member not registered", (string)Post("Login/UserLogin", new { countryCode = "1", mobileNo = "5000000002" })["data"]["message"]);
            Assert.Equal("failed", (string)Post("Login/UserLogin", new { countryCode = "x", mobileNo = "9000000001" })["data"]["message"]);
            Assert.Empty(Sms());
        }

        [Fact]
        public void EmailVerifyMailsTheOtpAndFailsWithoutAnAddress()
        {
            var data = Post("Login/EmailVerify", new { MailId = "new@mail.example" })["data"];
            var mail = Mails(1).Single();
            Assert.Equal("new@mail.example", mail.ToAddresses.Single().Address);
            // The number returned as osNumber appears in the mail body. A request without MailId
            // fails.
            Assert.Contains((string)data["osNumber"], Body(mail));
            Assert.Equal("failed", (string)Post("Login/EmailVerify", new { })["data"]["message"]);
        }

        [Fact]
        public void PostOtpUpdatesAnExistingMemberOrRegistersANewOne()
        {
            // For a known mobile, masterUID is the existing main member and memberType is the
            // directory entry 40 for that mobile. countryCode and mobileNo come back as "1" and
            // "0".
            var existing = Post("Login/PostOTP", new { countryCode = "1", mobileNo = "9000000001", deviceToken = "t2", deviceName = "Pixel", versionNo = "2.1" })["data"];
            Assert.Equal("1", (string)existing["masterUID"]);
            Assert.Equal("40", (string)existing["memberType"]);
            Assert.Equal("1", (string)existing["countryCode"]);
            Assert.Equal("0", (string)existing["mobileNo"]);
            Assert.Equal("Pixel", Scalar("select Device_name from main_member_master where pk_main_member_master_id=1"));

            // An unknown mobile creates a new main member. memberType is "0", and the countryCode
            // and mobileNo values are reversed relative to the existing case.
            var added = Post("Login/PostOTP", new { countryCode = "1", mobileNo = "9111111111", memberName = "Neil", memberEmailId = "neil@mail.example" })["data"];
            Assert.Equal("0", (string)added["memberType"]);
            Assert.Equal("0", (string)added["countryCode"]);
            Assert.Equal("1", (string)added["mobileNo"]);
            Assert.Equal("Neil", Scalar("select member_name from main_member_master where pk_main_member_master_id=" + (string)added["masterUID"]));
        }

        [Fact]
        public void GetMemberDetailsFindsTheMainMember()
        {
            var member = Post("Login/GetMemberDetails", new { masterUID = "1" })["Data"]["data"][0]["member"];
            Assert.Equal("Asha", (string)member["memberName"]);
            Assert.Equal("9000000001", (string)member["mobileNo"]);
            // An unknown masterUID gives "User Not Found" in place of data.
            Assert.Equal("User Not Found", (string)Post("Login/GetMemberDetails", new { masterUID = "99" })["Data"]["message"]);
        }

        [Fact]
        public void GetExistingMemberDetailsGivesTheDirectoryEntry()
        {
            // The directory entry is joined to its rank, its module name (returned as CategoryID)
            // and its category name (returned as SubCategoryID).
            var entry = Post("Login/GetExistingMemberDetails", new { masterUID = "1" })["Data"]["Data"].Single();
            Assert.Equal("40", (string)entry["pk_service_id"]);
            Assert.Equal("Engineer", (string)entry["designation"]);
            Assert.Equal("Senior", (string)entry["rank"]);
            Assert.Equal("Works", (string)entry["CategoryID"]);
            Assert.Equal("Civil", (string)entry["SubCategoryID"]);
            // Omar has no directory entry, so the list is empty.
            Assert.Empty(Post("Login/GetExistingMemberDetails", new { masterUID = "2" })["Data"]["Data"]);
        }

        [Fact]
        public void GetListGivesTheCountriesWithDialCodes()
        {
            var countries = Post("Login/GetList")["result"]["countryName"];
            Assert.Equal(new[] { "91", "968" }, countries.Select(c => (string)c["country_code"]));
        }

        [Fact]
        public void GetSubCategoryListGivesTheModulesLiveCategories()
        {
            // Only category 20 qualifies: 21 is deleted and 22 is in module 8.
            var list = Post("Login/GetSubCategoryList", new { GroupID = "5", ModuleID = "7" })["result"]["professionList"];
            Assert.Equal("Civil", (string)list.Single()["Name"]);
        }
    }
}
