// Stand-in for the ORM's context and schema handler, and for the SQL Server database: the
// database that the connection string's initial catalog names is a SQLite file of that name in
// the working directory.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Mono.Data.Sqlite;
using Telerik.OpenAccess.Metadata;
using Telerik.OpenAccess.Metadata.Fluent;

namespace Telerik.OpenAccess
{
    public class BackendConfiguration
    {
        public string Backend { get; set; }
    }

    public interface ISchemaHandler
    {
        string CreateUpdateDDLScript(object properties);
        void CreateDatabase();
        string CreateDDLScript();
        void ExecuteDDLScript(string script);
    }

    public class OpenAccessContext
    {
        internal string Database { get; }
        internal MetadataContainer Metadata { get; }

        public OpenAccessContext(string connectionString, BackendConfiguration backendConfiguration, MetadataContainer metadataContainer)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            Database = Path.GetFullPath((string)builder["initial catalog"]);
            Metadata = metadataContainer;
        }

        /// <summary>
        /// Opens the database, failing when it does not exist.
        /// </summary>
        internal SqliteConnection Open()
        {
            // FailIfMissing stops SQLite from creating an empty file, so opening a missing
            // database throws instead.
            var connection = new SqliteConnection("Data Source=" + Database + ";FailIfMissing=True");
            connection.Open();
            return connection;
        }

        public IQueryable<T> GetAll<T>() where T : new()
        {
            MappingConfiguration mapping = Metadata.Mappings.Single(m => m.Type == typeof(T));
            var items = new List<T>();
            using (SqliteConnection connection = Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = "SELECT " + string.Join(", ", mapping.Columns.Select(c => c.Name)) + " FROM " + mapping.Table;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        var item = new T();
                        for (int i = 0; i < mapping.Columns.Count; i++)
                        {
                            object value = reader.GetValue(i);
                            mapping.Columns[i].SetValue(item, value is DBNull ? null : Convert.ChangeType(value, mapping.Columns[i].PropertyType));
                        }
                        items.Add(item);
                    }
                }
            }
            return items.AsQueryable();
        }

        public ISchemaHandler GetSchemaHandler()
        {
            return new SchemaHandler(this);
        }
    }

    internal class SchemaHandler : ISchemaHandler
    {
        private readonly OpenAccessContext _context;

        public SchemaHandler(OpenAccessContext context)
        {
            _context = context;
        }

        /// <summary>
        /// The statements that create each missing table and add each missing column; empty when
        /// the database matches the model. Throws when the database does not exist.
        /// </summary>
        public string CreateUpdateDDLScript(object properties)
        {
            var script = new StringBuilder();
            using (SqliteConnection connection = _context.Open())
            {
                foreach (MappingConfiguration mapping in _context.Metadata.Mappings)
                {
                    var existing = new List<string>();
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "SELECT name FROM pragma_table_info(@table)";
                        command.Parameters.AddWithValue("@table", mapping.Table);
                        using (SqliteDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                                existing.Add(reader.GetString(0));
                        }
                    }
                    // No columns means no table; otherwise only absent columns, compared
                    // case-insensitively, are added, and none is dropped or changed.
                    if (existing.Count == 0)
                        script.Append(CreateTable(mapping));
                    else
                        foreach (PropertyInfo column in mapping.Columns.Where(c => !existing.Contains(c.Name, StringComparer.OrdinalIgnoreCase)))
                            script.Append("ALTER TABLE " + mapping.Table + " ADD COLUMN " + Column(mapping, column) + ";\n");
                }
            }
            return script.ToString();
        }

        public void CreateDatabase()
        {
            if (File.Exists(_context.Database))
                throw new InvalidOperationException("The database " + _context.Database + " already exists.");
            SqliteConnection.CreateFile(_context.Database);
        }

        public string CreateDDLScript()
        {
            return string.Concat(_context.Metadata.Mappings.Select(CreateTable));
        }

        public void ExecuteDDLScript(string script)
        {
            using (SqliteConnection connection = _context.Open())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = script;
                command.ExecuteNonQuery();
            }
        }

        private static string CreateTable(MappingConfiguration mapping)
        {
            return "CREATE TABLE " + mapping.Table + " (" + string.Join(", ", mapping.Columns.Select(c => Column(mapping, c))) + ");\n";
        }

        private static string Column(MappingConfiguration mapping, PropertyInfo column)
        {
            if (column == mapping.Identity)
                return column.Name + " INTEGER PRIMARY KEY AUTOINCREMENT";
            // Any type other than string or decimal becomes INTEGER.
            return column.Name + (column.PropertyType == typeof(string) ? " VARCHAR" : column.PropertyType == typeof(decimal) ? " DECIMAL" : " INTEGER");
        }
    }
}
