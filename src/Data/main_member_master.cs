/*
 * Holds one member's core identity: name, mobile, country, profile picture path, email addresses,
 * device IMEI, token, name and version, a chat registration switch, a type code, a service id and
 * creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class main_member_master
    {
        public int pk_main_member_master_id { get; set; }
        public string member_name { get; set; }
        public string member_mobile { get; set; }
        public Nullable<int> fk_country_id { get; set; }
        public string ProfilePic_Path { get; set; }
        public string member_emailid { get; set; }
        public string IMEI_No { get; set; }
        public string DeviceToken { get; set; }
        public string Device_name { get; set; }
        public string versionNo { get; set; }
        /// <summary>
        /// A nullable bool, so registration for chat can be true, false or unset.
        /// </summary>
        public Nullable<bool> registerForChat { get; set; }
        /// <summary>
        /// A nullable sbyte code, so null is distinct from 0.
        /// </summary>
        public Nullable<sbyte> type { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
        /// <summary>
        /// emailid and pri_mailid sit beside member_emailid, so each member row carries three
        /// separate email strings.
        /// </summary>
        public string emailid { get; set; }
        public string pri_mailid { get; set; }
        public Nullable<int> fk_service_id { get; set; }
    }
}
