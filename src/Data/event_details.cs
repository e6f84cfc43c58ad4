/*
 * Holds one member's entry for an event: event, sub-group and member ids, a child flag and head
 * count, response date, read flag, notification flag and creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class event_details
    {
        public int pk_event_detail_id { get; set; }
        public Nullable<int> fk_event_master_id { get; set; }
        public Nullable<int> fk_SubGroupMaster_Id { get; set; }
        public Nullable<int> fk_member_master_id { get; set; }
        /// <summary>
        /// The child flag is a string while event_child_people is a nullable int, so a count can be
        /// stored whatever the flag says.
        /// </summary>
        public string event_child_flag { get; set; }
        public Nullable<int> event_child_people { get; set; }
        public Nullable<System.DateTime> event_response_date { get; set; }
        public Nullable<int> event_read_flag { get; set; }
        /// <summary>
        /// A nullable sbyte, unlike the string notification_sent on event_master, so the two cannot
        /// be compared directly.
        /// </summary>
        public Nullable<sbyte> event_notification_sent { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
