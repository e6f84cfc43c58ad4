/*
 * Response wrapper holding a list of MemberDetailsDynamicField entries under MemberDetail.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class MemberDetails
    {
        public List<MemberDetailsDynamicField> MemberDetail { get; set; }
    }
}
