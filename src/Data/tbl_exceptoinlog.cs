/*
 * Plain entity holding one logged error: the page and function where it happened, its message,
 * inner exception text and stack trace, plus an optional record time.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
	
namespace TouchBaseWebAPI.Data
{
	public	partial class tbl_exceptoinlog
	{

		public int pk_ExceptionAutoID { get; set; }
		public string excep_CurrentPageName { get; set; }
		public string excep_CurrentFunctionName { get; set; }
		public string excep_InnerException { get; set; }
		public string excep_Message { get; set; }
		public string excep_StackTrace { get; set; }
		public Nullable<DateTime> excep_Recorddate { get; set; }
	}
}
