// Part of the SQL Server stand-in (see SqliteDbConfiguration.cs). The entities name SQL Server's
// column type "ntext" ([Column(TypeName = "NText")]), which the SQLite provider manifest lacks, so EF
// would refuse to build the model. These wrappers give the SQLite provider a manifest that also knows
// "ntext" (an unbounded Unicode string, stored as TEXT) and otherwise hand every call to SQLite's own
// provider services and manifest.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Xml;
using System.Xml.Linq;

namespace SqlServerStandIn
{
    /// <summary>
    /// DbCreateDatabase and DbDeleteDatabase are not overridden, so those calls reach
    /// DbProviderServices' base versions, which throw ProviderIncompatibleException; SQL Server's
    /// provider creates and drops the database.
    /// </summary>
    internal sealed class SqlServerTypeNamesServices : DbProviderServices
    {
        private readonly DbProviderServices _inner;

        public SqlServerTypeNamesServices(DbProviderServices inner)
        {
            _inner = inner;
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var manifest = providerManifest as SqlServerTypeNamesManifest;
            return _inner.CreateCommandDefinition(manifest != null ? manifest.Inner : providerManifest, commandTree);
        }

        /// <summary>
        /// The token is SQLite's own, not a SQL Server version token like the ones
        /// SqlProviderServices returns.
        /// </summary>
        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return _inner.GetProviderManifestToken(connection);
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqlServerTypeNamesManifest(_inner.GetProviderManifest(manifestToken));
        }

        protected override void SetDbParameterValue(DbParameter parameter, TypeUsage parameterType, object value)
        {
            _inner.SetParameterValue(parameter, parameterType, value);
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return _inner.DatabaseExists(connection, commandTimeout, storeItemCollection);
        }

        public override object GetService(Type type, object key)
        {
            return _inner.GetService(type, key);
        }

        public override IEnumerable<object> GetServices(Type type, object key)
        {
            return _inner.GetServices(type, key);
        }
    }

    internal sealed class SqlServerTypeNamesManifest : DbXmlEnabledProviderManifest
    {
        private const string SQLiteManifestResource = "System.Data.SQLite.SQLiteProviderServices.ProviderManifest.xml";

        public SqlServerTypeNamesManifest(DbProviderManifest inner) : base(ManifestWithNText(inner))
        {
            Inner = inner;
        }

        public DbProviderManifest Inner { get; private set; }

        // SQLite's manifest XML with one more type at the end of <Types> (the order of the types
        // decides lookups, so the existing ones keep their precedence).
        private static XmlReader ManifestWithNText(DbProviderManifest inner)
        {
            XDocument doc;
            using (var stream = inner.GetType().Assembly.GetManifestResourceStream(SQLiteManifestResource))
                doc = XDocument.Load(stream);
            var ns = doc.Root.Name.Namespace;
            doc.Root.Element(ns + "Types").Add(
                new XElement(ns + "Type", new XAttribute("Name", "ntext"), new XAttribute("PrimitiveTypeKind", "String"),
                    new XElement(ns + "FacetDescriptions",
                        new XElement(ns + "MaxLength", new XAttribute("DefaultValue", "1073741823"), new XAttribute("Constant", "true")),
                        new XElement(ns + "Unicode", new XAttribute("DefaultValue", "true"), new XAttribute("Constant", "true")),
                        new XElement(ns + "FixedLength", new XAttribute("DefaultValue", "false"), new XAttribute("Constant", "true")))));
            return XmlReader.Create(new StringReader(doc.ToString()));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            return Inner.GetInformation(informationType);
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            if (storeType.EdmType.Name == "ntext")
                return TypeUsage.CreateStringTypeUsage(PrimitiveType.GetEdmPrimitiveType(PrimitiveTypeKind.String), true, false);
            return Inner.GetEdmType(storeType);
        }

        // SQLite's answer, rebuilt on this manifest's own instance of the store type.
        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var usage = Inner.GetStoreType(edmType);
            var type = StoreTypeNameToStorePrimitiveType[usage.EdmType.Name];
            Facet maxLength, fixedLength, unicode, precision, scale;
            switch (type.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.String:
                    var isUnicode = !Has(usage, "Unicode", out unicode) || (bool)unicode.Value;
                    var isFixed = Has(usage, "FixedLength", out fixedLength) && (bool)fixedLength.Value;
                    return Has(usage, "MaxLength", out maxLength) && !maxLength.IsUnbounded
                        ? TypeUsage.CreateStringTypeUsage(type, isUnicode, isFixed, (int)maxLength.Value)
                        : TypeUsage.CreateStringTypeUsage(type, isUnicode, isFixed);
                case PrimitiveTypeKind.Binary:
                    var isFixedBinary = Has(usage, "FixedLength", out fixedLength) && (bool)fixedLength.Value;
                    return Has(usage, "MaxLength", out maxLength) && !maxLength.IsUnbounded
                        ? TypeUsage.CreateBinaryTypeUsage(type, isFixedBinary, (int)maxLength.Value)
                        : TypeUsage.CreateBinaryTypeUsage(type, isFixedBinary);
                case PrimitiveTypeKind.Decimal:
                    return Has(usage, "Precision", out precision) && Has(usage, "Scale", out scale)
                        ? TypeUsage.CreateDecimalTypeUsage(type, (byte)precision.Value, (byte)scale.Value)
                        : TypeUsage.CreateDecimalTypeUsage(type);
                case PrimitiveTypeKind.DateTime:
                    return TypeUsage.CreateDateTimeTypeUsage(type, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(type);
            }
        }

        private static bool Has(TypeUsage usage, string name, out Facet facet)
        {
            return usage.Facets.TryGetValue(name, false, out facet) && (facet.Value != null || facet.IsUnbounded);
        }
    }
}
