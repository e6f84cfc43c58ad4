/*
 * Member account models: UserDetails holds one member's profile, contact, location and category
 * fields, all as strings, and UsersDtls groups a list of UserLogin records with a list of
 * UserDetails records.
 */
using System.Collections.Generic;

namespace TouchBaseWebAPI.Models
{
    public class UserDetails
    {
        /// <summary>
        /// Same name as the pk_service_id column that MemberProfileController filters
        /// tb_touchbase_members on.
        /// </summary>
        public string pk_service_id { get; set; }

        public string image { get; set; }

        public string member_name { get; set; }

        /// <summary>
        /// Designation and rank each come as an id plus its text, both kept as strings.
        /// </summary>
        public string designationid { get; set; }

        public string designation { get; set; }

        public string rankid { get; set; }

        public string rank { get; set; }

        public string mobile_no1 { get; set; }      

        public string mobile_no2 { get; set; }       

        public string telephone_no1 { get; set; }     

        public string telephone_no2 { get; set; }      

        public string email { get; set; }       

        public string email2 { get; set; }           

        public string keywords { get; set; }     

        public string address { get; set; }        

        public string faxNo { get; set; }        

        public string country { get; set; }       

        public string City { get; set; }      

        public string State { get; set; }       

        public string postalcode { get; set; }      

        public string Employeecode { get; set; }     

        public string CategoryID { get; set; }      

        public string Categoryid1 { get; set; }      

        public string SubCategoryID { get; set; }       

        public string SubCategoryiD1 { get; set; }       

        public string country_code1 { get; set; }       

        public string country_code2 { get; set; }      

        public string country_code3 { get; set; }     

        public string country_code4 { get; set; }      

        public string faxcountry_code { get; set; }       

    }

    /// <summary>
    /// Logins and profiles sit in two separate lists; nothing in this type links an entry in users
    /// to an entry in userdetails by position or key.
    /// </summary>
    public class UsersDtls
    {
        public List<UserLogin> users { get; set; }
        public List<UserDetails> userdetails { get; set; }
    }
}
