using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using ArtOfTest.WebAii.Core;
using ArtOfTest.WebAii.Design;
using Mono.Data.Sqlite;
using AutomatedTestProject;

namespace Example
{
    /// <summary>
    /// Does the test runner's part: opens the search page of the site in the folder given as the
    /// first argument, runs the coded steps of SetDateViaCode and reads the pages back; then
    /// updates the schema, stores the products given after the folder as Name=Price and lists
    /// every stored product.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            var manager = new Manager();
            manager.LaunchNewBrowser();
            manager.ActiveBrowser.NavigateTo(Path.Combine(args[0], "search.html"));

            var test = new SetDateViaCode();
            foreach (MethodInfo step in typeof(SetDateViaCode).GetMethods())
            {
                if (step.GetCustomAttribute<CodedStepAttribute>() != null)
                    step.Invoke(test, null);
            }
            Console.WriteLine("Check-in: " + test.Pages.HotelsBookDirectAnd.CheckInDateText.Value);
            Console.WriteLine("Check-out: " + test.Pages.HotelsBookDirectAnd.CheckOutDateText.Value);
            Console.WriteLine("Suggestion: " + test.Pages.HotelsBookDirectAnd0.DenverLink.TextContent);

            manager.ActiveBrowser.NavigateTo(Path.Combine(args[0], "hotels.html"));
            Console.WriteLine("Heading: " + test.Pages.BestwesternComTheWorldS.x12DenverH2Tag.TextContent);

            var context = new AutomatedTestProjectContext();
            context.UpdateSchema();
            using (var connection = new SqliteConnection("Data Source=FluentMappingDatabase"))
            {
                connection.Open();
                foreach (string product in args.Skip(1))
                {
                    string[] parts = product.Split('=');
                    using (SqliteCommand command = connection.CreateCommand())
                    {
                        command.CommandText = "INSERT INTO Products (ProductName, Price) VALUES (@name, @price)";
                        command.Parameters.AddWithValue("@name", parts[0]);
                        command.Parameters.AddWithValue("@price", decimal.Parse(parts[1], CultureInfo.InvariantCulture));
                        command.ExecuteNonQuery();
                    }
                }
            }
            foreach (Product product in context.Products)
                Console.WriteLine("Product " + product.ID + ": " + product.ProductName + ", " + product.Price);
        }
    }
}
