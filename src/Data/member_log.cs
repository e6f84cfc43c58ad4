/*
 * Holds one visit record tying a member profile to a module at visit_date_time. Every property is
 * a non-nullable int, DateTime or bool, so any property left unassigned reads as zero,
 * DateTime.MinValue or false rather than null.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_log
    {
        public int pk_member_log_id { get; set; }
        public int fk_member_master_profile_id { get; set; }
        public int fk_module_master_id { get; set; }
        public System.DateTime visit_date_time { get; set; }
        public System.DateTime creation_date { get; set; }
        public int created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public int modification_by { get; set; }
        public System.DateTime deletion_date { get; set; }
        public int deleted_by { get; set; }
        public bool isdeleted { get; set; }
    }
}
