/*
 * Holds one link with its description and label text for a group and a module, plus creation and
 * modification dates.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class external_link_master
    {
        public int pk_linkId { get; set; }
        public Nullable<int> fk_group_master_Id { get; set; }
        public Nullable<int> fk_module_master_id { get; set; }
        public string link { get; set; }
        public string Description { get; set; }
        public Nullable<System.DateTime> Creation_date { get; set; }
        /// <summary>
        /// Non-nullable, defaulting to DateTime.MinValue.
        /// </summary>
        public System.DateTime Modification_date { get; set; }
        public string LableText { get; set; }
    }
}
