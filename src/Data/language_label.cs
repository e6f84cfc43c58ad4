/*
 * Holds one label with its English, French and Hindi text and creation, change and deletion
 * fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class language_label
    {
        public int pk_language_label_id { get; set; }
        public string label { get; set; }
        public string english { get; set; }
        public string french { get; set; }
        public string hindi { get; set; }
        /// <summary>
        /// No field here is nullable, so unset dates are DateTime.MinValue, ints 0 and isdeleted
        /// false.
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
