using MySql.Data.MySqlClient;
using System.Data;
using TouchBaseWebAPI.Models;

namespace TouchBaseWebAPI.MySqlDAL
{
    public static class UtilityManager
    {
        /// <summary>
        /// Runs a statement or procedure that returns no rows; returns the rows it changed.
        /// </summary>
        public static int ExecuteQuery(string query, CommandType commandType, MySqlParameter[] parameters)
        {
            using (MySqlConnection connection = new MySqlConnection(GlobalVar.strAppConn))
            using (MySqlCommand command = new MySqlCommand(query, connection))
            {
                command.CommandType = commandType;
                command.Parameters.AddRange(parameters);
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }
    }
}
