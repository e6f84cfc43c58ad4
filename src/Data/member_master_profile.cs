/*
 * Holds a member's profile within one group: fk_group_master_id and fk_main_member_master_id tie
 * it to its group and main member record. The rest carries contact numbers, emails, dates, photo
 * paths, business details, the device token and device name, per-section visibility settings and
 * audit columns. The class is partial, so other declarations of member_master_profile can add
 * members to it.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_master_profile
    {
        public int pk_member_master_profile_id { get; set; }
        public int fk_group_master_id { get; set; }
        public int fk_main_member_master_id { get; set; }
        public string member_name { get; set; }
        public string blood_Group { get; set; }
        public Nullable<System.DateTime> member_date_of_issue { get; set; }
        public string member_phone_no { get; set; }
        public Nullable<int> fk_country_ID { get; set; }
        public string member_mobile_no { get; set; }
        public string secondry_mobile_no { get; set; }
        public string member_fax_no { get; set; }
        public string group_category { get; set; }
        public string member_email_id { get; set; }
        public Nullable<System.DateTime> member_date_of_birth { get; set; }
        public string member_family_photo_path { get; set; }
        public string member_profile_photo_path { get; set; }
        public string member_profile_status { get; set; }
        public Nullable<System.DateTime> member_date_of_wedding { get; set; }
        public string designation { get; set; }
        public string BusinessName { get; set; }
        public string member_buss_email { get; set; }
        public string user_role { get; set; }
        public string app_device_token_id { get; set; }
        public string device_name { get; set; }
        /// <summary>
        /// notification_enable is held as text here, while settings_master keeps a property of the
        /// same name as a nullable int; nothing here converts values between the two.
        /// </summary>
        public string notification_enable { get; set; }
        public string metataging { get; set; }
        /// <summary>
        /// The visibility settings are nullable ints rather than bools, so callers must handle null
        /// as well as whatever numeric values the stored data uses.
        /// </summary>
        public Nullable<int> IsBussDetailVisible { get; set; }
        public Nullable<int> IsPersonalDetailVisible { get; set; }
        public Nullable<int> IsFamilyDetailVisi1ble { get; set; }
        public Nullable<int> IsMobileVisible { get; set; }
        public Nullable<int> IsEmailVisible { get; set; }
        public string IdentificationCode { get; set; }
        public Nullable<sbyte> registerForChat { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
