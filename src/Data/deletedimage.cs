/*
 * Records one image file by name, path and module, with a FileDelete flag, a deletedOn time and a
 * group id.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class deletedimage
    {
        public int ID { get; set; }
        public string ImageName { get; set; }
        public string ImagePath { get; set; }
        public Nullable<int> FileDelete { get; set; }
        public string ModuleName { get; set; }
        public Nullable<System.DateTime> deletedOn { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
    }
}
