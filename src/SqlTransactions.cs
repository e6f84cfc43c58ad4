/*
 * Keeps one MySQL connection and one transaction for each thread in thread-static fields, so
 * static helpers share them without passing them around. A caller starts work with
 * BeginTransaction or GetTransaction and runs commands on the returned transaction. It then ends
 * with CommitTransaction or RollbackTransaction, and both of these dispose the transaction and
 * close the connection while keeping the connection object for reuse.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;

public sealed class SqlTransactions
{
    [ThreadStatic]
    private static MySqlConnection conn;
    [ThreadStatic]
    private static MySqlTransaction MySqlTransaction;

    public SqlTransactions()
    {
    }

    /// <summary>
    /// Creates the connection lazily on first use per thread; later calls ignore the connection
    /// string and return the same object.
    /// </summary>
    public static MySqlConnection GetConnection(string connectionString)
    {
        if (conn == null)
        {
            conn = new MySqlConnection(connectionString);
        }
        return conn;
    }

    public static MySqlTransaction BeginTransaction(string connectionString)
    {
        conn = GetConnection(connectionString);
        MySqlTransaction = null;
        conn.Open();
        MySqlTransaction = conn.BeginTransaction();
        return MySqlTransaction;
    }

    public static MySqlTransaction GetTransaction(string connectionString)
    {
        // Reuses this thread's current transaction if one exists; otherwise opens the connection
        // and starts one.
        if (MySqlTransaction == null)
        {
            conn = GetConnection(connectionString);
            conn.Open();
            MySqlTransaction = conn.BeginTransaction();
        }
        return MySqlTransaction;
    }

    public static void CommitTransaction()
    {
        MySqlTransaction.Commit();
        DisposeTransaction();
    }

    /// <summary>
    /// Clears the transaction field before closing, so the next GetTransaction on this thread
    /// starts a fresh transaction.
    /// </summary>
    private static void DisposeTransaction()
    {
        if (MySqlTransaction != null)
        {
            (MySqlTransaction).Dispose();
            MySqlTransaction = null;
        }

        closeConnection();
    }

    public static void RollbackTransaction()
    {
        if (MySqlTransaction != null)
        {
            (MySqlTransaction).Rollback();
        }
        DisposeTransaction();
    }

    public static void closeConnection()
    {
        if ((conn != null && conn.State == ConnectionState.Open))
        {
            conn.Close();
        }
    }
}
