/*
 * The platform type sent in and one app version row back, with description, URL and latest flag as
 * text.
 */
namespace TouchBaseWebAPI.Models
{
    public class clsVersionInput
    {
        public string type { get; set; }
    }

    public class clsVersionList
    {
        public string versionNo { get; set; }
        public string description { get; set; }
        public string URL { get; set; }
        public string isLatest { get; set; }
    }
}
