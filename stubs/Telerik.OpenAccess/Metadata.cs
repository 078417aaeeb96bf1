// Stand-in for the ORM's metadata and fluent mapping: records, for each mapped type, its table,
// its columns in mapping order and its identity.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using Telerik.OpenAccess.Metadata.Fluent;

namespace Telerik.OpenAccess.Metadata
{
    /// <summary>
    /// Records, for each mapped type, its table (the type name unless ToTable renames it),
    /// MapType's columns in order and its identity; GetModel wraps the list PrepareMapping returns.
    /// </summary>
    public enum KeyGenerator
    {
        Autoinc
    }

    public class MetadataContainer
    {
        internal IList<MappingConfiguration> Mappings { get; }

        internal MetadataContainer(IList<MappingConfiguration> mappings)
        {
            Mappings = mappings;
        }
    }
}

namespace Telerik.OpenAccess.Metadata.Fluent
{
    public abstract class FluentMetadataSource
    {
        protected abstract IList<MappingConfiguration> PrepareMapping();

        public MetadataContainer GetModel()
        {
            return new MetadataContainer(PrepareMapping());
        }
    }

    public class MappingConfiguration
    {
        internal Type Type { get; set; }
        internal string Table { get; set; }
        internal List<PropertyInfo> Columns { get; } = new List<PropertyInfo>();
        internal PropertyInfo Identity { get; set; }
    }

    public class MappingConfiguration<T> : MappingConfiguration
    {
        public MappingConfiguration()
        {
            Type = typeof(T);
            Table = Type.Name;
        }

        /// <summary>
        /// The properties listed in the anonymous type become the columns, in that order.
        /// </summary>
        public MappingConfiguration<T> MapType(Expression<Func<T, object>> properties)
        {
            Columns.AddRange(((NewExpression)properties.Body).Arguments.Select(a => (PropertyInfo)((MemberExpression)a).Member));
            return this;
        }

        public MappingConfiguration<T> ToTable(string name)
        {
            Table = name;
            return this;
        }

        public PropertyConfiguration HasProperty(Expression<Func<T, object>> property)
        {
            // A value-type property arrives boxed inside a Convert node, which is unwrapped here.
            Expression body = property.Body is UnaryExpression convert ? convert.Operand : property.Body;
            return new PropertyConfiguration(this, (PropertyInfo)((MemberExpression)body).Member);
        }
    }

    public class PropertyConfiguration
    {
        private readonly MappingConfiguration _mapping;
        private readonly PropertyInfo _property;

        internal PropertyConfiguration(MappingConfiguration mapping, PropertyInfo property)
        {
            _mapping = mapping;
            _property = property;
        }

        public void IsIdentity(KeyGenerator keyGenerator)
        {
            // keyGenerator is ignored; SchemaHandler always declares the identity column
            // AUTOINCREMENT.
            _mapping.Identity = _property;
        }
    }
}

namespace Telerik.OpenAccess.Metadata.Fluent.Advanced
{
    // Imported by src/ and called nothing from.
    public class AdvancedMarker
    {
    }
}
