/*
 * Provides a data context for a local SQL Server Express database, using integrated Windows
 * security, the mssql backend and the fluent mapping model. The model is built once in static
 * fields and shared by every instance. Products queries all mapped products, and UpdateSchema
 * brings the database schema in line with the model.
 */
using System;
using System.Linq;
using Telerik.OpenAccess;


namespace AutomatedTestProject
{
    public class AutomatedTestProjectContext : OpenAccessContext
    {

        private const String DbConnection = @"data source=.\sqlexpress;initial catalog=FluentMappingDatabase;integrated security=True";

        // define the backend configuration
        private static BackendConfiguration backendConfiguration = new BackendConfiguration() {
            Backend = "mssql"

        };

        // get metadata
        private static Telerik.OpenAccess.Metadata.MetadataContainer metadataContainer = new AutomatedTestProjectMetadataSource().GetModel();

        public AutomatedTestProjectContext()
            : 
            base(DbConnection, backendConfiguration, metadataContainer)
        {
        }

        public IQueryable<Product> Products 
        {
            get
            {
                return this.GetAll<Product>();
            }
        }

        /// <summary>
        /// Generates the database schema.
        /// </summary>
        public void UpdateSchema()
        {
            ISchemaHandler handler = this.GetSchemaHandler();

            string script = null;

            // Asks first for a script that updates the existing database. If that throws, the
            // database is created and a full creation script is made instead. If that also fails,
            // the bare throw rethrows the first exception.
            try
            {
                script = handler.CreateUpdateDDLScript(null);
            }
            catch
            {
                bool throwException = false;
                try
                {
                    handler.CreateDatabase();
                    script = handler.CreateDDLScript();
                }
                catch
                {
                    throwException = true;
                }
                if (throwException)
                    throw;
            }
            // A null or empty script means the schema already matches, so nothing runs.
            if (!string.IsNullOrEmpty(script))
                handler.ExecuteDDLScript(script);

        }
    }
}
