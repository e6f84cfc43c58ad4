/*
 * A main member as GetMemberDetails returns it: contact details, country, and the device token,
 * device name, IMEI and app version stored for the member.
 */
namespace TouchBaseWebAPI.Models
{
    public class UserLogin
    {
        public string countryCode { get; set; }
        public string mobileNo { get; set; }
        public string masterUID { get; set; }
        public string memberName { get; set; }
        public string memberEmailId { get; set; }
        public string deviceToken { get; set; }
        public string deviceName { get; set; }
        public string imeiNo { get; set; }
        public string versionNo { get; set; }
    }
}
