/*
 * Describes one group: name, type and category, address with string state and city ids, contacts,
 * history, member and SMS counts, a date range, image, website, rules, bylaws and creation, change
 * and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_master
    {
        public int pk_group_master_id { get; set; }
        public string group_name { get; set; }
        public string group_type { get; set; }
        public string group_category { get; set; }
        public string address1 { get; set; }
        public string address2 { get; set; }
        public string group_email { get; set; }
        public string pincode { get; set; }
        /// <summary>
        /// State and city ids are strings while fk_country_master_id is an int, so only the country
        /// id can be compared to int keys directly.
        /// </summary>
        public string fk_state_master_id { get; set; }
        public string fk_city_master_id { get; set; }
        public Nullable<int> fk_country_master_id { get; set; }
        public string contact_no { get; set; }
        public string club_history { get; set; }
        /// <summary>
        /// Counts use nullable long, wider than the int ids.
        /// </summary>
        public Nullable<long> memberCount { get; set; }
        /// <summary>
        /// fromDate and toDate are independent nullables; nothing in this type keeps fromDate
        /// before toDate.
        /// </summary>
        public Nullable<System.DateTime> fromDate { get; set; }
        public Nullable<System.DateTime> toDate { get; set; }
        public string club_image { get; set; }
        public string club_website { get; set; }
        public Nullable<int> bdayann_smsreq { get; set; }
        public string club_rules { get; set; }
        public string club_bylaws { get; set; }
        public Nullable<long> SMSCount { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
