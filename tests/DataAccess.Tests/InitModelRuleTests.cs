/*
 * Checks the init migration against the target model that changes1 records, because init carries
 * none of its own. Every table, column, key and index that init creates must match that model. The
 * only allowed difference is WorkFlows.IsActive, which init leaves nullable. Cascading foreign
 * keys must form no cycle and no second path. The roles init seeds must be exactly the ones
 * changes1 updates and then puts back. The migrations are only instantiated and read, and no
 * database is opened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Xunit;

namespace DataAccess.Tests
{
    // init has no target model of its own: these rules hold it to the one changes1 records.
    public class InitModelRuleTests
    {
        /// <summary>
        /// Built once and shared by every test, since reading a migration's operations does not
        /// change them.
        /// </summary>
        private static readonly IReadOnlyList<MigrationOperation> InitUp = new init().UpOperations;

        private static IModel Changes1Model()
        {
            using var context = new ApplicationDbContextFactory().CreateDbContext(Array.Empty<string>());
            // The snapshot model a migration records is raw metadata, and running it through the
            // runtime initializer is what makes GetRelationalModel and GetSeedData below readable.
            return context.GetService<IModelRuntimeInitializer>().Initialize(new changes1().TargetModel!, designTime: true);
        }

        /// <summary>
        /// Joins names with commas so a key's column list compares as one ordered string, e.g.
        /// ["TenantId","Id"] gives "TenantId,Id", which differs from "Id,TenantId".
        /// </summary>
        private static string Columns(IEnumerable<string> names) => string.Join(",", names);

        [Fact]
        public void InitCreatesTheSchemaOfChanges1sTargetModel()
        {
            var tables = Changes1Model().GetRelationalModel().Tables.ToList();
            // ToDictionary throws if init creates the same table twice.
            var created = InitUp.OfType<CreateTableOperation>().ToDictionary(t => t.Name);
            var indexes = InitUp.OfType<CreateIndexOperation>().ToList();

            Assert.Equal(tables.Select(t => t.Name).OrderBy(n => n), created.Keys.OrderBy(n => n));
            foreach (var table in tables)
            {
                var create = created[table.Name];
                // Columns are sorted by name, so only their set matters and not their order.
                // IsActive in WorkFlows counts as nullable because changes1 tightens it to NOT
                // NULL later.
                Assert.Equal(
                    table.Columns.Select(c => (c.Name, c.StoreType, c.IsNullable || (table.Name == "WorkFlows" && c.Name == "IsActive"))).OrderBy(c => c.Name),
                    create.Columns.Select(c => (c.Name, c.ColumnType, c.IsNullable)).OrderBy(c => c.Name));
                Assert.Equal(Columns(table.PrimaryKey!.Columns.Select(c => c.Name)), Columns(create.PrimaryKey!.Columns));
                Assert.Equal(
                    table.ForeignKeyConstraints.Select(f => (Columns(f.Columns.Select(c => c.Name)), f.PrincipalTable.Name, f.OnDeleteAction)).OrderBy(f => f.Item1),
                    create.ForeignKeys.Select(f => (Columns(f.Columns), f.PrincipalTable, f.OnDelete)).OrderBy(f => f.Item1));
                // init creates indexes as separate operations, so they are matched to their table
                // by name.
                Assert.Equal(
                    table.Indexes.Select(i => (i.Name, Columns(i.Columns.Select(c => c.Name)), i.IsUnique, i.Filter)).OrderBy(i => i.Name),
                    indexes.Where(i => i.Table == table.Name).Select(i => (i.Name, Columns(i.Columns), i.IsUnique, i.Filter)).OrderBy(i => i.Name));
            }
        }

        // SQL Server refuses a CREATE TABLE whose foreign key would give a delete a cycle or a
        // second path to the same table, which a script made with no server cannot show.
        [Fact]
        public void InitsCascadingForeignKeysFormNoCycleOrSecondPath()
        {
            // Maps each principal table to the tables whose rows a delete there would change.
            // SetNull and SetDefault count along with Cascade, since SQL Server counts every
            // referential action that is not NO ACTION.
            var cascades = InitUp.OfType<CreateTableOperation>()
                .SelectMany(t => t.ForeignKeys)
                .Where(f => f.OnDelete is ReferentialAction.Cascade or ReferentialAction.SetNull or ReferentialAction.SetDefault)
                .ToLookup(f => f.PrincipalTable, f => f.Table);

            // A depth-first walk from each principal. If A reaches B and C, and both reach D, D is
            // pushed twice and its second pop fails the check on reached.
            foreach (var start in cascades.Select(g => g.Key))
            {
                var reached = new List<string>();
                var pending = new Stack<string>(cascades[start]);
                while (pending.Count > 0)
                {
                    var table = pending.Pop();
                    // Getting back to the start table means a cycle, and this includes a table
                    // that references itself.
                    Assert.NotEqual(start, table);
                    Assert.DoesNotContain(table, reached);
                    reached.Add(table);
                    foreach (var next in cascades[table])
                    {
                        pending.Push(next);
                    }
                }
            }
        }

        [Fact]
        public void Changes1UpdatesTheRolesThatInitInsertsAndRestoresTheirCreatedAt()
        {
            var insert = Assert.Single(InitUp.OfType<InsertDataOperation>());
            // A missing column gives -1, and the array read below then throws.
            var idColumn = Array.IndexOf(insert.Columns, "Id");
            var createdAtColumn = Array.IndexOf(insert.Columns, "CreatedAt");
            var inserted = Enumerable.Range(0, insert.Values.GetLength(0))
                .ToDictionary(row => insert.Values[row, idColumn], row => insert.Values[row, createdAtColumn]);
            var seededIds = Changes1Model().FindEntityType("Models.Db.Roles.UserRoles")!.GetSeedData().Select(row => row["Id"]);
            var changes1 = new changes1();

            Assert.Equal(seededIds.OrderBy(id => id), inserted.Keys.OrderBy(id => id));
            foreach (var operations in new[] { changes1.UpOperations, changes1.DownOperations })
            {
                var updates = operations.OfType<UpdateDataOperation>().ToList();
                // This is compared in sequence order, so each direction must update every seeded
                // role once and in the order of inserted.Keys. The key used is the first key
                // column of the first row.
                Assert.Equal(inserted.Keys, updates.Select(u => u.KeyValues[0, 0]));
            }
            // Only the first value each update sets is read, so CreatedAt must be the first column
            // the Down updates set.
            Assert.All(
                changes1.DownOperations.OfType<UpdateDataOperation>(),
                u => Assert.Equal(inserted[u.KeyValues[0, 0]], u.Values[0, 0]));
        }
    }
}
