/*
 * Holds one option text for an event question, linked by fk_event_questionID.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class event_question_options
    {
        public int pk_optionID { get; set; }
        public Nullable<int> fk_event_questionID { get; set; }
        public string optionText { get; set; }
    }
}
