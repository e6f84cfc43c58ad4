/*
 * Lists one named field for a group, with its order, sub-module name and creation, change and
 * deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_member_fields
    {
        /// <summary>
        /// Every property here is non-nullable, so unset dates read as DateTime.MinValue, ints as 0
        /// and isdeleted as false.
        /// </summary>
        public int pk_group_member_fields_id { get; set; }
        public int fk_group_master_id { get; set; }
        public string field_name { get; set; }
        public int order_by { get; set; }
        public string sub_module_name { get; set; }
        public System.DateTime creation_date { get; set; }
        public int created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public int modification_by { get; set; }
        public System.DateTime deletion_date { get; set; }
        public int deleted_by { get; set; }
        public bool isdeleted { get; set; }
    }
}
