/*
 * Describes one stored document: its group id, an int access type, title, path, type and extension
 * strings, publish and expiry dates, and creation, change and deletion fields named created_on,
 * modify_on and deleted_on.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class document_safe
    {
        public int pk_document_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> document_access_type { get; set; }
        public string document_title { get; set; }
        public string document_path { get; set; }
        public string document_type { get; set; }
        public string document_ext { get; set; }
        public Nullable<System.DateTime> publish_date { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> created_on { get; set; }
        public Nullable<int> modify_by { get; set; }
        /// <summary>
        /// modify_on is the only non-nullable date here, so it reads as DateTime.MinValue until
        /// assigned.
        /// </summary>
        public System.DateTime modify_on { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deleted_on { get; set; }
        public Nullable<int> isdeleted { get; set; }
        /// <summary>
        /// Nullable, so a document may carry no expiry at all.
        /// </summary>
        public Nullable<System.DateTime> expiry_date { get; set; }
    }
}
