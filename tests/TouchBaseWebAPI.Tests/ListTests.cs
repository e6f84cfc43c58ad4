/*
 * Exercises the attendance, version list and improvement services against a seeded database,
 * through both HTTP calls and direct calls to the Improvement business entity.
 */
using System.Data;
using System.Linq;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Models;
using Xunit;

namespace TouchBaseWebAPI.Tests
{
    public class ListTests : ServiceTest
    {
        [Fact]
        public void GetAttendanceListGivesTheGroupsRecords()
        {
            // Two groups get one row each, so the call for group 5 must leave out Omar's group 6
            // row.
            Sql("insert into attendance (fk_group_id, member_name, attendance_date) values (5,'Asha','2026-12-01'),(6,'Omar','2026-12-01')");
            // Single() fails unless exactly one record comes back for group 5.
            var record = Post("Attendance/GetAttendanceList", new { groupId = "5" })["getAttendancepartList"]["data"].Single()["data"];
            Assert.Equal("Asha", (string)record["memberName"]);
            // The stored date 2026-12-01 is returned as 2026/12/01.
            Assert.Equal("2026/12/01", (string)record["attendanceDate"]);
        }

        [Fact]
        public void GetVersionListGivesThePlatformsVersions()
        {
            // The first row has no iOS version and the second has both. This lets each platform's
            // list differ.
            Sql("insert into touchbase_versionmaster (Android, IOS, Description, URL, Android_Latest, IOS_Latest) values ('2.0',null,'Old','u0',0,null),('2.1','3.0','New','u1',1,1)");
            var android = Post("versionList/GetVersionList", new { type = "Android" })["Voutput"]["data"];
            // Android returns both versions, newest first, and the latest row is flagged "1".
            Assert.Equal(new[] { "2.1", "2.0" }, android.Select(v => (string)v["versionNo"]));
            Assert.Equal("1", (string)android[0]["isLatest"]);
            // The type "iOS" matches the IOS column. Only the row with an iOS version is returned.
            var ios = Post("versionList/GetVersionList", new { type = "iOS" })["Voutput"]["data"];
            Assert.Equal("3.0", (string)ios.Single()["versionNo"]);
        }

        [Fact]
        public void ImprovementsAreAddedListedAndReadBack()
        {
            // createImprovement echoes the stored image name, or an empty string when none is
            // sent.
            Assert.Equal("idea.png", Improvement.createImprovement(new AddImprovement { imprType = "1", improvementTitle = "Parking", improvementDesc = "More space", memID = "10", grpID = "5", inputIDs = "11", improvementImg = "idea.png", publishDate = "2026/12/01" }).imgName);
            Assert.Equal("", Improvement.createImprovement(new AddImprovement { imprType = "1", improvementTitle = "Lights", memID = "12", grpID = "5" }).imgName);

            // A non-admin member sees only the improvement that lists it in inputIDs: profile 11
            // appears in the first one, not the second.
            DataTable member = Improvement.GetImprovementList(new ImprovementSearch { memberProfileId = "11", groupId = "5", type = "1", isAdmin = "0" }, "").Tables[0];
            string id = (string)member.Rows.Cast<DataRow>().Single()["improvementID"];
            // An admin sees both improvements in the group. A search text that matches neither
            // returns no rows.
            Assert.Equal(2, Improvement.GetImprovementList(new ImprovementSearch { memberProfileId = "11", groupId = "5", type = "1", isAdmin = "1" }, "").Tables[0].Rows.Count);
            Assert.Empty(Improvement.GetImprovementList(new ImprovementSearch { memberProfileId = "11", groupId = "5", type = "1", isAdmin = "1" }, "garden").Tables[0].Rows.Cast<DataRow>());

            var detail = Improvement.GetImprovementDetails(new ImprovementDetail { improvementID = id, grpID = "5", memberProfileID = "11" }).Single();
            Assert.Equal("Parking", detail.improvementTitle);
            // The image URL is the configured imgPath followed by
            // Documents/Improvement/Group{grpID}/ and the file name.
            Assert.Equal(System.Configuration.ConfigurationManager.AppSettings["imgPath"] + "Documents/Improvement/Group5/idea.png", detail.improvementImg);
            // Sixteen detail reads run eight at a time and must all return the same title.
            var atOnce = Enumerable.Range(0, 16).AsParallel().WithDegreeOfParallelism(8)
                .Select(i => Improvement.GetImprovementDetails(new ImprovementDetail { improvementID = id, grpID = "5", memberProfileID = "11" }).Single().improvementTitle);
            Assert.All(atOnce, title => Assert.Equal("Parking", title));

            // Passing an existing improvementID updates that improvement in place of adding a new
            // one.
            Improvement.createImprovement(new AddImprovement { improvementID = id, imprType = "1", improvementTitle = "Parking lot", memID = "10", grpID = "5", inputIDs = "11" });
            Assert.Equal("Parking lot", Improvement.GetImprovementDetails(new ImprovementDetail { improvementID = id, grpID = "5" }).Single().improvementTitle);
        }
    }
}
