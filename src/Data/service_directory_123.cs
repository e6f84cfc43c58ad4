/*
 * Holds the same service entry properties as service_directory except rank_id, so copying from
 * service_directory into this class drops that value. Each of the four numbered country_code and
 * mobile_no pairs is an independent string, so any one may be null or empty while a later pair is
 * filled.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class service_directory_123
    {
        public int pk_service_id { get; set; }
        public string transaction_id { get; set; }
        public Nullable<int> fk_group_id { get; set; }
        public Nullable<int> fk_module_id { get; set; }
        public Nullable<int> fk_category_id { get; set; }
        public string employee_code { get; set; }
        public string member_name { get; set; }
        public Nullable<int> regional_head { get; set; }
        public string description { get; set; }
        public string image { get; set; }
        public string country_code1 { get; set; }
        /// <summary>
        /// Phone numbers are strings, which keeps leading zeros and plus signs as written.
        /// </summary>
        public string mobile_no1 { get; set; }
        public string country_code2 { get; set; }
        public string mobile_no2 { get; set; }
        public string country_code3 { get; set; }
        public string mobile_no3 { get; set; }
        public string country_code4 { get; set; }
        public string mobile_no4 { get; set; }
        public string pax_no { get; set; }
        public string email { get; set; }
        public string email2 { get; set; }
        public string keywords { get; set; }
        public string address { get; set; }
        public string adress_country { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string zipcode { get; set; }
        public string latitude { get; set; }
        public string longitude { get; set; }
        public string website { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        /// <summary>
        /// modification_date is the only non-nullable date, so an unassigned instance holds
        /// DateTime.MinValue here while every other date reads null.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        /// <summary>
        /// isdeleted is a nullable int, so a check must treat null separately from zero.
        /// </summary>
        public Nullable<int> isdeleted { get; set; }
        public string faxcountry_code { get; set; }
    }
}
