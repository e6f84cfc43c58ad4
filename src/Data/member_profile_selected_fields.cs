/*
 * Records a profile field chosen for a group, linking fk_group_id to fk_fieldID. It keeps both the
 * field's name and a replacement name, alongside the field's column and type details.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_profile_selected_fields
    {
        public int pk_id { get; set; }
        public Nullable<int> fk_group_id { get; set; }
        public Nullable<int> fk_fieldID { get; set; }
        public string field_name { get; set; }
        public string field_new_name { get; set; }
        public string db_column_name { get; set; }
        public string colType { get; set; }
        public string field_type { get; set; }
        /// <summary>
        /// order_no is text, so ordering by it compares characters: "10" sorts before "9".
        /// </summary>
        public string order_no { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
        public Nullable<int> modification_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<sbyte> isdeleted { get; set; }
    }
}
