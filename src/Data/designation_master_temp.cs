/*
 * Has exactly the same properties and types as designation_master, so a row can be copied between
 * the two field by field.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class designation_master_temp
    {
        public int pk_designation_id { get; set; }
        public string designation { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        /// <summary>
        /// A nullable sbyte; null and 0 are separate values.
        /// </summary>
        public Nullable<sbyte> isdeleted { get; set; }
    }
}
