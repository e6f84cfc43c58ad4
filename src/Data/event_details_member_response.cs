/*
 * Stores one answer to an event question, tied to event details, question, event and member
 * profile ids, with a response date and RSVP text.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class event_details_member_response
    {
        public int PK_memberResponse_Id { get; set; }
        public Nullable<int> Fk_Event_Details_Id { get; set; }
        public Nullable<int> Fk_Event_Question_ID { get; set; }
        /// <summary>
        /// Answer is free text whatever the question type.
        /// </summary>
        public string Answer { get; set; }
        public Nullable<System.DateTime> ResponseDate { get; set; }
        public Nullable<int> fk_event_master_id { get; set; }
        public Nullable<int> fk_member_profile_id { get; set; }
        public string member_RSVP_Response { get; set; }
    }
}
