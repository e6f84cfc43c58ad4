/*
 * Holds one question for an event: its int type code, text, two inline options and creation,
 * change and deletion fields.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class event_questionnaire_master
    {
        public int pk_event_questionID { get; set; }
        public Nullable<int> fk_event_master_ID { get; set; }
        public Nullable<int> question_type { get; set; }
        public string question_text { get; set; }
        /// <summary>
        /// Only two options fit inline; event_question_options holds one option per row instead.
        /// </summary>
        public string option1 { get; set; }
        public string option2 { get; set; }
        public Nullable<System.DateTime> CreationDate { get; set; }
        public Nullable<int> Created_by { get; set; }
        public Nullable<int> Isdeleted { get; set; }
        /// <summary>
        /// Non-nullable, so it reads as DateTime.MinValue until assigned.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modified_by { get; set; }
        public Nullable<int> deleted_by { get; set; }
    }
}
