/*
 * Serves a POST that fetches attendance records through Attendance.getAttendanceList and returns
 * them inside a status/msg envelope. An empty result gives status "0" with "Record not found", and
 * any exception gives status "1" with "failed".
 */
using MySql.Data.MySqlClient;
using System;
using System.Collections.Generic;
using System.Web.Http;
using TouchBaseWebAPI.BusinessEntities;
using TouchBaseWebAPI.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.Controllers
{
    public class AttendanceController : ApiController
    {
        [HttpPost]
        public Object GetAttendanceList(clsGetAttendanceList attendance)
        {
            Object getAttendancepartList = null;
            List<Object> listAttendance = new List<Object>();

            try
            {
                List<AttendanceList> responseAttendance = Attendance.getAttendanceList(attendance);

                for (int i = 0; i < responseAttendance.Count; i++)
                {
                    // Each record is wrapped in its own object, so the JSON looks like [{ "data":
                    // {...} }, ...] rather than a bare array of records.
                    listAttendance.Add(new { data = responseAttendance[i] });
                }
                if (listAttendance.Count > 0)
                {
                    getAttendancepartList = new { status = "0", msg = "success", data = listAttendance };
                }
                else
                {
                    getAttendancepartList = new { status = "0", msg = "Record not found" };
                }
            }
            catch
            {
                getAttendancepartList = new { status = "1", msg = "failed" };
            }
            // The envelope is wrapped once more, so the JSON root holds a single
            // getAttendancepartList property.
            return new { getAttendancepartList };
        }
    }
}
