/*
 * Holds a group category's id, name and a nullable int flag.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_category_master
    {
        public int group_category_id { get; set; }
        public string category_name { get; set; }
        public Nullable<int> flag { get; set; }
    }
}
