/*
 * Links an administrator entry to a main member record, with a pwd string, country id, mobile
 * number, role, user id and creation and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_admin_members
    {
        public int pk_group_admin_id { get; set; }
        public Nullable<int> fk_main_member_master_id { get; set; }
        public string pwd { get; set; }
        public Nullable<int> fk_country_master_id { get; set; }
        public string mobile_no { get; set; }
        public string user_Role { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        /// <summary>
        /// Spelled IsDeleted with capitals, unlike most records here, and typed as a nullable bool.
        /// </summary>
        public Nullable<bool> IsDeleted { get; set; }
        public string UserID { get; set; }
    }
}
