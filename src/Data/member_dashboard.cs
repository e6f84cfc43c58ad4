/*
 * Holds one row linking a member profile to a module, with a required modification time and an
 * optional sbyte deletion flag and deletion date.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_dashboard
    {
        public int pk_dashboard_ID { get; set; }
        public Nullable<int> fk_member_master_profile_ID { get; set; }
        public Nullable<int> fk_ModuleID { get; set; }
        public System.DateTime modification_Date { get; set; }
        public Nullable<sbyte> Isdeleted { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
    }
}
