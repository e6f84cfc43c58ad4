/*
 * Holds one repeat date for an announcement, linked by fk_ann_master_id, with fields for who
 * created, changed or deleted it and when.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class announcement_repeatdate
    {
        public int pk_ann_repeatdate_id { get; set; }
        public Nullable<int> fk_ann_master_id { get; set; }
        public Nullable<System.DateTime> Repeat_date { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> created_by { get; set; }
        /// <summary>
        /// Unlike the other dates here this one is not nullable, so an unassigned value reads as
        /// DateTime.MinValue rather than null.
        /// </summary>
        public System.DateTime modification_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<bool> isdeleted { get; set; }
    }
}
