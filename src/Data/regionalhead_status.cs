/*
 * Records a status and remark from a regional head for one service entry, identified both by
 * fk_service_id and by a transaction_id string. It carries audit columns and an sbyte deletion
 * flag.
 */
namespace TouchBaseWebAPI.Data
{
    using System;
    
    public partial class regionalhead_status
    {
        public int pk_regionalhead_status_id { get; set; }
        public Nullable<int> fk_service_id { get; set; }
        public string transaction_id { get; set; }
        public Nullable<int> regionalhead_id { get; set; }
        /// <summary>
        /// status is free text here, unlike the nullable int status on service_directory_temp.
        /// </summary>
        public string status { get; set; }
        public string Remark { get; set; }
        public Nullable<int> created_by { get; set; }
        public Nullable<System.DateTime> creation_date { get; set; }
        public Nullable<int> modification_by { get; set; }
        public System.DateTime modification_date { get; set; }
        public Nullable<int> deleted_by { get; set; }
        public Nullable<System.DateTime> deletion_date { get; set; }
        public Nullable<sbyte> isdeleted { get; set; }
    }
}
