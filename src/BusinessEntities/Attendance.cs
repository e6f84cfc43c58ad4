/*
 * Reads a group's undeleted attendance rows through MySqlHelper and maps them to AttendanceList
 * objects by column alias.
 */
using MySql.Data.MySqlClient;
using System.Collections.Generic;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.BusinessEntities
{
    public class Attendance
    {
        /// <summary>
        /// The attendance records of the group, latest first.
        /// </summary>
        public static List<AttendanceList> getAttendanceList(clsGetAttendanceList attendance)
        {
            // The aliases must match the AttendanceList property names, because DataTableToList
            // copies columns by name; the date comes back as year/month/day text, and rows with
            // the same date are ordered by id.
            string query = "select pk_attendance_id as attendanceId, member_name as memberName, date_format(attendance_date,'%Y/%m/%d') as attendanceDate from attendance where fk_group_id=@groupId and coalesce(isdeleted,0)=0 order by attendance_date desc, pk_attendance_id";
            DataSet ds = MySqlHelper.ExecuteDataset(GlobalVar.strAppConn, CommandType.Text, query, new MySqlParameter("@groupId", attendance.groupId));
            return GlobalFuns.DataTableToList<AttendanceList>(ds.Tables[0]);
        }
    }
}
