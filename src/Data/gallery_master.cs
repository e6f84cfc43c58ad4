/*
 * Describes one album: group and module ids, title, description, cover image name, album type and
 * creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class gallery_master
    {
        public int pk_gallery_id { get; set; }
        public Nullable<int> fk_group_master_id { get; set; }
        public Nullable<int> fk_module_master_id { get; set; }
        public string album_title { get; set; }
        public string album_desc { get; set; }
        public string album_image { get; set; }
        /// <summary>
        /// album_type is a free string, so its allowed values are not fixed by this type.
        /// </summary>
        public string album_type { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
