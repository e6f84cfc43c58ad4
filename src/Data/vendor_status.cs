/*
 * Plain entity recording a vendor's status and remark against a service transaction, with who and
 * when fields for creation, modification and deletion plus a deletion flag.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
	
namespace TouchBaseWebAPI.Data
{
	public	partial class vendor_status
	{

		public int pk_vendor_status_id { get; set; }
		public Nullable<int> fk_service_id { get; set; }
		public string transaction_id { get; set; }
		public Nullable<int> vendor_id { get; set; }
		public string status { get; set; }
		public string Remark { get; set; }
		public Nullable<int> created_by { get; set; }
		public Nullable<DateTime> creation_date { get; set; }
		public Nullable<int> modification_by { get; set; }
		/// <summary>
		/// Unlike the other audit dates this one is not nullable, so a new row left unset carries
		/// DateTime.MinValue.
		/// </summary>
		public DateTime modification_date { get; set; }
		public Nullable<int> deleted_by { get; set; }
		public Nullable<DateTime> deletion_date { get; set; }
		public Nullable<SByte> isdeleted { get; set; }
	}
}
