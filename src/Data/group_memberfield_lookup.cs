/*
 * Maps a display name to a column name and column type for a group id.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class group_memberfield_lookup
    {
        public int pk_lookupId { get; set; }
        public Nullable<int> Group_Id { get; set; }
        public string DisplayName { get; set; }
        public string DBColumnName { get; set; }
        public string ColType { get; set; }
    }
}
