// Stand-in (see PgProviderFactory): the EF4 provider services, with a provider manifest
// that holds only the store types this project's two schemas use.
using System;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;

namespace PgEF4Provider
{
    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "15";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new PgProviderManifest();
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand command = PgProviderFactory.Instance.CreateCommand();
            command.CommandText = new PgSqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        const string Manifest = @"<ProviderManifest Namespace=""PgSql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
<Type Name=""int4"" PrimitiveTypeKind=""Int32"" />
<Type Name=""timestamp"" PrimitiveTypeKind=""DateTime""><FacetDescriptions><Precision DefaultValue=""6"" Constant=""true"" /></FacetDescriptions></Type>
<Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions>
<MaxLength DefaultValue=""1073741823"" Constant=""true"" /><Unicode DefaultValue=""true"" Constant=""true"" /><FixedLength DefaultValue=""false"" Constant=""true"" />
</FacetDescriptions></Type>
</Types></ProviderManifest>";

        public PgProviderManifest()
            : base(XmlReader.Create(new StringReader(Manifest)))
        {
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            PrimitiveTypeKind kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType)
        {
            // Every information request throws NotSupportedException here, whereas EF's own
            // provider manifests return their store schema definition and mapping XML. Anything
            // that asks this manifest for them fails.
            throw new NotSupportedException(informationType);
        }
    }
}
