/*
 * Thin wrappers over MySql.Data that open a connection per call, build a command with the given
 * type and parameters, and either fill a DataSet or read one scalar. The connection and command
 * are disposed before returning.
 */
using MySql.Data.MySqlClient;
using System.Data;

namespace TouchBaseWebAPI
{
    /// <summary>
    /// The CommandType forms of ExecuteDataset and ExecuteScalar that the business entities call.
    /// Their parameter arrays may be larger than they fill: empty slots are skipped.
    /// </summary>
    public static class MySqlHelper
    {
        public static DataSet ExecuteDataset(string connectionString, CommandType commandType, string commandText, params MySqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            using (MySqlDataAdapter adapter = new MySqlDataAdapter(command))
            {
                DataSet result = new DataSet();
                // Fill opens and closes the connection itself, so no Open call is needed; each
                // result set becomes its own table, with the first at Tables[0].
                adapter.Fill(result);
                return result;
            }
        }

        public static object ExecuteScalar(string connectionString, CommandType commandType, string commandText, params MySqlParameter[] commandParameters)
        {
            using (MySqlConnection connection = new MySqlConnection(connectionString))
            using (MySqlCommand command = CreateCommand(connection, commandType, commandText, commandParameters))
            {
                // ExecuteScalar needs an open connection, unlike Fill; it returns the first column
                // of the first row, or null when there is no row.
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        private static MySqlCommand CreateCommand(MySqlConnection connection, CommandType commandType, string commandText, MySqlParameter[] commandParameters)
        {
            MySqlCommand command = new MySqlCommand(commandText, connection);
            command.CommandType = commandType;
            foreach (MySqlParameter parameter in commandParameters)
            {
                if (parameter != null)
                {
                    command.Parameters.Add(parameter);
                }
            }
            return command;
        }
    }
}
