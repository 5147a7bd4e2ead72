// Stand-in for SQL Server: the data reader. MariaDB returns some columns in other CLR types than
// SQL Server does (COUNT as Int64, SUM as Decimal, a cast to bit as an integer); each value is
// handed back in the type that EF expects for its column, where the command tree says it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using MySqlConnector;

namespace SqlServerStandIn
{
    sealed class StandInDataReader : DbDataReader
    {
        readonly MySqlCommand command;
        readonly MySqlDataReader inner;
        readonly Dictionary<string, Type> resultTypes;

        public StandInDataReader(MySqlCommand command, MySqlDataReader inner, Dictionary<string, Type> resultTypes)
        {
            this.command = command;
            this.inner = inner;
            this.resultTypes = resultTypes;
        }

        Type Expected(int ordinal) =>
            resultTypes != null && resultTypes.TryGetValue(inner.GetName(ordinal), out Type t) ? t : null;

        public override object GetValue(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            Type expected = Expected(ordinal);
            return value is DBNull || expected == null || expected.IsInstanceOfType(value) ? value : Convert(value, expected);
        }

        static object Convert(object value, Type type)
        {
            if (type == typeof(Guid)) return value is byte[] b ? new Guid(b) : Guid.Parse(value.ToString());
            if (type == typeof(bool) && value is string s) return s == "1" || bool.Parse(s);
            if (type == typeof(DateTimeOffset)) return new DateTimeOffset((DateTime)value);
            if (type == typeof(TimeSpan) && value is DateTime d) return d.TimeOfDay;
            return System.Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Typed getters convert a value of another type, such as an Int64 COUNT read with
        /// GetInt32, where SqlDataReader throws InvalidCastException.
        /// </summary>
        T Get<T>(int ordinal) { object v = GetValue(ordinal); return v is T t ? t : (T)Convert(v, typeof(T)); }

        public override bool GetBoolean(int ordinal) => Get<bool>(ordinal);
        public override byte GetByte(int ordinal) => Get<byte>(ordinal);
        public override char GetChar(int ordinal) => Get<char>(ordinal);
        public override DateTime GetDateTime(int ordinal) => Get<DateTime>(ordinal);
        public override decimal GetDecimal(int ordinal) => Get<decimal>(ordinal);
        public override double GetDouble(int ordinal) => Get<double>(ordinal);
        public override float GetFloat(int ordinal) => Get<float>(ordinal);
        public override Guid GetGuid(int ordinal) => Get<Guid>(ordinal);
        public override short GetInt16(int ordinal) => Get<short>(ordinal);
        public override int GetInt32(int ordinal) => Get<int>(ordinal);
        public override long GetInt64(int ordinal) => Get<long>(ordinal);
        public override string GetString(int ordinal) => Get<string>(ordinal);
        /// <summary>
        /// The field type is the CLR type EF expects for the column when it is known, rather than
        /// the type MariaDB actually returns.
        /// </summary>
        public override Type GetFieldType(int ordinal) => Expected(ordinal) ?? inner.GetFieldType(ordinal);
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) => inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) => inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        public override string GetDataTypeName(int ordinal) => inner.GetDataTypeName(ordinal);
        public override string GetName(int ordinal) => inner.GetName(ordinal);
        public override int GetOrdinal(string name) => inner.GetOrdinal(name);
        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }
        public override bool IsDBNull(int ordinal) => inner.IsDBNull(ordinal);
        public override int FieldCount => inner.FieldCount;
        public override object this[int ordinal] => GetValue(ordinal);
        public override object this[string name] => GetValue(GetOrdinal(name));
        public override int RecordsAffected => inner.RecordsAffected;
        public override bool HasRows => inner.HasRows;
        public override bool IsClosed => inner.IsClosed;
        public override int Depth => inner.Depth;
        public override bool NextResult() => inner.NextResult();
        public override bool Read() => inner.Read();
        public override IEnumerator GetEnumerator() => new DbEnumerator(this);

        public override void Close()
        {
            inner.Close();
            // Closing the reader also disposes its command, which SqlDataReader.Close does not do.
            command.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }
    }
}
