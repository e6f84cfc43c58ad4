/*
 * Request model carrying a key string together with a profile id.
 */
namespace TouchBaseWebAPI.Models
{
    public  class UpdatePersonalDetails
    {
        public string key { get; set; }
        public string profileID { get; set; }
    }
}
