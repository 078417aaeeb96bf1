/*
 * Checks UpdateSchema on a SQLite file named FluentMappingDatabase in the working directory: it
 * creates the file and the Products table when they are absent, keeps rows when run again, and
 * adds a missing Price column without losing data. Sql returns each row's first column as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Mono.Data.Sqlite;
using Xunit;

namespace AutomatedTestProject.Tests
{
    public class ContextTests
    {
        // Each test starts in a working directory of its own, without the database.
        public ContextTests()
        {
            // The file name is relative, so a new empty current directory leaves each test without
            // a database; xUnit builds the class anew for every test.
            Environment.CurrentDirectory = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
        }

        /// <summary>
        /// A plain Data Source creates a missing file, which lets the second test build an older
        /// table first; statements that return no rows give an empty list.
        /// </summary>
        private static List<string> Sql(string sql)
        {
            var rows = new List<string>();
            using (var connection = new SqliteConnection("Data Source=FluentMappingDatabase"))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = sql;
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        rows.Add(reader.GetString(0));
                }
            }
            return rows;
        }

        [Fact]
        public void UpdateSchemaCreatesTheDatabaseAndKeepsItsProducts()
        {
            new AutomatedTestProjectContext().UpdateSchema();
            Assert.Equal(new[] { "ID", "Price", "ProductName" }, Sql("SELECT name FROM pragma_table_info('Products')"));
            Assert.Empty(new AutomatedTestProjectContext().Products);

            Sql("INSERT INTO Products (ProductName, Price) VALUES ('Soap', 2.5), ('Towel', 12.99)");
            new AutomatedTestProjectContext().UpdateSchema();

            var products = new AutomatedTestProjectContext().Products.ToList();
            // The INSERT gives no ID, so 1 and 2 come from the autoincrement key, and both rows
            // survive the second UpdateSchema.
            Assert.Equal(new[] { 1, 2 }, products.Select(p => p.ID));
            Assert.Equal(new[] { "Soap", "Towel" }, products.Select(p => p.ProductName));
            Assert.Equal(new[] { 2.5m, 12.99m }, products.Select(p => p.Price));
        }

        [Fact]
        public void UpdateSchemaAddsWhatTheDatabaseLacks()
        {
            Sql("CREATE TABLE Products (ID INTEGER PRIMARY KEY AUTOINCREMENT, ProductName VARCHAR); INSERT INTO Products (ProductName) VALUES ('Soap')");
            new AutomatedTestProjectContext().UpdateSchema();

            // ADD COLUMN appends, so Price follows the columns already there.
            Assert.Equal(new[] { "ID", "ProductName", "Price" }, Sql("SELECT name FROM pragma_table_info('Products')"));
            Assert.Equal("Soap", new AutomatedTestProjectContext().Products.Single().ProductName);
        }
    }
}
