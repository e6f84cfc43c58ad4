/*
 * Holds one value of a given single_field_type with its English, French and Hindi text and a
 * nullable int deletion flag.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class single_field_master
    {
        public int pk_single_field_master_id { get; set; }
        public string single_field_type { get; set; }
        public string english { get; set; }
        public string french { get; set; }
        public string hindi { get; set; }
        public Nullable<int> isdeleted { get; set; }
    }
}
