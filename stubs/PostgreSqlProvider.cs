// Stand-in for an Entity Framework 4 provider for PostgreSQL (none is served for .NET's own System.Data.Entity):
// a provider factory registered in Web.config, its services and manifest, and SQL for the command trees the app's
// queries and SaveChanges produce. Connections, commands and the wire work are Npgsql's. It also hands Mono's
// System.Data.Entity the schema resources it ships without, from the EntityFramework 6 package's assembly.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Xml;
using Npgsql;

namespace Stubs.PostgreSql
{
    public sealed class PgProviderFactory : DbProviderFactory, IServiceProvider
    {
        public static readonly PgProviderFactory Instance = new PgProviderFactory();

        static PgProviderFactory()
        {
            AppDomain.CurrentDomain.ResourceResolve += (sender, e) =>
                e.Name.StartsWith("System.Data.Resources.") ? typeof(System.Data.Entity.DbContext).Assembly : null;
        }

        public override DbConnection CreateConnection() { return NpgsqlFactory.Instance.CreateConnection(); }
        public override DbCommand CreateCommand() { return NpgsqlFactory.Instance.CreateCommand(); }
        public override DbParameter CreateParameter() { return NpgsqlFactory.Instance.CreateParameter(); }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(DbProviderServices) ? PgProviderServices.Instance : null;
        }
    }

    public sealed class PgProviderServices : DbProviderServices
    {
        public static readonly PgProviderServices Instance = new PgProviderServices();

        protected override string GetDbProviderManifestToken(DbConnection connection) { return "pg"; }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken) { return new PgProviderManifest(); }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            var command = NpgsqlFactory.Instance.CreateCommand();
            foreach (var parameter in commandTree.Parameters)
                command.Parameters.Add(new NpgsqlParameter { ParameterName = parameter.Key });
            command.CommandText = new SqlGenerator(command).Generate(commandTree);
            return CreateCommandDefinition(command);
        }
    }

    /// <summary>Writes one sub-select per query node; every constant becomes a parameter.</summary>
    internal class SqlGenerator
    {
        private readonly DbCommand command;

        public SqlGenerator(DbCommand command) { this.command = command; }

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return "SELECT * FROM " + Sql(query.Query) + " AS \"Result\"";
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>().ToList();
                return string.Format("INSERT INTO {0} ({1}) VALUES ({2})", Sql(insert.Target.Expression),
                    string.Join(", ", sets.Select(Column)),
                    string.Join(", ", sets.Select(s => Sql(s.Value))));
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
                return string.Format("UPDATE {0} AS {1} SET {2} WHERE {3}", Sql(update.Target.Expression),
                    Quote(update.Target.VariableName),
                    string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s =>
                        Column(s) + " = " + Sql(s.Value))),
                    Sql(update.Predicate));
            throw new NotSupportedException(tree.GetType().Name);
        }

        private string Sql(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Scan:
                    return Quote(((DbScanExpression)e).Target.Name);
                case DbExpressionKind.Filter:
                    var filter = (DbFilterExpression)e;
                    return "(SELECT * FROM " + From(filter.Input) + " WHERE " + Sql(filter.Predicate) + ")";
                case DbExpressionKind.Project:
                    var project = (DbProjectExpression)e;
                    var columns = ((RowType)project.Projection.ResultType.EdmType).Properties;
                    var values = ((DbNewInstanceExpression)project.Projection).Arguments;
                    return "(SELECT " + string.Join(", ", values.Select((v, i) => Sql(v) + " AS " + Quote(columns[i].Name)))
                        + " FROM " + From(project.Input) + ")";
                case DbExpressionKind.Limit:
                    var limit = (DbLimitExpression)e;
                    return "(SELECT * FROM " + Sql(limit.Argument) + " AS \"Limit\" LIMIT " + Sql(limit.Limit) + ")";
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    return Quote(((DbVariableReferenceExpression)property.Instance).VariableName) + "." + Quote(property.Property.Name);
                case DbExpressionKind.Equals:
                    var comparison = (DbComparisonExpression)e;
                    return "(" + Sql(comparison.Left) + " = " + Sql(comparison.Right) + ")";
                case DbExpressionKind.And:
                    var and = (DbAndExpression)e;
                    return "(" + Sql(and.Left) + " AND " + Sql(and.Right) + ")";
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Constant:
                    var name = "c" + command.Parameters.Count;
                    command.Parameters.Add(new NpgsqlParameter(name, ((DbConstantExpression)e).Value));
                    return "@" + name;
                case DbExpressionKind.Null:
                    return "NULL";
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        private static string Column(DbSetClause clause)
        {
            return Quote(((DbPropertyExpression)clause.Property).Property.Name);
        }

        private string From(DbExpressionBinding binding)
        {
            return Sql(binding.Expression) + " AS " + Quote(binding.VariableName);
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }

    public sealed class PgProviderManifest : DbXmlEnabledProviderManifest
    {
        private const string Xml = @"<ProviderManifest Namespace=""PostgreSql"" xmlns=""http://schemas.microsoft.com/ado/2006/04/edm/providermanifest""><Types>
<Type Name=""int4"" PrimitiveTypeKind=""Int32"" /><Type Name=""int8"" PrimitiveTypeKind=""Int64"" />
<Type Name=""text"" PrimitiveTypeKind=""String""><FacetDescriptions><MaxLength DefaultValue=""1073741823"" Constant=""true"" /><Unicode DefaultValue=""true"" Constant=""true"" /><FixedLength DefaultValue=""false"" Constant=""true"" /></FacetDescriptions></Type>
<Type Name=""timestamp"" PrimitiveTypeKind=""DateTime""><FacetDescriptions><Precision Minimum=""0"" Maximum=""6"" DefaultValue=""6"" Constant=""false"" /></FacetDescriptions></Type>
</Types></ProviderManifest>";

        public PgProviderManifest() : base(XmlReader.Create(new StringReader(Xml))) { }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            var kind = ((PrimitiveType)storeType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(PrimitiveType.GetEdmPrimitiveType(kind));
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var kind = ((PrimitiveType)edmType.EdmType).PrimitiveTypeKind;
            return TypeUsage.CreateDefaultTypeUsage(GetStoreTypes().First(t => t.PrimitiveTypeKind == kind));
        }

        protected override XmlReader GetDbInformation(string informationType) { return null; }
    }
}
