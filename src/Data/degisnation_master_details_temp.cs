/*
 * Holds the same contact and address details as degisnation_master_details, plus a service id and
 * a member name, but has no pax_no.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class degisnation_master_details_temp
    {
        public int pk_degisnation_id { get; set; }
        public Nullable<int> fk_service_id { get; set; }
        public Nullable<int> fk_module_id { get; set; }
        /// <summary>
        /// A nullable int, unlike the string of the same name on degisnation_master_details, so a
        /// non-numeric category there cannot be stored here.
        /// </summary>
        public Nullable<int> fk_category_id { get; set; }
        public string member_name { get; set; }
        public Nullable<int> regional_head { get; set; }
        public string mobile_no1 { get; set; }
        public string email { get; set; }
        public string keywords { get; set; }
        public string address { get; set; }
        public string city { get; set; }
        public string state { get; set; }
        public string adress_country { get; set; }
        public string zipcode { get; set; }
        public Nullable<int> isdeleted { get; set; }
    }
}
