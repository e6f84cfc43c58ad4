/*
 * Records one feedback entry by module, group and email address, with who created it and when.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class feedback_master
    {
        public int pk_feedback_id { get; set; }
        public Nullable<int> fk_module_id { get; set; }
        public Nullable<int> fk_group_id { get; set; }
        public string email_id { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
    }
}
