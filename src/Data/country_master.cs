/*
 * Holds a country's id, name and code, plus a GMT offset kept both as a string option and as a
 * nullable TimeSpan.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class country_master
    {
        public int country_master_id { get; set; }
        public string country_master_name { get; set; }
        public string country_code { get; set; }
        public string GMT_Opt { get; set; }
        public Nullable<System.TimeSpan> GMT_Time { get; set; }
    }
}
