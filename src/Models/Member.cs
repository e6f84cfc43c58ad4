/*
 * Shapes for member lists and logs: the group and since-time filter read by GetMemberList, a
 * profile with dynamic fields keyed by title, a visit-log input, and the status and message Result
 * returned by MaintainMemberLogs.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class Member
    {
        public string grpID { get; set; }
        public string updatedOn { get; set; }
    }

    public class MemberDetailsDynamicField
    {
        public string profileID { get; set; }
        public string masterID { get; set; }
        public string memberName { get; set; }
        public string memberMobile { get; set; }
        public string memberEmail { get; set; }
        public string designation { get; set; }
        public string businessName { get; set; }
        /// <summary>
        /// Filled by GetMemberList as field title to value; a later row with the same title
        /// overwrites the earlier one.
        /// </summary>
        public Dictionary<string, string> dynamicFields { get; set; }
    }

    public class MemberList
    {
        public List<MemberInput> members { get; set; }
    }

    public class MaintainLog
    {
        public string profileID { get; set; }
        public string moduleID { get; set; }
    }

    public class Result
    {
        public string status { get; set; }
        public string message { get; set; }
    }
}
