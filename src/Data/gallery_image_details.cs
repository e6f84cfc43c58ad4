/*
 * Holds one image of a gallery, linked by fk_gallery_id, with a file name, description and
 * creation, change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class gallery_image_details
    {
        public int pk_gallery_image_details_id { get; set; }
        public Nullable<int> fk_gallery_id { get; set; }
        public string image_name { get; set; }
        public string image_description { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        /// <summary>
        /// A nullable bool here, while gallery_member_details uses a nullable sbyte for the same
        /// name.
        /// </summary>
        public Nullable<bool> isdeleted { get; set; }
    }
}
