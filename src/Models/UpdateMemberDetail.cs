/*
 * Input shapes for editing a member profile in parts: personal details, business name and email,
 * one family member, one address, and one dynamic field value. Names follow database column style,
 * such as member_date_of_birth and fk_city_id, and every value, dates and ids included, is a
 * string.
 */
namespace TouchBaseWebAPI.Models
{
    public class UpdatePersonalMemberDetails
    {
        public string member_name { get; set; }
        public string member_mobile_no { get; set; }
        public string secondry_mobile_no { get; set; }
        public string member_email_id { get; set; }
        public string blood_Group { get; set; }
        public string member_date_of_birth { get; set; }
        public string member_date_of_wedding { get; set; }
        public string designation { get; set; }
    }

    public class UpdateBusinessMemberDetail
    {
        public string BusinessName { get; set; }
        public string member_buss_email { get; set; }
    }

    public class UpdateFamilyMemberDetail
    {
        public string familyMemberId { get; set; }
        public string member_name { get; set; }
        public string member_relationship { get; set; }
        public string member_contact_no { get; set; }
        public string member_date_of_birth { get; set; }
        public string member_blood_group { get; set; }
        public string EmailId { get; set; }
    }

    public class UpdateAddressDetail
    {
        public string addressID { get; set; }
        public string Address_Type { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// City, state and country are passed as ids, named after foreign-key columns, not as place
        /// names.
        /// </summary>
        public string fk_city_id { get; set; }
        public string fk_state_id { get; set; }
        public string fk_country_id { get; set; }
        public string pincode { get; set; }
        public string phone_no { get; set; }
    }

    /// <summary>
    /// One value keyed by fieldID, unlike MemberDetailsDynamicField, which keys values by field
    /// title.
    /// </summary>
    public class UpdateDynamicField
    {
        public string fieldID { get; set; }
        public string fieldValue { get; set; }
    }
}
