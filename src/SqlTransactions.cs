/*
 * Keeps one MySQL connection and one open transaction per thread, so code on the same thread can
 * share them without passing them around. A caller starts work with BeginTransaction or
 * GetTransaction and must end it with CommitTransaction or RollbackTransaction, both of which
 * dispose the transaction and close the connection.
 */
using MySql.Data.MySqlClient;
using System;
using System.Data;
using System.Web;

public sealed class SqlTransactions
{
    /// <summary>
    /// ThreadStatic gives each thread its own copy of both fields, so concurrent threads never see
    /// each other's connection or transaction.
    /// </summary>
    [ThreadStatic]
    private static MySqlConnection conn;
    [ThreadStatic]
    private static MySqlTransaction transaction;

    public SqlTransactions()
    {
    }

    /// <summary>
    /// The connection object is created once per thread and then reused, so any later
    /// connectionString argument on that thread is ignored.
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
        // Any transaction reference this thread already held is dropped here without being
        // committed or rolled back.
        conn = GetConnection(connectionString);
        transaction = null;
        conn.Open();
        transaction = conn.BeginTransaction();
        return transaction;
    }

    public static MySqlTransaction GetTransaction(string connectionString)
    {
        if (transaction == null)
        {
            conn = GetConnection(connectionString);
            conn.Open();
            transaction = conn.BeginTransaction();
        }
        return transaction;
    }

    public static void CommitTransaction()
    {
        // Throws if no transaction was started on this thread.
        transaction.Commit();
        DisposeTransaction();
    }

    private static void DisposeTransaction()
    {
        if (transaction != null)
        {
            transaction.Dispose();
            transaction = null;
        }

        closeConnection();
    }

    public static void RollbackTransaction()
    {
        if (transaction != null)
        {
            transaction.Rollback();
        }
        DisposeTransaction();
    }

    /// <summary>
    /// Closes without discarding the object, so the same connection can be opened again later.
    /// </summary>
    public static void closeConnection()
    {
        if (conn != null && conn.State == ConnectionState.Open)
        {
            conn.Close();
        }
    }
}
