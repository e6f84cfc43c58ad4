/*
 * Holds a notification setting for one member profile, module and group, as a nullable int
 * notification_enable with the time it was last updated.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class settings_master
    {
        public int pk_setting_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> fk_module_master_id { get; set; }
        public Nullable<int> fk_member_profile_id { get; set; }
        public Nullable<int> notification_enable { get; set; }
        public Nullable<System.DateTime> updated_on { get; set; }
    }
}
