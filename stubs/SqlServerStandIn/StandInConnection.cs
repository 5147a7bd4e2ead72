// Stand-in for SQL Server: the connection. It opens a MariaDB connection (MySqlConnector) for the
// connection string it is given. Inside an ambient TransactionScope, every connection opened in
// that transaction shares one MariaDB connection and transaction, committed or rolled back with
// the scope, so that they see each other's writes as SQL Server's connections do.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Transactions;
using MySqlConnector;
using IsolationLevel = System.Data.IsolationLevel;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        string connectionString = "";
        MySqlConnection own;
        Ambient ambient;
        internal StandInTransaction LocalTransaction;

        public StandInConnection() { }
        public StandInConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString { get => connectionString; set => connectionString = value ?? ""; }
        public override string Database => new MySqlConnectionStringBuilder(connectionString).Database;
        public override string DataSource => new MySqlConnectionStringBuilder(connectionString).Server;
        /// <summary>
        /// A closed connection reports an empty version here, whereas SqlConnection.ServerVersion
        /// throws InvalidOperationException.
        /// </summary>
        public override string ServerVersion => Physical?.ServerVersion ?? "";
        public override ConnectionState State => Physical != null ? ConnectionState.Open : ConnectionState.Closed;
        protected override DbProviderFactory DbProviderFactory => StandInProviderFactory.Instance;

        internal MySqlConnection Physical => ambient?.Connection ?? own;

        internal MySqlTransaction ActiveTransaction => ambient?.Transaction ?? LocalTransaction?.Inner;

        public override void Open()
        {
            // Opening a connection that is already open returns quietly here, whereas
            // SqlConnection.Open throws InvalidOperationException.
            if (Physical != null) return;
            if (Transaction.Current != null)
                ambient = Ambient.For(Transaction.Current, connectionString);
            else
                own = Ambient.Opened(connectionString);
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (Physical == null) return;
            LocalTransaction = null;
            ambient = null;
            own?.Dispose();
            own = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName) => Physical.ChangeDatabase(databaseName);

        /// <summary>
        /// The given transaction is ignored, and only Transaction.Current at Open decides whether a
        /// connection is shared, unlike SqlConnection.EnlistTransaction, which enlists in the
        /// transaction passed.
        /// </summary>
        public override void EnlistTransaction(Transaction transaction) { }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // A closed connection is opened here, whereas SqlConnection.BeginTransaction throws
            // InvalidOperationException on a closed connection.
            if (State != ConnectionState.Open) Open();
            LocalTransaction = new StandInTransaction(this, Physical.BeginTransaction(
                isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : isolationLevel));
            return LocalTransaction;
        }

        protected override DbCommand CreateDbCommand() => new StandInCommand { Connection = this };

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        // One MariaDB connection and transaction per ambient System.Transactions transaction.
        sealed class Ambient : IEnlistmentNotification
        {
            static readonly Dictionary<string, Ambient> open = new Dictionary<string, Ambient>();
            public MySqlConnection Connection;
            public MySqlTransaction Transaction;
            string key;

            public static string Physical(string connectionString) =>
                new MySqlConnectionStringBuilder(connectionString) { AutoEnlist = false, AllowUserVariables = true }.ConnectionString;

            // An open MariaDB connection whose text (the parameters too) is lowered and compared in Turkish, as in the
            // shop's SQL Server collation: I/ı and İ/i (the databases are utf8mb4_turkish_ci, scripts/databases.sh).
            public static MySqlConnection Opened(string connectionString)
            {
                var connection = new MySqlConnection(Physical(connectionString));
                connection.Open();
                using (var command = new MySqlCommand("SET NAMES utf8mb4 COLLATE utf8mb4_turkish_ci", connection)) command.ExecuteNonQuery();
                return connection;
            }

            public static Ambient For(System.Transactions.Transaction transaction, string connectionString)
            {
                string key = transaction.TransactionInformation.LocalIdentifier + "|" + connectionString;
                lock (open)
                {
                    if (open.TryGetValue(key, out Ambient found)) return found;
                    var ambient = new Ambient { key = key, Connection = Opened(connectionString) };
                    ambient.Transaction = ambient.Connection.BeginTransaction(IsolationLevel.ReadCommitted);
                    transaction.EnlistVolatile(ambient, EnlistmentOptions.None);
                    open[key] = ambient;
                    return ambient;
                }
            }

            void End(Action<MySqlTransaction> finish)
            {
                lock (open) open.Remove(key);
                try { finish(Transaction); }
                finally { Connection.Dispose(); }
            }

            /// <summary>
            /// Prepare always votes prepared without asking MariaDB, so the MariaDB commit can
            /// still fail after every participant has voted.
            /// </summary>
            public void Prepare(PreparingEnlistment preparingEnlistment) => preparingEnlistment.Prepared();
            public void Commit(Enlistment enlistment) { End(t => t.Commit()); enlistment.Done(); }
            public void Rollback(Enlistment enlistment) { End(t => t.Rollback()); enlistment.Done(); }
            public void InDoubt(Enlistment enlistment) { End(t => { }); enlistment.Done(); }
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        readonly StandInConnection connection;
        internal readonly MySqlTransaction Inner;

        internal StandInTransaction(StandInConnection connection, MySqlTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection => connection;
        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;
        public override void Commit() { Inner.Commit(); connection.LocalTransaction = null; }
        public override void Rollback() { Inner.Rollback(); connection.LocalTransaction = null; }
    }
}
