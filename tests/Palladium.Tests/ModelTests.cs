/*
 * Checks the stored-procedure wrapper and the entity model of the MivezaSampleEnterprise context
 * without needing a reachable server. The wrapper tests compare the command text from
 * GetExecuteSqlCommand, and the parameters it binds, against the names, values and types added.
 * The model tests collect every DbSet entity type of the context, apply its OnModelCreating
 * through a subclass, and build and compile the model against a SQL Server provider manifest
 * rather than a live connection. They then inspect the store schema, or attach entities to a
 * context built on that compiled model.
 */
using System;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Linq;
using System.Linq;
using Palladium.Model;
using Xunit;
using Wrapper = Palladium.Model.DBContext.DbContext;

namespace Palladium.Tests
{
    public class ModelTests
    {
        /// <summary>
        /// The procedure name is set and CreateParameters is called before any AddParameters, so
        /// each test starts from its own empty parameter list; the fixed connection string only has
        /// to let the wrapper be constructed.
        /// </summary>
        private static Wrapper NewWrapper(string procedure)
        {
            var db = new Wrapper("Data Source=127.0.0.1;Initial Catalog=Test;User ID=test;Password=test");
            db.ProcedureName = procedure;
            db.CreateParameters();
            return db;
        }

        [Fact]
        public void GetExecuteSqlCommand_NamesEveryParameterItBinds()
        {
            var db = NewWrapper("CustomerSave");
            db.AddParameters("CustName", "Acme");
            db.AddParameters("Total", 12.5m);

            // Worked case: CustName then Total gives the procedure name, a space, then "@Name =
            // @Name" for each parameter in the order added, joined by commas with no spaces and no
            // "Exec".
            Assert.Equal("CustomerSave @CustName = @CustName,@Total = @Total", db.GetExecuteSqlCommand());
            // Parameter names are expected without the "@" prefix, and values are expected
            // unchanged, in the order they were added.
            Assert.Equal(new object[] { "CustName", "Acme", "Total", 12.5m },
                db.Parameters.SelectMany(p => new[] { p.ParameterName, p.Value }).ToArray());
        }

        [Fact]
        public void GetExecuteSqlCommand_WithoutParameters_ExecsTheProcedure()
        {
            var db = NewWrapper("CustomerList");
            Assert.Equal("Exec CustomerList", db.GetExecuteSqlCommand());

            db.AddParameters("Id", 1);
            // ClearParameters has to empty the list, so the text falls back to the "Exec" form
            // used when nothing is bound.
            db.ClearParameters();
            Assert.Equal("Exec CustomerList", db.GetExecuteSqlCommand());
        }

        [Fact]
        public void AddParameters_EmptyBinary_SendsNullImage()
        {
            var db = NewWrapper("DocumentSave");
            db.AddParameters("File", DBNull.Value, DbType.Binary);

            var file = (SqlParameter)db.Parameters.Single();
            // DbType.Binary would normally map to VarBinary in SqlClient, so this expects the
            // wrapper to set Image itself when the value is DBNull.
            Assert.Equal(SqlDbType.Image, file.SqlDbType);
            Assert.Equal(DBNull.Value, file.Value);
        }

        /// <summary>
        /// Exposes the protected OnModelCreating so that the context's own mapping rules can be
        /// applied to a builder the test owns.
        /// </summary>
        private class ModelProbe : MivezaSampleEnterprise
        {
            public ModelProbe() : base("Data Source=127.0.0.1") { }
            public void Configure(DbModelBuilder builder) { OnModelCreating(builder); }
        }

        [Fact]
        public void TheContextModel_Builds_AndQueriesOnlyColumnsItsClassesHold()
        {
            // Every procedure call through Database.SqlQuery builds this model first.
            var builder = new DbModelBuilder();
            // Entity types are found from the context's DbSet<T> properties, because a bare
            // DbModelBuilder knows nothing about the context.
            var types = typeof(MivezaSampleEnterprise).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .Select(p => p.PropertyType.GetGenericArguments()[0]).ToList();
            types.ForEach(t => builder.RegisterEntityType(t));
            new ModelProbe().Configure(builder);
            // Giving the provider name and the "2008" manifest token lets Entity Framework build
            // the model with no connection; any mapping error makes Build or Compile throw and
            // fails the test.
            var model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008"));
            model.Compile();

            var edmx = new StringWriter();
            using (var writer = XmlWriter.Create(edmx)) EdmxWriter.WriteEdmx(model, writer);
            // StorageModels is the store schema, which holds the tables and columns that queries
            // will name.
            var store = XDocument.Parse(edmx.ToString()).Descendants().First(e => e.Name.LocalName == "StorageModels");
            // Keeps each store column of a registered class's table that no property of that class
            // supplies; a [Column] name counts before the property name, so a property mapped to
            // column X is matched as X.
            var invented = store.Descendants().Where(e => e.Name.LocalName == "EntityType")
                .SelectMany(e => e.Elements().Where(p => p.Name.LocalName == "Property")
                    .Select(p => new { Table = e.Attribute("Name").Value, Column = p.Attribute("Name").Value }))
                .Where(c => types.Any(t => t.Name == c.Table && !t.GetProperties().Any(p => (p.GetCustomAttribute<ColumnAttribute>()?.Name ?? p.Name) == c.Column)));
            Assert.Empty(invented);
        }

        private class SettingsContext : DbContext
        {
            /// <summary>
            /// A null initializer stops Entity Framework from checking or creating a database when
            /// the context is first used.
            /// </summary>
            static SettingsContext() { Database.SetInitializer<SettingsContext>(null); }
            public SettingsContext(DbCompiledModel model) : base(new SqlConnection("Data Source=127.0.0.1;Initial Catalog=Test"), model, true) { }
        }

        [Fact]
        public void UsersSettings_TwoUsersMayHoldTheSameKey()
        {
            var builder = new DbModelBuilder();
            typeof(MivezaSampleEnterprise).GetProperties()
                .Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                .ToList().ForEach(p => builder.RegisterEntityType(p.PropertyType.GetGenericArguments()[0]));
            new ModelProbe().Configure(builder);
            var model = builder.Build(new DbProviderInfo("System.Data.SqlClient", "2008")).Compile();

            using (var db = new SettingsContext(model))
            {
                db.Set<tblUsersSet>().Attach(new tblUsersSet { strUserName = "anna", strKey = "GridLayout", strSetting = "A" });
                db.Set<tblUsersSet>().Attach(new tblUsersSet { strUserName = "ben", strKey = "GridLayout", strSetting = "B" });

                // Attach only adds to the change tracker, and attaching a second entity with an
                // equal key throws. Two local entries therefore show that the key covers more than
                // strKey.
                Assert.Equal(2, db.Set<tblUsersSet>().Local.Count);
            }
        }

        [Fact]
        public void AddParameters_WithADbType_SendsThatType()
        {
            var db = NewWrapper("CustomerFind");
            db.AddParameters("Code", "AB1", DbType.AnsiString);

            var code = (SqlParameter)db.Parameters.Single();
            // DbType.AnsiString is expected to reach SqlClient as VarChar, not the NVarChar a
            // plain string would get.
            Assert.Equal(SqlDbType.VarChar, code.SqlDbType);
            Assert.Equal("AB1", code.Value);
        }
    }
}
