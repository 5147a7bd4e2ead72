// Stand-in for SQL Server: the command. It turns the SQL Server text it is given into MariaDB's
// (SqlTranslator), takes parameters of any ADO.NET provider (the code passes SqlParameter
// objects), and runs on its connection's MariaDB connection and transaction.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using MySqlConnector;

namespace SqlServerStandIn
{
    public sealed class StandInCommand : DbCommand
    {
        readonly StandInParameterCollection parameters = new StandInParameterCollection();
        internal Dictionary<string, Type> ResultTypes;

        public override string CommandText { get; set; } = "";
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbConnection DbConnection { get; set; }
        protected override DbParameterCollection DbParameterCollection => parameters;
        protected override DbTransaction DbTransaction { get; set; }

        /// <summary>
        /// Cancel and Prepare do nothing here, whereas SqlCommand.Cancel asks the server to stop
        /// the running command and SqlCommand.Prepare prepares the command on the server.
        /// </summary>
        public override void Cancel() { }
        public override void Prepare() { }
        /// <summary>
        /// Parameters made by this command are MySqlParameter objects, not the SqlParameter objects
        /// that SqlCommand.CreateParameter gives.
        /// </summary>
        protected override DbParameter CreateDbParameter() => new MySqlParameter();

        MySqlCommand Physical()
        {
            var connection = (StandInConnection)DbConnection;
            var command = new MySqlCommand
            {
                Connection = connection.Physical,
                Transaction = connection.ActiveTransaction,
                CommandTimeout = CommandTimeout,
                CommandType = CommandType,
                CommandText = CommandType == CommandType.StoredProcedure
                    ? SqlTranslator.ProcedureName(CommandText)
                    : SqlTranslator.ToMariaDb(CommandText),
            };
            foreach (DbParameter p in parameters.Items)
                command.Parameters.Add(new MySqlParameter(p.ParameterName.TrimStart('@'), p.Value ?? DBNull.Value) { Direction = p.Direction });
            return command;
        }

        public override int ExecuteNonQuery()
        {
            using (var command = Physical()) return command.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var command = Physical()) return command.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var command = Physical();
            // CloseConnection is masked out, so closing the reader never closes the connection,
            // unlike SqlCommand.ExecuteReader called with that behaviour.
            return new StandInDataReader(command, command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection), ResultTypes);
        }
    }

    sealed class StandInParameterCollection : DbParameterCollection
    {
        internal readonly List<DbParameter> Items = new List<DbParameter>();

        static string Bare(string name) => (name ?? "").TrimStart('@');
        public override int Count => Items.Count;
        public override object SyncRoot => Items;
        /// <summary>
        /// Any DbParameter is accepted, where SqlParameterCollection accepts only SqlParameter
        /// objects.
        /// </summary>
        public override int Add(object value) { Items.Add((DbParameter)value); return Items.Count - 1; }
        public override void AddRange(Array values) { foreach (object v in values) Add(v); }
        public override void Clear() => Items.Clear();
        public override bool Contains(object value) => Items.Contains((DbParameter)value);
        public override bool Contains(string value) => IndexOf(value) >= 0;
        public override void CopyTo(Array array, int index) => ((ICollection)Items).CopyTo(array, index);
        public override IEnumerator GetEnumerator() => Items.GetEnumerator();
        public override int IndexOf(object value) => Items.IndexOf((DbParameter)value);
        public override int IndexOf(string parameterName) => Items.FindIndex(p => Bare(p.ParameterName) == Bare(parameterName));
        public override void Insert(int index, object value) => Items.Insert(index, (DbParameter)value);
        public override void Remove(object value) => Items.Remove((DbParameter)value);
        public override void RemoveAt(int index) => Items.RemoveAt(index);
        public override void RemoveAt(string parameterName) => Items.RemoveAt(IndexOf(parameterName));
        protected override DbParameter GetParameter(int index) => Items[index];
        protected override DbParameter GetParameter(string parameterName) => Items[IndexOf(parameterName)];
        protected override void SetParameter(int index, DbParameter value) => Items[index] = value;
        protected override void SetParameter(string parameterName, DbParameter value) => Items[IndexOf(parameterName)] = value;
    }
}
