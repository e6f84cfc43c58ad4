/*
 * Describes one module: its name, a static reference, an optional link to another module through
 * replica_of_module, two prices, an image, descriptive text, a phase and a priority, plus audit
 * columns.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class module_master
    {
        public int pk_module_master_id { get; set; }
        public string module_name { get; set; }
        public string module_static_ref { get; set; }
        public Nullable<int> replica_of_module { get; set; }
        /// <summary>
        /// Both prices are single-precision floats, so stored amounts are approximate beyond about
        /// seven significant digits.
        /// </summary>
        public Nullable<float> module_price_rs { get; set; }
        public Nullable<float> module_price_usd { get; set; }
        public string image { get; set; }
        public string module_info { get; set; }
        public int phase { get; set; }
        public Nullable<int> priority { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
