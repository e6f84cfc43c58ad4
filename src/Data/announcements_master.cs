/*
 * Describes one announcement: its group and module ids, title, text and image, separate date and
 * time parts for notification and publishing, an optional event id, blood group, type and SMS
 * flags, an expiry date and creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class announcements_master
    {
        public int pk_announcements_master_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> fk_module_id { get; set; }
        public string announcements_desc { get; set; }
        public string announcements_title { get; set; }
        public string announcement_img { get; set; }
        /// <summary>
        /// The date and time are split, so a full moment is notification_date.Value.Date +
        /// notification_time.Value when both are set; a time of 10:30 is the TimeSpan 10:30:00
        /// added to midnight of that day.
        /// </summary>
        public Nullable<System.DateTime> notification_date { get; set; }
        public Nullable<System.TimeSpan> notification_time { get; set; }
        public Nullable<System.DateTime> publish_date { get; set; }
        public Nullable<System.TimeSpan> publish_time { get; set; }
        public Nullable<int> fk_event_master_id { get; set; }
        /// <summary>
        /// notification_sent and the SMS flags are strings rather than bools, so their meaning
        /// rests on the exact text stored.
        /// </summary>
        public string notification_sent { get; set; }
        public string blood_group { get; set; }
        public string announcement_type { get; set; }
        public string send_sms_flag { get; set; }
        public Nullable<System.DateTime> expiry_date { get; set; }
        public string send_sms_all_flag { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
