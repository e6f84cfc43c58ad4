/*
 * Holds one language's name and display name with creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class language_master
    {
        public int pk_language_master_id { get; set; }
        public string language_name { get; set; }
        public string display_name { get; set; }
        /// <summary>
        /// No field is nullable; an unset deletion_date reads as DateTime.MinValue and isdeleted as
        /// false, never null.
        /// </summary>
        public System.DateTime creation_date { get; set; }
        public int created_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public int modification_by { get; set; }
        public System.DateTime deletion_date { get; set; }
        public int deleted_by { get; set; }
        public bool isdeleted { get; set; }
    }
}
