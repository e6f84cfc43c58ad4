/*
 * Holds one chat message: group, master, sender and recipient ids as strings, the message text,
 * send time, a status and creation and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class chat
    {
        public int pk_chat_id { get; set; }
        /// <summary>
        /// These ids are strings, unlike the int ids on most records here, so matching them against
        /// int keys needs a conversion.
        /// </summary>
        public string fk_grp_id { get; set; }
        public string master_id { get; set; }
        public string from_id { get; set; }
        public string to_id { get; set; }
        public string sms_text { get; set; }
        public Nullable<System.DateTime> send_datetime { get; set; }
        public string status { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deleted_on { get; set; }
        /// <summary>
        /// A nullable int flag; null, 0 and any other value are all distinct.
        /// </summary>
        public Nullable<int> isdeleted { get; set; }
    }
}
