/*
 * Checks that SqlTransactions keeps one transaction per thread. After a commit a fresh one can be
 * fetched and used, and a transaction begun and rolled back on another thread leaves this thread's
 * connection open.
 */
using MySql.Data.MySqlClient;
using System.Data;
using System.Threading.Tasks;
using TouchBaseWebAPI.Models;
using Xunit;

namespace TouchBaseWebAPI.Tests
{
    public class SqlTransactionsTests
    {
        [Fact]
        public void ATransactionAfterACommitIsANewOne()
        {
            SqlTransactions.BeginTransaction(GlobalVar.strAppConn);
            SqlTransactions.CommitTransaction();
            MySqlTransaction transaction = SqlTransactions.GetTransaction(GlobalVar.strAppConn);
            // Running a query on the fetched transaction shows that its connection is open and
            // usable.
            Assert.Equal("1", new MySqlCommand("select 1", transaction.Connection, transaction).ExecuteScalar().ToString());
            SqlTransactions.RollbackTransaction();
        }

        [Fact]
        public void TransactionsOnTwoThreadsAtOnceAreEachTheirOwn()
        {
            MySqlTransaction mine = SqlTransactions.BeginTransaction(GlobalVar.strAppConn);
            // LongRunning has the default scheduler give the work its own thread, so it runs apart
            // from the test's transaction.
            Task.Factory.StartNew(() =>
            {
                SqlTransactions.BeginTransaction(GlobalVar.strAppConn);
                SqlTransactions.RollbackTransaction();
            }, TaskCreationOptions.LongRunning).Wait();
            // The other thread's rollback must not have closed this thread's connection.
            Assert.Equal(ConnectionState.Open, mine.Connection.State);
            SqlTransactions.CommitTransaction();
        }
    }
}
