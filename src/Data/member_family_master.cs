/*
 * Holds one family member entry attached to a main member through fk_main_member_master_id. It
 * keeps that person's name, relationship, contact number, birth and wedding dates, blood group and
 * email. Audit columns record creation, change and deletion.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_family_master
    {
        public int pk_member_family_master_id { get; set; }
        public Nullable<int> fk_main_member_master_id { get; set; }
        public string member_name { get; set; }
        public string member_relationship { get; set; }
        public string member_contact_no { get; set; }
        public Nullable<System.DateTime> member_date_of_birth { get; set; }
        public Nullable<System.DateTime> member_date_of_wedding { get; set; }
        public string member_blood_group { get; set; }
        public string EmailId { get; set; }
        public string particulars { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        /// <summary>
        /// Unlike the other audit dates, this DateTime is not nullable, so an instance whose value
        /// is never assigned carries DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
