/*
 * Shapes for the attendance list request (group id) and its response rows, filled by name from
 * query aliases.
 */
namespace TouchBaseWebAPI.Models
{
    public class clsGetAttendanceList
    {
        public string groupId { get; set; }
    }

    public class AttendanceList
    {
        public string attendanceId { get; set; }
        public string memberName { get; set; }
        public string attendanceDate { get; set; }
    }
}
