/*
 * Defines one custom field for a group: title, type and category as strings, whether members may
 * edit it, its display order and creation and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_dynamic_fields
    {
        public int pk_fieldID { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public string Field_Title { get; set; }
        public string Field_Type { get; set; }
        public string Field_category { get; set; }
        public Nullable<int> Created_By { get; set; }
        public Nullable<System.DateTime> Created_on { get; set; }
        public System.DateTime Modified_On { get; set; }
        public Nullable<int> Isdeleted { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deleted_on { get; set; }
        public Nullable<sbyte> IsEditableByMember { get; set; }
        /// <summary>
        /// Nullable, so with ordinary LINQ OrderBy rows whose OrderNo is null sort before any
        /// numbered row.
        /// </summary>
        public Nullable<int> OrderNo { get; set; }
    }
}
