/*
 * Holds one image name with its module name and file type.
 */
namespace TouchBaseWebAPI.Data
{
    public partial class image_table
    {
        public int pk_image_id { get; set; }
        public string Image_name { get; set; }
        public string Module_name { get; set; }
        public string File_type { get; set; }
    }
}
