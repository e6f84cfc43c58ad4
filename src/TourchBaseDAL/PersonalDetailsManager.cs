/*
 * Saves a member's profile edits from one request in a single MySQL transaction. A local Execute
 * helper runs every statement on the shared connection and transaction, binds @profileID and
 * @grpID to each one, and turns empty values into null. The update statements pair that null with
 * coalesce, so a personal or business field the app leaves out keeps its stored value. The
 * sections run in a fixed order: personal details, business details, family inserts or updates,
 * family soft-deletes, addresses, then dynamic field upserts. Commit comes only after the last
 * section, so an exception from any statement leaves every write uncommitted.
 */
using MySql.Data.MySqlClient;
using System;
using System.Linq;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.TourchBaseDAL
{
    public class PersonalDetailsManager
    {
        /// <summary>
        /// Writes, in one transaction, what the app sends for profile input.profileID: personal
        /// and business details, family members (added, changed or deleted), addresses and
        /// dynamic field values.
        /// </summary>
        public void UpdateMemberDetail(RootObject input)
        {
            using (MySqlConnection connection = new MySqlConnection(GlobalVar.strAppConn))
            {
                connection.Open();
                using (MySqlTransaction transaction = connection.BeginTransaction())
                {
                    // nameValues holds alternating parameter names and values, so its length must
                    // be even; an odd length makes nameValues[i + 1] throw. Every value is cast to
                    // string, so a non-string value throws InvalidCastException.
                    void Execute(string query, params object[] nameValues)
                    {
                        using (MySqlCommand command = new MySqlCommand(query, connection, transaction))
                        {
                            // Both ids are bound on every command, including statements that use
                            // neither of them.
                            command.Parameters.AddWithValue("@profileID", input.profileID);
                            command.Parameters.AddWithValue("@grpID", input.grpID);
                            for (int i = 0; i < nameValues.Length; i += 2)
                            {
                                // A null or empty string is bound as null. For example, when the
                                // app sends member_email_id but no member_name, @name is null and
                                // coalesce keeps the stored name. The same rule means an empty
                                // string can never clear a coalesce-guarded column.
                                command.Parameters.AddWithValue((string)nameValues[i], string.IsNullOrEmpty((string)nameValues[i + 1]) ? null : nameValues[i + 1]);
                            }
                            command.ExecuteNonQuery();
                        }
                    }

                    var personal = input.personalMemberDetails;
                    if (personal != null)
                    {
                        // Each column falls back to its current value when its parameter is null.
                        // modification_date is always set to the current time.
                        Execute("update member_master_profile set member_name=coalesce(@name,member_name), member_mobile_no=coalesce(@mobile,member_mobile_no), secondry_mobile_no=coalesce(@secondMobile,secondry_mobile_no), member_email_id=coalesce(@mail,member_email_id), blood_Group=coalesce(@bloodGroup,blood_Group), member_date_of_birth=coalesce(@birth,member_date_of_birth), member_date_of_wedding=coalesce(@wedding,member_date_of_wedding), designation=coalesce(@designation,designation), modification_date=now() where pk_member_master_profile_id=@profileID",
                            "@name", personal.member_name, "@mobile", personal.member_mobile_no, "@secondMobile", personal.secondry_mobile_no, "@mail", personal.member_email_id,
                            "@bloodGroup", personal.blood_Group, "@birth", personal.member_date_of_birth, "@wedding", personal.member_date_of_wedding, "@designation", personal.designation);
                    }
                    // Every business entry updates the same profile row. With several entries, the
                    // last non-empty value for each column is the one that stays.
                    foreach (var business in input.businessMemberDetails ?? Enumerable.Empty<UpdateBusinessMemberDetail>())
                    {
                        Execute("update member_master_profile set BusinessName=coalesce(@businessName,BusinessName), member_buss_email=coalesce(@businessMail,member_buss_email), modification_date=now() where pk_member_master_profile_id=@profileID",
                            "@businessName", business.BusinessName, "@businessMail", business.member_buss_email);
                    }
                    foreach (var family in input.familyMemberDetail ?? Enumerable.Empty<UpdateFamilyMemberDetail>())
                    {
                        string values = "member_name=@name, member_relationship=@relationship, member_contact_no=@contact, member_date_of_birth=@birth, member_blood_group=@bloodGroup, EmailId=@mail, modification_date=now()";
                        // A missing id or an id of "0" inserts a new family row. The row is tied
                        // to the profile's main member through the subquery. Any other id updates
                        // that row directly, without coalesce, so fields left empty are written as
                        // null. @familyId is also bound for inserts, where the statement does not
                        // use it.
                        Execute(string.IsNullOrEmpty(family.familyMemberId) || family.familyMemberId == "0"
                                ? "insert into member_family_master set fk_main_member_master_id=(select fk_main_member_master_id from member_master_profile where pk_member_master_profile_id=@profileID), creation_date=now(), created_by=@profileID, isdeleted=0, " + values
                                : "update member_family_master set " + values + " where pk_member_family_master_id=@familyId",
                            "@familyId", family.familyMemberId, "@name", family.member_name, "@relationship", family.member_relationship, "@contact", family.member_contact_no,
                            "@birth", family.member_date_of_birth, "@bloodGroup", family.member_blood_group, "@mail", family.EmailId);
                    }
                    // The id list is comma-separated. Empty pieces are dropped and each id is
                    // trimmed, so "50,,51 " yields 50 and 51. A null or empty list deletes
                    // nothing. Rows are only flagged isdeleted=1, never removed.
                    foreach (string familyId in (input.deletedFamilyMemberIds ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Execute("update member_family_master set isdeleted=1, deletion_date=now(), deleted_by=@profileID where pk_member_family_master_id=@familyId", "@familyId", familyId.Trim());
                    }
                    foreach (var address in input.addressDetails ?? Enumerable.Empty<UpdateAddressDetail>())
                    {
                        string values = "Address_Type=@type, Address=@address, fk_city_id=@city, fk_state_id=@state, fk_country_id=@country, pincode=@pincode, phone_no=@phone, modified_on=now(), modified_by=@profileID";
                        // As with family rows, a missing id or "0" inserts a new address. An
                        // update also requires fk_member_profile_id=@profileID, so an address id
                        // belonging to another profile matches no row.
                        Execute(string.IsNullOrEmpty(address.addressID) || address.addressID == "0"
                                ? "insert into member_address_detail set fk_member_profile_id=@profileID, fk_group_master_id=@grpID, created_on=now(), created_By=@profileID, Isdeleted=0, " + values
                                : "update member_address_detail set " + values + " where pk_address_id=@addressId and fk_member_profile_id=@profileID",
                            "@addressId", address.addressID, "@type", address.Address_Type, "@address", address.Address, "@city", address.fk_city_id, "@state", address.fk_state_id,
                            "@country", address.fk_country_id, "@pincode", address.pincode, "@phone", address.phone_no);
                    }
                    foreach (var field in input.dynamicFields ?? Enumerable.Empty<UpdateDynamicField>())
                    {
                        // The command holds two statements: update the existing value, then insert
                        // only if no row exists for this profile and field. For example, field 1
                        // holding 'O+' becomes 'A+', while field 2 with no row gets a new 'Rotary'
                        // row. An empty fieldValue is stored as null.
                        Execute("update member_profile_dynamic_fields set fieldValue=@value, modification_date=now(), modified_by=@profileID where fk_MemberProfileID=@profileID and fk_DynamicFieldID=@fieldID;"
                            + "insert into member_profile_dynamic_fields (fk_MemberProfileID, fk_DynamicFieldID, fieldValue, creation_date, created_by, modification_date) select @profileID, @fieldID, @value, now(), @profileID, now() from dual where not exists (select 1 from member_profile_dynamic_fields where fk_MemberProfileID=@profileID and fk_DynamicFieldID=@fieldID)",
                            "@fieldID", field.fieldID, "@value", field.fieldValue);
                    }
                    // This is reached only when every earlier statement succeeded.
                    transaction.Commit();
                }
            }
        }
    }
}
