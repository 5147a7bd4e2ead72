// Stand-in for SQL Server: the EF6 provider services. EF6's own SqlProviderServices writes the
// SQL Server text of each command tree (it needs no server for that); the commands made here
// carry that text and its parameters on to MariaDB, together with the CLR types that EF expects
// back for each result column.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.SqlServer;

namespace SqlServerStandIn
{
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) => "2012";

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) =>
            SqlProviderServices.Instance.GetProviderManifest(manifestToken);

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sqlServerCommand = SqlProviderServices.Instance.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            return new Definition(sqlServerCommand, ResultTypes(commandTree));
        }

        // Result column name -> CLR type EF reads it as.
        static Dictionary<string, Type> ResultTypes(DbCommandTree tree)
        {
            TypeUsage result = (tree as DbQueryCommandTree)?.Query.ResultType
                ?? (tree as DbFunctionCommandTree)?.ResultType
                ?? (tree as DbInsertCommandTree)?.Returning?.ResultType
                ?? (tree as DbUpdateCommandTree)?.Returning?.ResultType;
            var types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            EdmType row = result?.EdmType is CollectionType c ? c.TypeUsage.EdmType : result?.EdmType;
            if (row is RowType rowType)
                foreach (EdmProperty p in rowType.Properties)
                    if (p.TypeUsage.EdmType is PrimitiveType primitive)
                        types[p.Name] = primitive.ClrEquivalentType;
            return types;
        }

        sealed class Definition : DbCommandDefinition
        {
            readonly DbCommand prototype;
            readonly Dictionary<string, Type> resultTypes;

            public Definition(DbCommand prototype, Dictionary<string, Type> resultTypes)
            {
                this.prototype = prototype;
                this.resultTypes = resultTypes;
            }

            public override DbCommand CreateCommand()
            {
                var command = new StandInCommand { CommandText = prototype.CommandText, CommandType = prototype.CommandType, ResultTypes = resultTypes };
                foreach (DbParameter p in prototype.Parameters)
                    command.Parameters.Add(new MySqlConnector.MySqlParameter(p.ParameterName, p.Value) { Direction = p.Direction });
                return command;
            }
        }
    }
}
