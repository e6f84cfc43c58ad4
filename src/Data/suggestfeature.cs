/*
 * Holds one feature suggestion with a title and description, the member profile and group it came
 * from, and an optional creation time.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class suggestfeature
    {
        public int suggestion_ID { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public Nullable<int> fk_Member_ProfileID { get; set; }
        public Nullable<int> fk_group_Master_ID { get; set; }
        public Nullable<System.DateTime> Created_on { get; set; }
    }
}
