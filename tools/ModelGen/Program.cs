// Writes the model of a database-first DbContext: the CSDL, SSDL and MSL that its .edmx held,
// built from the entity classes of its DbSets (one table or view per class, named as the class,
// key ID or the Logo key LOGICALREF), with the function imports of the stored procedures the
// context calls. With --sql it writes the CREATE TABLE statements of the tables instead.
//   mono ModelGen.exe <assembly.dll> <Context.Type.Name> <output prefix> [--sql <file>]
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Data.Entity.SqlServer;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace ModelGen
{
    /// <summary>
    /// Main does the whole run in one pass: it loads the context type by reflection and builds an
    /// EF code-first model of its DbSet classes. It writes that model as EDMX into memory, splits
    /// out the three schemas, and then either writes table SQL or adds function imports and saves
    /// the schemas.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// These must match the namespaces of the elements that EdmxWriter emits, or the Single
        /// lookups in Main throw.
        /// </summary>
        static readonly XNamespace Csdl = "http://schemas.microsoft.com/ado/2009/11/edm";
        static readonly XNamespace Ssdl = "http://schemas.microsoft.com/ado/2009/11/edm/ssdl";
        static readonly XNamespace Msl = "http://schemas.microsoft.com/ado/2009/11/mapping/cs";
        /// <summary>
        /// KeyOf tries these names in order, and the first one the class has as a scalar property
        /// becomes its key.
        /// </summary>
        static readonly string[] Keys = { "ID", "LOGICALREF", "PK_ID", "ROW_ID" };

        /// <summary>
        /// Registers SQL Server provider services for the invariant name that Build passes in, so
        /// the provider manifest resolves without any config file.
        /// </summary>
        class Configuration : DbConfiguration
        {
            public Configuration() { SetProviderServices("System.Data.SqlClient", SqlProviderServices.Instance); }
        }

        static int Main(string[] args)
        {
            string dir = Path.GetDirectoryName(Path.GetFullPath(args[0]));
            // Dependencies of the loaded assembly are looked up by simple name beside it, e.g.
            // "Foo, Version=..." becomes dir/Foo.dll; returning null lets the load fail as usual.
            AppDomain.CurrentDomain.AssemblyResolve += (s, e) =>
            {
                string file = Path.Combine(dir, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
            // EF6 requires this to be set before its configuration is first used, so it comes
            // before any model building.
            DbConfiguration.SetConfiguration(new Configuration());
            Type context = Assembly.LoadFrom(args[0]).GetType(args[1], true);
            // Only properties whose type is exactly DbSet<T> count; Distinct keeps two sets of one
            // class from registering it twice.
            var entities = context.GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0]).Distinct().ToList();

            var builder = new DbModelBuilder();
            // Classes that derive from an entity class (DTOs) are no entities of their own.
            Type[] types;
            // When some types fail to load, the exception still carries the loaded ones, with
            // nulls in place of the rest.
            try { types = context.Assembly.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            // For example, a class FooDto deriving from entity Foo but not itself in a DbSet is
            // ignored, so Foo stays a plain table with no derived types.
            builder.Ignore(types.Where(t => !entities.Contains(t) && entities.Any(e => e != t && e.IsAssignableFrom(t))));
            // With pluralizing off, entity set names stay the class names, which Tables falls back
            // to when no Table attribute is written.
            builder.Conventions.Remove<PluralizingTableNameConvention>();
            builder.Conventions.Remove<PluralizingEntitySetNameConvention>();
            foreach (Type entity in entities)
            {
                // Registering each class keeps it in the model even when nothing else refers to
                // it.
                builder.RegisterEntityType(entity);
                // The Configure lambda runs later, inside Build, and this local holds the current
                // class for it.
                Type e = entity;
                builder.Types().Where(t => t == e).Configure(c =>
                {
                    c.ToTable(e.Name);
                    // Navigation and collection properties are dropped, so each entity maps only
                    // its own columns and the model has no relationships.
                    foreach (PropertyInfo p in e.GetProperties().Where(p => !IsScalar(p.PropertyType)))
                        c.Ignore(p.Name);
                    // A key is chosen here only when neither an ID property nor a [Key] attribute
                    // lets EF find one.
                    if (!e.GetProperties().Any(p => p.Name == "ID"
                        || p.GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.KeyAttribute), true).Any()))
                        c.HasKey(KeyOf(e));
                    // A tinyint key of a table is an identity as SQL Server's was (EF's convention numbers only
                    // smallint, int and bigint keys): TBL_BOLUM_TIP's screens add a row with ID 0 for the store to number.
                    PropertyInfo id = e.GetProperty("ID");
                    // Only classes that pass IsTable get this, so views keep their byte ID
                    // unnumbered.
                    if (id != null && id.PropertyType == typeof(byte) && IsTable(e.Name))
                        c.Property(id).HasDatabaseGeneratedOption(System.ComponentModel.DataAnnotations.Schema.DatabaseGeneratedOption.Identity);
                });
            }
            // The "2012" manifest token selects SQL Server 2012 store types for the SSDL.
            DbModel model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2012"));

            var edmx = new StringBuilder();
            // Disposing the writer flushes it, so the builder holds the whole EDMX before it is
            // parsed.
            using (var writer = XmlWriter.Create(edmx)) EdmxWriter.WriteEdmx(model, writer);
            XDocument doc = XDocument.Parse(edmx.ToString());
            XElement csdl = doc.Descendants(Csdl + "Schema").Single();
            XElement ssdl = doc.Descendants(Ssdl + "Schema").Single();
            XElement msl = doc.Descendants(Msl + "Mapping").Single();
            // Only the saved .ssdl carries this Provider value; the --sql branch does not read it.
            ssdl.SetAttributeValue("Provider", "SqlServerStandIn");

            // The flag must be the fourth argument and the file the fifth, and this branch returns
            // before any function imports are added.
            if (args.Length > 3 && args[3] == "--sql")
            {
                File.WriteAllText(args[4], Tables(ssdl));
                return 0;
            }
            // Only public instance methods declared on the context itself that return
            // ObjectResult<T> become function imports; inherited methods and other return types
            // are skipped.
            foreach (MethodInfo m in context.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly)
                .Where(m => m.ReturnType.IsGenericType && m.ReturnType.GetGenericTypeDefinition() == typeof(ObjectResult<>)))
                AddFunctionImport(m, csdl, ssdl, msl);
            // For example, the prefix "out/Model" gives out/Model.csdl, out/Model.ssdl and
            // out/Model.msl.
            csdl.Save(args[2] + ".csdl");
            ssdl.Save(args[2] + ".ssdl");
            msl.Save(args[2] + ".msl");
            return 0;
        }

        static bool IsScalar(Type t)
        {
            // Unwrapping first makes int? and DateTime? count as scalar; other arrays, classes and
            // collections do not.
            t = Nullable.GetUnderlyingType(t) ?? t;
            return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(decimal) || t == typeof(DateTime)
                || t == typeof(DateTimeOffset) || t == typeof(TimeSpan) || t == typeof(Guid) || t == typeof(byte[]);
        }

        static string KeyOf(Type e)
        {
            var names = e.GetProperties().Where(p => IsScalar(p.PropertyType)).Select(p => p.Name).ToList();
            // For example, a class with CODE_ID and LOGICALREF gets LOGICALREF, and one with
            // NAME_ID and TEXT gets NAME_ID; otherwise the first scalar property is used, and a
            // class with none throws.
            return Keys.FirstOrDefault(names.Contains) ?? names.FirstOrDefault(n => n.EndsWith("_ID")) ?? names[0];
        }

        // One stored procedure: its function in the SSDL, a FunctionImport returning a complex type
        // of its result class in the CSDL, and the mapping of both. Parameter names as EF passes them.
        static void AddFunctionImport(MethodInfo m, XElement csdl, XElement ssdl, XElement msl)
        {
            // The result class's scalar properties become the complex type's properties and are
            // mapped to result columns of the same names.
            Type result = m.ReturnType.GetGenericArguments()[0];
            string conceptual = csdl.Attribute("Namespace").Value, store = ssdl.Attribute("Namespace").Value;
            csdl.Add(new XElement(Csdl + "ComplexType", new XAttribute("Name", result.Name),
                new XAttribute(XNamespace.Get("http://schemas.microsoft.com/ado/2013/11/edm/customannotation") + "ClrType", result.AssemblyQualifiedName),
                result.GetProperties().Where(p => IsScalar(p.PropertyType)).Select(p => new XElement(Csdl + "Property",
                    new XAttribute("Name", p.Name), new XAttribute("Type", EdmType(p.PropertyType)),
                    new XAttribute("Nullable", Nullable.GetUnderlyingType(p.PropertyType) != null || !p.PropertyType.IsValueType)))));
            // For example, "firmNo" becomes "FirmNo" and int? becomes int, so the store parameter
            // type is "int".
            var parameters = m.GetParameters().Select(p => new { Name = char.ToUpperInvariant(p.Name[0]) + p.Name.Substring(1), Type = Nullable.GetUnderlyingType(p.ParameterType) ?? p.ParameterType }).ToList();
            csdl.Element(Csdl + "EntityContainer").Add(new XElement(Csdl + "FunctionImport",
                new XAttribute("Name", m.Name), new XAttribute("ReturnType", "Collection(" + conceptual + "." + result.Name + ")"),
                parameters.Select(p => new XElement(Csdl + "Parameter", new XAttribute("Name", p.Name), new XAttribute("Mode", "In"), new XAttribute("Type", EdmType(p.Type))))));
            // The store function is a non-composable procedure in dbo, named as the context
            // method.
            ssdl.Add(new XElement(Ssdl + "Function", new XAttribute("Name", m.Name), new XAttribute("Aggregate", false),
                new XAttribute("BuiltIn", false), new XAttribute("NiladicFunction", false), new XAttribute("IsComposable", false),
                new XAttribute("ParameterTypeSemantics", "AllowImplicitConversion"), new XAttribute("Schema", "dbo"),
                parameters.Select(p => new XElement(Ssdl + "Parameter", new XAttribute("Name", p.Name), new XAttribute("Mode", "In"), new XAttribute("Type", StoreType(p.Type))))));
            // The store function is referenced through the SSDL namespace, the complex type
            // through the CSDL one.
            msl.Element(Msl + "EntityContainerMapping").Add(new XElement(Msl + "FunctionImportMapping",
                new XAttribute("FunctionImportName", m.Name), new XAttribute("FunctionName", store + "." + m.Name),
                new XElement(Msl + "ResultMapping", new XElement(Msl + "ComplexTypeMapping", new XAttribute("TypeName", conceptual + "." + result.Name),
                    result.GetProperties().Where(p => IsScalar(p.PropertyType)).Select(p => new XElement(Msl + "ScalarProperty", new XAttribute("Name", p.Name), new XAttribute("ColumnName", p.Name)))))));
        }

        static string EdmType(Type t)
        {
            t = Nullable.GetUnderlyingType(t) ?? t;
            // Most CLR names, such as Int32, String or Boolean, equal the EDM primitive names;
            // byte[] and TimeSpan are renamed because theirs do not.
            return t == typeof(byte[]) ? "Binary" : t == typeof(float) ? "Single" : t == typeof(TimeSpan) ? "Time" : t.Name;
        }

        /// <summary>
        /// Callers pass an already unwrapped type; every type not listed, such as string or Guid,
        /// falls through to nvarchar.
        /// </summary>
        static string StoreType(Type t) =>
            t == typeof(int) ? "int" : t == typeof(long) ? "bigint" : t == typeof(short) ? "smallint" : t == typeof(byte) ? "tinyint"
            : t == typeof(bool) ? "bit" : t == typeof(DateTime) ? "datetime" : t == typeof(decimal) ? "decimal"
            : t == typeof(double) ? "float" : "nvarchar";

        /// <summary>
        /// The match ignores case, so "tbl_x" counts; names without these prefixes get no identity
        /// key and no CREATE TABLE.
        /// </summary>
        static bool IsTable(string name) =>
            new[] { "TBL_", "SBT_", "LG_", "NETPAKET_", "MMX_" }.Any(p => name.StartsWith(p, StringComparison.OrdinalIgnoreCase));

        // CREATE TABLE statements for MariaDB: SQL Server's types as MariaDB's (bit as TINYINT(1)),
        // identity keys as AUTO_INCREMENT.
        static string Tables(XElement ssdl)
        {
            var sql = new StringBuilder();
            foreach (XElement set in ssdl.Element(Ssdl + "EntityContainer").Elements(Ssdl + "EntitySet"))
            {
                // An entity set without a Table attribute takes its own name as the table name.
                string table = (string)set.Attribute("Table") ?? (string)set.Attribute("Name");
                if (!IsTable(table)) continue;
                // For example, "CodeFirstDatabaseSchema.TBL_X" gives "TBL_X"; Single then throws
                // unless exactly one SSDL type has that name.
                string typeName = set.Attribute("EntityType").Value.Split('.').Last();
                XElement type = ssdl.Elements(Ssdl + "EntityType").Single(t => (string)t.Attribute("Name") == typeName);
                var keys = type.Element(Ssdl + "Key").Elements(Ssdl + "PropertyRef").Select(k => (string)k.Attribute("Name")).ToList();
                // A column without a Nullable attribute is written as NULL, and store-generated
                // identities become AUTO_INCREMENT.
                var columns = type.Elements(Ssdl + "Property").Select(p =>
                    "  `" + p.Attribute("Name").Value + "` " + ColumnType(p, keys.Contains(p.Attribute("Name").Value))
                    + ((string)p.Attribute("Nullable") == "false" ? " NOT NULL" : " NULL")
                    + ((string)p.Attribute("StoreGeneratedPattern") == "Identity" ? " AUTO_INCREMENT" : ""));
                // The PRIMARY KEY clause follows the columns, e.g. CREATE TABLE `TBL_X` (`ID` INT
                // NOT NULL AUTO_INCREMENT, PRIMARY KEY (`ID`)).
                sql.Append("CREATE TABLE `").Append(table).Append("` (\n")
                   .Append(string.Join(",\n", columns.Concat(new[] { "  PRIMARY KEY (" + string.Join(", ", keys.Select(k => "`" + k + "`")) + ")" })))
                   .Append("\n);\n\n");
            }
            return sql.ToString();
        }

        static string ColumnType(XElement p, bool key)
        {
            // For example, "nvarchar(max)" becomes "nvarchar", so it reaches the string default
            // below.
            string type = p.Attribute("Type").Value.Replace("(max)", "");
            string length = (string)p.Attribute("MaxLength");
            switch (type)
            {
                case "int": return "INT";
                case "bigint": return "BIGINT";
                case "smallint": return "SMALLINT";
                // UNSIGNED keeps SQL Server's tinyint range of 0 to 255.
                case "tinyint": return "TINYINT UNSIGNED";
                case "bit": return "TINYINT(1)";
                case "float": return "DOUBLE";
                case "real": return "FLOAT";
                // Every decimal gets the same precision, whatever the SSDL says.
                case "decimal": case "numeric": return "DECIMAL(19,4)";
                case "datetime": case "datetime2": case "smalldatetime": return "DATETIME(3)";
                case "date": return "DATE";
                case "time": return "TIME";
                case "uniqueidentifier": return "CHAR(36)";
                case "varbinary": case "binary": case "image": return "LONGBLOB";
                // Key strings get VARCHAR(255) because MariaDB cannot index LONGTEXT whole; others
                // use MaxLength, e.g. 50 gives VARCHAR(50), and a missing or "Max" length gives
                // LONGTEXT.
                default: return key ? "VARCHAR(255)" : length != null && length != "Max" ? "VARCHAR(" + length + ")" : "LONGTEXT";
            }
        }
    }
}
