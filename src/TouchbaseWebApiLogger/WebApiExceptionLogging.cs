/*
 * Stores a caught exception as one row in tbl_exceptoinlog, reading the calling class from the
 * stack and writing through UtilityManager.ExecuteQuery on a new connection.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace TouchBaseWebAPI.TouchbaseWebApiLogger
{
    public static class WebApiExceptionLogging
    {
        /// <summary>
        /// Writes the exception to tbl_exceptoinlog with the class and function where it was caught.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void LogError(Exception ex, string functionName)
        {
            MySqlParameter[] param = new MySqlParameter[5];
            // StackFrame(1) is the frame of whoever called LogError, and NoInlining keeps LogError
            // in its own frame so that index stays one step up.
            param[0] = new MySqlParameter("@pageName", new StackFrame(1).GetMethod().DeclaringType.Name);
            param[1] = new MySqlParameter("@functionName", functionName);
            // A missing inner exception is written as null rather than throwing.
            param[2] = new MySqlParameter("@innerException", ex.InnerException?.ToString());
            param[3] = new MySqlParameter("@message", ex.Message);
            param[4] = new MySqlParameter("@stackTrace", ex.StackTrace);
            MySqlDAL.UtilityManager.ExecuteQuery("insert into tbl_exceptoinlog (excep_CurrentPageName, excep_CurrentFunctionName, excep_InnerException, excep_Message, excep_StackTrace, excep_Recorddate) values (@pageName, @functionName, @innerException, @message, @stackTrace, now())", CommandType.Text, param);
        }
    }
}
