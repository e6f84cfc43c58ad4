/*
 * Sync result that holds new and updated members as dynamic-field lists, while deleted members
 * come back as a single string.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class MemberListSyncResult
    {
        public List<MemberDetailsDynamicField> NewMemberList { get; set; }
        public List<MemberDetailsDynamicField> UpdatedMemberList { get; set; }
         public string DeletedMemberList { get; set; }
    }
}
