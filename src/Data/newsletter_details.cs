/*
 * Holds one delivery entry of a newsletter, linking fk_newsletter_master_id to a member or a
 * subgroup. It tracks whether the newsletter has been read and whether a notification was sent.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class newsletter_details
    {
        public int pk_newsletter_details_id { get; set; }
        public Nullable<int> fk_newsletter_master_id { get; set; }
        public Nullable<int> fk_member_master_id { get; set; }
        public Nullable<int> fk_sub_group_id { get; set; }
        public Nullable<bool> read_flag { get; set; }
        /// <summary>
        /// Notification_sent is a nullable int while read_flag is a nullable bool, so the two are
        /// tested differently.
        /// </summary>
        public Nullable<int> Notification_sent { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
