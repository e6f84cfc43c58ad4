/*
 * Describes one available profile field: its display name, the column it maps to, its column and
 * field types, a mandatory value and a priority, with an sbyte deletion flag.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class member_profile_field_lookup
    {
        public int pkFieldSetId { get; set; }
        public string fieldName { get; set; }
        public string dbColumnName { get; set; }
        public string colType { get; set; }
        public string fieldType { get; set; }
        public Nullable<int> mandatory { get; set; }
        public Nullable<int> priority { get; set; }
        public Nullable<int> createdBy { get; set; }
        public Nullable<System.DateTime> createdOn { get; set; }
        public Nullable<sbyte> isdeleted { get; set; }
    }
}
