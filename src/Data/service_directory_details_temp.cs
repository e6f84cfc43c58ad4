/*
 * Has the same properties and types as service_directory_details, so values can be copied member
 * by member between the two. fk_service_directory is a required int and reads zero when
 * unassigned.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class service_directory_details_temp
    {
        public int pk_service_details { get; set; }
        public int fk_service_directory { get; set; }
        public Nullable<int> fk_designation { get; set; }
        public Nullable<System.DateTime> created_datetime { get; set; }
        public Nullable<System.DateTime> modify_datetime { get; set; }
        public Nullable<System.DateTime> deletation_datetime { get; set; }
        public Nullable<int> isdeleted { get; set; }
        public string mobile_no { get; set; }
        public Nullable<int> approve_designation { get; set; }
    }
}
