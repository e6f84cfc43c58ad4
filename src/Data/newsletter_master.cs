/*
 * Holds one newsletter for a group: its dates, link or file path, title, type, sender, expiry and
 * SMS flags, plus audit columns. newsletter_details rows point back to it through
 * fk_newsletter_master_id.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class newsletter_master
    {
        public int pk_newsletter_master_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<System.DateTime> newsletter_date { get; set; }
        public Nullable<System.DateTime> publish_date { get; set; }
        /// <summary>
        /// The publish time is a separate nullable TimeSpan. Nothing here joins it to publish_date,
        /// and either one may be null on its own.
        /// </summary>
        public Nullable<System.TimeSpan> publish_time { get; set; }
        public string newsletter_link { get; set; }
        public string newsletter_filepath { get; set; }
        public string newsletter_title { get; set; }
        public string newsletter_type { get; set; }
        public Nullable<System.DateTime> expiry_date { get; set; }
        public Nullable<int> send_SMS_Flag { get; set; }
        public string newsletter_from { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
        public Nullable<int> send_SMS_all_Flag { get; set; }
    }
}
