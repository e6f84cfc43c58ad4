/*
 * Holds one address for a member profile in a group: street text, city, state and country ids, pin
 * code, phone, fax, address type, business name and creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_address_detail
    {
        public int pk_address_id { get; set; }
        public Nullable<int> fk_member_profile_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// City and state ids are strings while fk_country_id is an int, as in group_master.
        /// </summary>
        public string fk_city_id { get; set; }
        public string fk_state_id { get; set; }
        public Nullable<int> fk_country_id { get; set; }
        public string pincode { get; set; }
        public string phone_no { get; set; }
        public string fax { get; set; }
        public string Address_Type { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
        public Nullable<int> created_By { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime modified_on { get; set; }
        public Nullable<int> modified_by { get; set; }
        /// <summary>
        /// A nullable int deletion flag, so null, 0 and other values are all distinct.
        /// </summary>
        public Nullable<int> Isdeleted { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public string BusinessName { get; set; }
    }
}
