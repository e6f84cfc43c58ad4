/*
 * Directory delta model that sorts MemberListResult entries into three lists: members added,
 * members updated and members deleted.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class MemberDirectory
    {
        public List<MemberListResult> newMembers { get; set; }
        public List<MemberListResult> updatedMembers { get; set; }
        public List<MemberListResult> deletedMembers { get; set; }
    }

    public class MemberListResult
    {
    }
}
