/*
 * Holds one module's settings for a group: new and old names, image, priority and creation, change
 * and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_modules
    {
        public int pk_group_modules_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> fk_module_master_id { get; set; }
        public string module_newname { get; set; }
        public string module_oldname { get; set; }
        public string module_image { get; set; }
        /// <summary>
        /// Nullable, so sorting by module_priority needs its own rule for rows that have none.
        /// </summary>
        public Nullable<int> module_priority { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
