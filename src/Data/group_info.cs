/*
 * Holds a title and description for a group and a module, with its creator, creation time and a
 * nullable sbyte deletion flag.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_info
    {
        public int pk_grpinfo_id { get; set; }
        public Nullable<int> fk_group_id { get; set; }
        public Nullable<int> fk_module_id { get; set; }
        public string title { get; set; }
        public string description { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
        public Nullable<sbyte> isdeleted { get; set; }
    }
}
