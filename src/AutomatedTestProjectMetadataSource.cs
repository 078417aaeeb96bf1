/*
 * Supplies the fluent mapping model read by the data context: Product maps to a Products table
 * holding only ID, Price and ProductName, with ID as an auto-incremented identity.
 */
using System.Collections.Generic;
using System.Linq.Expressions;
using Telerik.OpenAccess.Metadata;
using Telerik.OpenAccess.Metadata.Fluent;
using Telerik.OpenAccess.Metadata.Fluent.Advanced;

namespace AutomatedTestProject
{
    public class AutomatedTestProjectMetadataSource : FluentMetadataSource
    {
        protected override IList<MappingConfiguration> PrepareMapping()
        {
            var mappingConfigurations = new List<MappingConfiguration>();

            var productMapping = new MappingConfiguration<Product>();
            // Only the members named in the anonymous type become columns.
            productMapping.MapType(x => new { x.ID, x.Price, x.ProductName }).ToTable("Products");
            // Autoinc leaves key generation to the database, so new products need no ID set in
            // code.
            productMapping.HasProperty(x => x.ID).IsIdentity(KeyGenerator.Autoinc);
            mappingConfigurations.Add(productMapping);

            return mappingConfigurations;
        }
    }
}
