/*
 * Generates the create, upgrade, rollback and drop scripts by giving IMigrator a range of
 * migration names, then searches the SQL text. The create script must leave WorkFlows.IsActive
 * nullable and seed the roles. The upgrade must fill NULLs before making the column NOT NULL and
 * add a default. The rollback must undo both and restore each role's CreatedAt. The drop must
 * remove dependent tables before the tables they reference. One test also checks which connection
 * string the design-time factory picks.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using DataAccess;
using DataAccess.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Migrations.Operations;
using Xunit;

namespace DataAccess.Tests
{
    // The four jobs, scripted as dotnet-ef scripts them: the design-time factory creates the
    // context and its IMigrator writes the T-SQL. No server is opened.
    public class MigrationScriptTests
    {
        /// <summary>
        /// When from comes after to, the generated script runs the Down operations.
        /// Migration.InitialDatabase stands for an empty database.
        /// </summary>
        internal static string Script(string from, string to)
        {
            using var context = new ApplicationDbContextFactory().CreateDbContext(Array.Empty<string>());
            return context.GetService<IMigrator>().GenerateScript(from, to);
        }

        private static void AssertRolesCreatedAt(string script, string prefix, params int[] ticks)
        {
            // These are in the same order as the ticks, so ticks[i] belongs to ids[i].
            var ids = new[] { "a2cbd6671c55", "f5ff956815c8", "qQepZRgd1GFY" };
            for (var i = 0; i < ids.Length; i++)
            {
                // Line endings are made uniform so the expected "\r\n" matches on any platform. D4
                // pads the ticks, e.g. prefix "P" with 56 gives 'P0056Z'.
                Assert.Contains(
                    $"UPDATE [AspNetRoles] SET [CreatedAt] = '{prefix}{ticks[i]:D4}Z'\r\nWHERE [Id] = N'{ids[i]}';",
                    script.ReplaceLineEndings("\r\n"));
            }
        }

        [Fact]
        public void Create_MakesWorkFlowsIsActiveNullableAndSeedsTheRoles()
        {
            var script = Script(Migration.InitialDatabase, "init");

            // Singleline lets .*? cross lines, and being lazy it stops at the first "\n);", which
            // closes the WorkFlows column list.
            var workFlows = Regex.Match(script, @"CREATE TABLE \[WorkFlows\] \((.*?)\n\);", RegexOptions.Singleline);
            Assert.True(workFlows.Success);
            Assert.Contains("[IsActive] bit NULL,", workFlows.Groups[1].Value);
            Assert.Contains("VALUES (N'a2cbd6671c55', NULL, '2024-10-28T13:28:34.4324507Z', NULL, N'UserRoles', N'Admin', N'Admin', N'ADMIN', NULL, NULL),", script);
            Assert.Contains("(N'f5ff956815c8', NULL, '2024-10-28T13:28:34.4324509Z', NULL, N'UserRoles', N'Staff', N'AdminStaff', N'ADMINSTAFF', NULL, NULL),", script);
            Assert.Contains("(N'qQepZRgd1GFY', NULL, '2024-10-28T13:28:34.4324510Z', NULL, N'UserRoles', N'Super Admin', N'SuperAdmin', N'SUPERADMIN', NULL, NULL);", script);
        }

        [Fact]
        public void Upgrade_FillsNullIsActiveBeforeTighteningAndMovesTheRolesCreatedAt()
        {
            var script = Script("init", "changes1");

            var fill = script.IndexOf("UPDATE [WorkFlows] SET [IsActive] = CAST(0 AS bit) WHERE [IsActive] IS NULL;", StringComparison.Ordinal);
            var tighten = script.IndexOf("ALTER TABLE [WorkFlows] ALTER COLUMN [IsActive] bit NOT NULL;", StringComparison.Ordinal);
            // The fill must be found and must come before the tighten. SQL Server rejects NOT NULL
            // while NULL rows remain. If the tighten is missing, its -1 leaves no valid range.
            Assert.InRange(fill, 0, tighten);
            Assert.Contains("ALTER TABLE [WorkFlows] ADD DEFAULT CAST(0 AS bit) FOR [IsActive];", script);
            AssertRolesCreatedAt(script, "2024-10-29T12:36:23.277", 2056, 2062, 2063);
        }

        [Fact]
        public void RollBack_LoosensIsActiveWithNoDefaultAndRestoresTheRolesCreatedAt()
        {
            // This range runs changes1's Down operations.
            var script = Script("changes1", "init");

            Assert.Contains("ALTER TABLE [WorkFlows] ALTER COLUMN [IsActive] bit NULL;", script);
            Assert.DoesNotContain("ADD DEFAULT", script);
            AssertRolesCreatedAt(script, "2024-10-28T13:28:34.432", 4507, 4509, 4510);
        }

        [Fact]
        public void Drop_DropsEveryTableBeforeTheTablesItReferences()
        {
            // Dropping from init back to the empty database captures each table name in script
            // order.
            var dropped = Regex.Matches(Script("init", Migration.InitialDatabase), @"DROP TABLE \[(\w+)\];")
                .Select(m => m.Groups[1].Value)
                .ToList();
            var created = new init().UpOperations.OfType<CreateTableOperation>().ToList();

            // Every table init creates is dropped, and none is dropped twice.
            Assert.Equal(created.Select(t => t.Name).OrderBy(n => n), dropped.OrderBy(n => n));
            foreach (var table in created)
            {
                // Self-references are skipped, since a table cannot be dropped before itself.
                foreach (var foreignKey in table.ForeignKeys.Where(f => f.PrincipalTable != table.Name))
                {
                    // SQL Server refuses to drop a table that a remaining foreign key still
                    // references.
                    Assert.True(
                        dropped.IndexOf(table.Name) < dropped.IndexOf(foreignKey.PrincipalTable),
                        $"{table.Name} is dropped after {foreignKey.PrincipalTable}, which it references");
                }
            }
        }

        [Fact]
        public void Factory_ConnectsToTheSettingElseToLocalhost()
        {
            // This is the environment form of the ConnectionStrings:DefaultConnection setting.
            const string name = "ConnectionStrings__DefaultConnection";
            // Environment variables are shared by the whole process, so the old value is restored
            // in finally.
            var saved = Environment.GetEnvironmentVariable(name);
            try
            {
                Environment.SetEnvironmentVariable(name, "Server=db.test;Database=Tenants");
                using (var context = new ApplicationDbContextFactory().CreateDbContext(Array.Empty<string>()))
                {
                    Assert.Equal("Server=db.test;Database=Tenants", context.Database.GetConnectionString());
                }

                // Null removes the variable, so the factory falls back to its localhost default.
                Environment.SetEnvironmentVariable(name, null);
                using (var context = new ApplicationDbContextFactory().CreateDbContext(Array.Empty<string>()))
                {
                    Assert.True(context.Database.IsSqlServer());
                    Assert.StartsWith("Server=localhost;", context.Database.GetConnectionString());
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(name, saved);
            }
        }
    }
}
