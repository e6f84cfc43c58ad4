/*
 * Holds one stored value for a dynamic profile field, pairing a member profile with a field
 * definition. fieldValue is kept as text whatever the field's type, so callers parse it
 * themselves.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_profile_dynamic_fields
    {
        public int pk_fieldValueID { get; set; }
        public Nullable<int> fk_MemberProfileID { get; set; }
        public Nullable<int> fk_DynamicFieldID { get; set; }
        public string fieldValue { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modified_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
    }
}
