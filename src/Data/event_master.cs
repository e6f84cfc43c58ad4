/*
 * Describes one event: group and sub-group ids, title, text and image, a venue with latitude and
 * longitude, publish, expiry, cut-off and notification dates and times, enable and RSVP switches,
 * SMS flags and creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class event_master
    {
        public int pk_event_master_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> fk_subgroup_master_id { get; set; }
        public string event_title { get; set; }
        public string event_desc { get; set; }
        public string event_img { get; set; }
        public Nullable<System.DateTime> event_date { get; set; }
        /// <summary>
        /// Unlike announcements_master, times here are strings, not TimeSpan, so joining event_date
        /// with event_time needs parsing first.
        /// </summary>
        public string event_time { get; set; }
        public string event_venue { get; set; }
        /// <summary>
        /// Coordinates are strings, so they must be parsed before any numeric use such as distance.
        /// </summary>
        public string venue_lat { get; set; }
        public string venue_long { get; set; }
        public Nullable<System.DateTime> publish_Date { get; set; }
        public string publish_Time { get; set; }
        public Nullable<System.DateTime> expiry_Date { get; set; }
        public string expiry_Time { get; set; }
        public Nullable<System.DateTime> event_cut_off_date { get; set; }
        public Nullable<System.DateTime> notification_start_date { get; set; }
        public string notification_start_time { get; set; }
        public string event_enable { get; set; }
        /// <summary>
        /// questionEnable and rsvp_enable are nullable ints while event_enable is a string, so each
        /// switch is tested in its own way.
        /// </summary>
        public Nullable<int> questionEnable { get; set; }
        public string event_type { get; set; }
        public Nullable<int> rsvp_enable { get; set; }
        public string notification_sent { get; set; }
        public string send_sms_flag { get; set; }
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
