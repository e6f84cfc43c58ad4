/*
 * Holds one state's numeric code, name and country code text.
 */
namespace TouchBaseWebAPI.Data
{
    public partial class states_master
    {
        public int pk_state_code { get; set; }
        public string state_name { get; set; }
        public string country_code { get; set; }
    }
}
