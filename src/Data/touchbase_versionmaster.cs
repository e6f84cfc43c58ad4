/*
 * Plain entity holding one row of app version data: version strings for Android, iOS and .NET, a
 * description, a download URL and an optional creation time.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration;
using System.ComponentModel.DataAnnotations.Schema;
	
namespace TouchBaseWebAPI.Data
{
	public	partial class touchbase_versionmaster
	{

		public int pk_VID { get; set; }
		public string Android { get; set; }
		public string IOS { get; set; }
		public string DotNetVersion { get; set; }
		public string Description { get; set; }
		public Nullable<DateTime> Creation_date { get; set; }
		public string URL { get; set; }
		public Nullable<int> Android_Latest { get; set; }
		public Nullable<int> IOS_Latest { get; set; }
	}
}
