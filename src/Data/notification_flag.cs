/*
 * Holds a notification entry keyed to a device token and module name, with a description, group,
 * member and creation time, a non-nullable last update time and a nullable int named inc.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class notification_flag
    {
        public int notification_flag_id { get; set; }
        public string app_device_token_id { get; set; }
        public string module_name { get; set; }
        public string not_desc { get; set; }
        public System.DateTime last_updated_date { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> inc { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
        public Nullable<int> memberId { get; set; }
    }
}
