/*
 * Holds one membership of a member profile in a subgroup, with a nullable int deletion flag, a
 * deletion date and the deleting user.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class subgroup_details
    {
        public int pk_subgroup_details_id { get; set; }
        public Nullable<int> fk_subgroup_id { get; set; }
        public Nullable<int> fk_member_master_profile_id { get; set; }
        public Nullable<int> isdeleted { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
    }
}
