/*
 * Makes WorkFlows.IsActive a non-nullable bit column with a default of false and rewrites the
 * CreatedAt value of three seeded AspNetRoles rows; Down undoes both changes. EF Core's migrator
 * runs Up when the database moves forward past this migration and Down when it rolls back past it,
 * and in each method the operations run in the order they are written. BuildTargetModel describes
 * the whole model as it stands once Up has run, and the seed values it declares for the three
 * roles have to match the values Up writes. The DbContext attribute binds the class to
 * ApplicationDbContext, and the Migration attribute gives the id that sets its place among that
 * context's migrations.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DataAccess.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20241029123626_changes1")]
    public class changes1 : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Turns IsActive from nullable to required. The defaultValue of false puts a default
            // constraint on the column, so inserts that omit IsActive store false. On SQL Server,
            // EF Core also writes that default into rows that still hold NULL before it applies
            // NOT NULL, so the change does not fail on existing data. The old* arguments give the
            // column's previous shape, which tells the SQL generator what it is altering from.
            migrationBuilder.AlterColumn<bool>(
                name: "IsActive",
                table: "WorkFlows",
                type: "bit",
                nullable: false,
                defaultValue: false,
                oldClrType: typeof(bool),
                oldType: "bit",
                oldNullable: true);

            // Writes one CreatedAt value into the role row whose Id matches keyValue. No column
            // types are passed, so they come from the target model that BuildTargetModel builds.
            // The value is 277 ms plus 2056 ticks. A tick is 100 ns, so 2056 ticks add 0.2056 ms,
            // for a fractional second of .2772056. A datetime2 column with its default precision
            // of 7 digits holds that fraction exactly.
            _ = migrationBuilder.UpdateData(
                table: "AspNetRoles",
                keyColumn: "Id",
                keyValue: "a2cbd6671c55",
                column: "CreatedAt",
                value: new DateTime(2024, 10, 29, 12, 36, 23, 277, DateTimeKind.Utc).AddTicks(2056));

            // Second seeded role. Its value is 6 ticks, or 600 ns, later than the first: 2062
            // against 2056. The Id and the value must stay equal to the matching HasData entry in
            // BuildTargetModel. If they drift apart, the next model diff sees a changed seed row
            // and emits another UpdateData.
            _ = migrationBuilder.UpdateData(
                table: "AspNetRoles",
                keyColumn: "Id",
                keyValue: "f5ff956815c8",
                column: "CreatedAt",
                value: new DateTime(2024, 10, 29, 12, 36, 23, 277, DateTimeKind.Utc).AddTicks(2062));

            // Third seeded role, one tick past the second. The three Ids here are the same three
            // that HasData seeds and that Down restores. Changing one in only one place would
            // leave a row that no operation touches.
            _ = migrationBuilder.UpdateData(
                table: "AspNetRoles",
                keyColumn: "Id",
                keyValue: "qQepZRgd1GFY",
                column: "CreatedAt",
                value: new DateTime(2024, 10, 29, 12, 36, 23, 277, DateTimeKind.Utc).AddTicks(2063));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Makes IsActive nullable again. No defaultValue is passed here, so the column is not
            // left with a default of false. Rows written while the column was required keep their
            // stored true or false values.
            migrationBuilder.AlterColumn<bool>(
                name: "IsActive",
                table: "WorkFlows",
                type: "bit",
                nullable: true,
                oldClrType: typeof(bool),
                oldType: "bit");

            // Down writes back the CreatedAt values seeded by the preceding migration. After a
            // rollback, the table then matches the rows that migration seeded. The keys must
            // stay the same three Ids used in Up. That migration records no target model, so the
            // key and column types are given here.
            _ = migrationBuilder.UpdateData(
                table: "AspNetRoles",
                keyColumns: new[] { "Id" },
                keyColumnTypes: new[] { "nvarchar(450)" },
                keyValues: new object[] { "a2cbd6671c55" },
                columns: new[] { "CreatedAt" },
                columnTypes: new[] { "datetime2" },
                values: new object[] { new DateTime(2024, 10, 28, 13, 28, 34, 432, DateTimeKind.Utc).AddTicks(4507) });

            // Same key as the first row in Up, with the older value: 432 ms plus 4509 ticks, which
            // is a fraction of .4324509 seconds. Each call takes arrays because this overload also
            // accepts composite keys and several columns. Here every array holds one entry, and
            // the entries line up by position.
            _ = migrationBuilder.UpdateData(
                table: "AspNetRoles",
                keyColumns: new[] { "Id" },
                keyColumnTypes: new[] { "nvarchar(450)" },
                keyValues: new object[] { "f5ff956815c8" },
                columns: new[] { "CreatedAt" },
                columnTypes: new[] { "datetime2" },
                values: new object[] { new DateTime(2024, 10, 28, 13, 28, 34, 432, DateTimeKind.Utc).AddTicks(4509) });

            // Last restore. The three restored values are 4507, 4509 and 4510 ticks past the same
            // millisecond, so the rows keep their spacing of 2 ticks and then 1 tick.
            _ = migrationBuilder.UpdateData(
                table: "AspNetRoles",
                keyColumns: new[] { "Id" },
                keyColumnTypes: new[] { "nvarchar(450)" },
                keyValues: new object[] { "qQepZRgd1GFY" },
                columns: new[] { "CreatedAt" },
                columnTypes: new[] { "datetime2" },
                values: new object[] { new DateTime(2024, 10, 28, 13, 28, 34, 432, DateTimeKind.Utc).AddTicks(4510) });
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records model-wide settings. The SQL Server provider truncates the names it builds
            // for keys, indexes and constraints to the 128-character identifier limit given here.
            _ = modelBuilder
                .HasAnnotation("ProductVersion", "8.0.8")
                .HasAnnotation("Relational:MaxIdentifierLength", 128);

            // Makes IDENTITY(1,1) the key generation strategy for the model. The database gives
            // the first row 1 and then counts up by 1. The integer keys below that call
            // UseIdentityColumn pick up this seed and increment.
            SqlServerModelBuilderExtensions.UseIdentityColumns(modelBuilder, 1L, 1);

            // Root of a table-per-hierarchy mapping. IdentityRole rows and the derived UserRoles
            // rows declared further down share the AspNetRoles table, and the Discriminator column
            // tells them apart.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityRole", b =>
            {
                // The key has no value generation, so whoever inserts a role supplies the Id
                // string. nvarchar(450) takes 900 bytes at 2 bytes per character, which keeps it
                // within SQL Server's 900-byte limit for a clustered key, and nvarchar(max) cannot
                // be an index key at all.
                _ = b.Property<string>("Id")
                    .HasColumnType("nvarchar(450)");

                // As a concurrency token, the stamp goes into the WHERE clause of EF's UPDATE and
                // DELETE statements. If another writer changed it first, no row matches and
                // SaveChanges throws DbUpdateConcurrencyException instead of overwriting that
                // change.
                _ = b.Property<string>("ConcurrencyStamp")
                    .IsConcurrencyToken()
                    .HasColumnType("nvarchar(max)");

                // Holds the discriminator values of the hierarchy. The longest, "IdentityRole",
                // has 12 characters and "UserRoles" has 9, so both fit in 13. A new derived type
                // with a longer name would need this length raised.
                _ = b.Property<string>("Discriminator")
                    .IsRequired()
                    .HasMaxLength(13)
                    .HasColumnType("nvarchar(13)");

                // Both name columns are capped at 256 characters, so a longer role name fails on
                // insert rather than being cut short.
                _ = b.Property<string>("Name")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                _ = b.Property<string>("NormalizedName")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                _ = b.HasKey("Id");

                // Role names must be unique once normalized. The IS NOT NULL filter leaves rows
                // with a NULL NormalizedName out of the index, so any number of them can exist,
                // whereas a plain unique index on SQL Server admits a single NULL.
                _ = b.HasIndex("NormalizedName")
                    .IsUnique()
                    .HasFilter("[NormalizedName] IS NOT NULL")
                    .HasDatabaseName("RoleNameIndex");

                // A null schema maps the table to the database's default schema. The cast chooses
                // the overload that takes a schema name.
                _ = b.ToTable("AspNetRoles", (string)null);

                // IdentityRole rows store "IdentityRole" in Discriminator. UserRoles rows store
                // "UserRoles".
                _ = b.HasDiscriminator().HasValue("IdentityRole");

                _ = b.UseTphMappingStrategy();
            });

            // Claims attached to a role. The key is an int identity and does not depend on RoleId,
            // so the same claim type and value can appear more than once for one role.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityRoleClaim<string>", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                // Applies the identity strategy to this key, so the database fills Id on insert
                // and EF reads it back after SaveChanges.
                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                _ = b.Property<string>("ClaimType")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("ClaimValue")
                    .HasColumnType("nvarchar(max)");

                // Required and sized at 450 so it can match AspNetRoles.Id and carry the foreign
                // key declared further down, which cascades deletes from roles.
                _ = b.Property<string>("RoleId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.HasKey("Id");

                // Indexes the foreign key column so that loading a role's claims, and the cascade
                // check when a role is deleted, do not scan the whole table.
                _ = b.HasIndex("RoleId");

                _ = b.ToTable("AspNetRoleClaims", (string)null);
            });

            // Claims attached to a user. The layout matches role claims, with UserId in place of
            // RoleId.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserClaim<string>", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                _ = b.Property<string>("ClaimType")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("ClaimValue")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("UserId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.HasKey("Id");

                _ = b.HasIndex("UserId");

                _ = b.ToTable("AspNetUserClaims", (string)null);
            });

            // External logins. A row has no surrogate key and is found by its provider and
            // provider key.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserLogin<string>", b =>
            {
                _ = b.Property<string>("LoginProvider")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("ProviderKey")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("ProviderDisplayName")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("UserId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                // A composite key, so the same provider and provider key pair can exist only once
                // in the table, whichever user it belongs to.
                _ = b.HasKey("LoginProvider", "ProviderKey");

                _ = b.HasIndex("UserId");

                _ = b.ToTable("AspNetUserLogins", (string)null);
            });

            // Join table between users and roles with no extra columns.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserRole<string>", b =>
            {
                _ = b.Property<string>("UserId")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("RoleId")
                    .HasColumnType("nvarchar(450)");

                // The key is the pair of user and role, so adding the same role to the same user
                // twice breaks the key. The separate RoleId index serves lookups by role, because
                // the key starts with UserId.
                _ = b.HasKey("UserId", "RoleId");

                _ = b.HasIndex("RoleId");

                _ = b.ToTable("AspNetUserRoles", (string)null);
            });

            // Per-user tokens. A row is found by user, provider and token name.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserToken<string>", b =>
            {
                _ = b.Property<string>("UserId")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("LoginProvider")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("Name")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("Value")
                    .HasColumnType("nvarchar(max)");

                // The three-part key allows one Value for each user, provider and name. Writing
                // the same triple again has to update the row, because a second insert breaks the
                // key.
                _ = b.HasKey("UserId", "LoginProvider", "Name");

                _ = b.ToTable("AspNetUserTokens", (string)null);
            });

            // Campaign rows. Most of the columns from here to the indexes are foreign keys, and
            // their relationships are declared in the second half of this method.
            _ = modelBuilder.Entity("Models.Db.Campaigns.Campaign", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                // Id is a bigint identity, so it counts from 1 under the model-wide IDENTITY(1,1)
                // setting.
                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                // AudienceType, CampaignTypeId, PlatFormType and Status are plain ints. No
                // relationship or index in this model refers to them, so the database does not
                // check their values against any table.
                _ = b.Property<int>("AudienceType")
                    .HasColumnType("int");

                _ = b.Property<int>("CampaignTypeId")
                    .HasColumnType("int");

                _ = b.Property<int>("CampaignsCategoryId")
                    .HasColumnType("int");

                // Nullable link to a Configuration. It feeds the Campaigns collection on
                // Configuration, while EmailConfigId and SMSConfigId carry the two named
                // Configuration references.
                _ = b.Property<long?>("ConfigurationId")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<long?>("EmailConfigId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("EmailTemplateId")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("EndDateTime")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("InitialNotes")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("PlatFormType")
                    .HasColumnType("int");

                _ = b.Property<long?>("SMSConfigId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("SMSTemplateId")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("StartDateTime")
                    .HasColumnType("datetime2");

                _ = b.Property<int>("Status")
                    .HasColumnType("int");

                _ = b.Property<long?>("TemplateId")
                    .HasColumnType("bigint");

                // Required tenant link, used by the Tenant reference navigation. TenantId1, just
                // below, is a separate nullable key, and that key is what fills Tenant.Campaigns.
                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<Guid?>("TenantId1")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long?>("WorkFlowId")
                    .HasColumnType("bigint");

                // WorkspaceId backs the Workspace reference. WorkspaceId1 backs the Campaign
                // collection on Workspace. The two columns need not hold the same value.
                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                // Each foreign key column declared above gets its own single-column index below.
                // No index is unique, so the schema allows any number of campaigns per category,
                // tenant, template or workspace.
                _ = b.HasKey("Id");

                _ = b.HasIndex("CampaignsCategoryId");

                _ = b.HasIndex("ConfigurationId");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("EmailConfigId");

                _ = b.HasIndex("EmailTemplateId");

                _ = b.HasIndex("SMSConfigId");

                _ = b.HasIndex("SMSTemplateId");

                _ = b.HasIndex("TemplateId");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("TenantId1");

                _ = b.HasIndex("WorkFlowId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                // The table name is given explicitly. Changing it here without a migration that
                // renames the table would leave the model and the database disagreeing.
                _ = b.ToTable("Campaign");
            });

            // Links a campaign to a contact. The optional GroupId column has no relationship in
            // this model.
            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignAudience", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<long>("CampaignId")
                    .HasColumnType("bigint");

                _ = b.Property<long>("ContactId")
                    .HasColumnType("bigint");

                // A second, nullable contact key that feeds Contact.CampaignAudiences. ContactId
                // carries the required Contact reference.
                _ = b.Property<long?>("ContactId1")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long?>("GroupId")
                    .HasColumnType("bigint");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                // No unique index covers CampaignId with ContactId, so the schema does not stop
                // one contact from being added to the same campaign twice.
                _ = b.HasKey("Id");

                _ = b.HasIndex("CampaignId");

                _ = b.HasIndex("ContactId");

                _ = b.HasIndex("ContactId1");

                _ = b.ToTable("CampaignAudiences");
            });

            // Reminder rows have an int identity key, unlike the bigint keys of most tables here.
            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignReminder", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // CampaignId is the required key behind Campaign.CampaignReminders. CampaignId1 is
                // a separate optional key behind the Campaign reference navigation.
                _ = b.Property<long>("CampaignId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("CampaignId1")
                    .HasColumnType("bigint");

                // CampaignId2 is required but takes part in no relationship or index in this
                // model, so inserts must supply a value that the database does not check against
                // Campaign.
                _ = b.Property<long>("CampaignId2")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<DateTime>("ReminderDate")
                    .HasColumnType("datetime2");

                // ReminderId is an int with no relationship or index here.
                _ = b.Property<int>("ReminderId")
                    .HasColumnType("int");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CampaignId");

                _ = b.HasIndex("CampaignId1");

                _ = b.ToTable("CampaignReminder");
            });

            // Categories that campaigns belong to. Campaign references this table through a
            // required cascade relationship declared further down.
            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignsCategory", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                // Active and IsDeleted are separate non-nullable flags, and every row holds a
                // value for both.
                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                // As on Campaign, WorkspaceId1 feeds the CampaignsCategories collection on
                // Workspace, while WorkspaceId backs the Workspace reference.
                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("CampaignsCategory");
            });

            // Configuration rows. They are the target of the email and SMS configuration
            // references on Campaign and WorkFlowNode.
            _ = modelBuilder.Entity("Models.Db.Config.Configuration", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                // Email and SMS are optional text columns of unlimited length, and neither is
                // indexed.
                _ = b.Property<string>("Email")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("SMS")
                    .HasColumnType("nvarchar(max)");

                // Status and Type are plain ints with no relationship.
                _ = b.Property<int>("Status")
                    .HasColumnType("int");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<int>("Type")
                    .HasColumnType("int");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.ToTable("Configurations");
            });

            // Contact rows. Email, Name and PhoneNumber are all required, so an insert that leaves
            // any of them null fails. No unique index exists on Email or PhoneNumber, so
            // duplicates are allowed.
            _ = modelBuilder.Entity("Models.Db.Contacts.Contact", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("Email")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("PhoneNumber")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("Contacts");
            });

            // Named groups of contacts. Membership is stored in GroupContactDetails.
            _ = modelBuilder.Entity("Models.Db.Contacts.ContactGroup", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("ContactGroups");
            });

            // Join rows between a contact group and a contact, each with its own identity key.
            // Neither column is unique, alone or as a pair, so the same contact can be listed in a
            // group more than once.
            _ = modelBuilder.Entity("Models.Db.Contacts.GroupContactDetail", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<long>("ContactGroupId")
                    .HasColumnType("bigint");

                _ = b.Property<long>("ContactId")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("ContactGroupId");

                _ = b.HasIndex("ContactId");

                _ = b.ToTable("GroupContactDetails");
            });

            // Stores one custom field value for one contact. Value is optional text of unlimited
            // length.
            _ = modelBuilder.Entity("Models.Db.CustomField.ContactCustomFields", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<long>("ContactId")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                // CustomFieldsId points at the definition in CustomFields through a required
                // relationship. The ContactId and CustomFieldsId pair is not unique, so one
                // contact can hold several values for the same field.
                _ = b.Property<long>("CustomFieldsId")
                    .HasColumnType("bigint");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("Value")
                    .HasColumnType("nvarchar(max)");

                _ = b.HasKey("Id");

                _ = b.HasIndex("ContactId");

                _ = b.HasIndex("CustomFieldsId");

                _ = b.ToTable("ContactCustomFields");
            });

            // Per-user display settings for columns. ColumnId is a bigint with no relationship or
            // index in this model.
            _ = modelBuilder.Entity("Models.Db.CustomField.CustomFieldTableDisplayFields", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<long>("ColumnId")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                // OrderNo and TargetType are also found on CustomFields, but nothing in the model
                // links the two tables by them.
                _ = b.Property<int>("OrderNo")
                    .HasColumnType("int");

                _ = b.Property<int>("TargetType")
                    .HasColumnType("int");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("UserId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.HasKey("Id");

                _ = b.HasIndex("UserId");

                _ = b.ToTable("CustomFieldTableDisplayFields");
            });

            // Custom field definitions. UserId is required and TenantId is optional, so a
            // definition can exist without a tenant.
            _ = modelBuilder.Entity("Models.Db.CustomField.CustomFields", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsRequired")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("OrderNo")
                    .HasColumnType("int");

                _ = b.Property<int>("TargetType")
                    .HasColumnType("int");

                _ = b.Property<Guid?>("TenantId")
                    .HasColumnType("uniqueidentifier");

                // Type is a required string, so the field's kind is stored as text rather than as
                // an int.
                _ = b.Property<string>("Type")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("UserId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.HasKey("Id");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("UserId");

                _ = b.ToTable("CustomFields");
            });

            // Notification rows. CreatedById and NotifyToId both point at AspNetUsers and are both
            // optional.
            _ = modelBuilder.Entity("Models.Db.Notifications.Notification", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Message")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                // NotificationTypes is a single int per row, and nothing in the model checks its
                // values.
                _ = b.Property<int>("NotificationTypes")
                    .HasColumnType("int");

                _ = b.Property<string>("NotifyToId")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("NotifyToId");

                _ = b.HasIndex("TenantId");

                _ = b.ToTable("Notifications");
            });

            // Per-role permission rows. Each row has a number of boolean flags and points at a
            // UserRoles row.
            _ = modelBuilder.Entity("Models.Db.Roles.RoleAccess", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                _ = b.Property<int>("AccessId")
                    .HasColumnType("int");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsCreateUpdate")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDelete")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsUpdate")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsView")
                    .HasColumnType("bit");

                // Name is required but is not unique per role. AccessId is an int with no
                // relationship.
                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("RoleId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.HasKey("Id");

                _ = b.HasIndex("RoleId");

                _ = b.ToTable("RoleAccesses");
            });

            // Message templates for email and SMS. Campaign refers to templates in several ways,
            // listed with the relationships further down.
            _ = modelBuilder.Entity("Models.Db.Templates.Template", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                // Content is required and has no length limit. Subject, Placeholder and
                // FeedbackResponseHeading are optional.
                _ = b.Property<string>("Content")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("FeedbackResponseHeading")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("Placeholder")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("Subject")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("TemplateCategoryId")
                    .HasColumnType("int");

                _ = b.Property<int>("TemplateTypeId")
                    .HasColumnType("int");

                // Required TenantId backs the Tenant reference. Nullable TenantId1 fills
                // Tenant.Templates, so a template appears in that collection only when TenantId1
                // is set.
                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<Guid?>("TenantId1")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TemplateCategoryId");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("TenantId1");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("Template");
            });

            // Categories of templates. Templates reference them through a required cascade
            // relationship declared further down.
            _ = modelBuilder.Entity("Models.Db.Templates.TemplateCategory", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("TemplateCategories");
            });

            // Response options that belong to a template, with a required label and an int
            // ResponseType.
            _ = modelBuilder.Entity("Models.Db.Templates.TemplateFeedbackResponse", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Label")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("ResponseType")
                    .HasColumnType("int");

                _ = b.Property<long>("TemplateId")
                    .HasColumnType("bigint");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TemplateId");

                _ = b.HasIndex("TenantId");

                _ = b.ToTable("TemplateFeedbackResponse");
            });

            // Refresh tokens. The Guid key is generated on add without a database identity, so EF
            // Core's SQL Server provider creates the value on the client, as a sequential Guid,
            // before the insert.
            _ = modelBuilder.Entity("Models.Db.Token.RefreshToken", b =>
            {
                _ = b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<DateTime>("ExpiryDate")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsBlocked")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Token")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                // UserId is required but is stored as nvarchar(max) and has no relationship or
                // index. Nothing in the database ties a token to an existing user, and finding
                // tokens by user scans the table.
                _ = b.Property<string>("UserId")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.HasKey("Id");

                _ = b.ToTable("RefreshTokens");
            });

            // Each row records one token string and when it was listed. Token is not indexed or
            // unique, so the same token can be listed more than once.
            _ = modelBuilder.Entity("Models.Db.Token.TokenBlockList", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<DateTime>("BlockListedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("Token")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.HasKey("Id");

                _ = b.ToTable("TokenBlockLists");
            });

            // The user table used by ASP.NET Core Identity, extended with profile, tenant and
            // status columns. It maps to AspNetUsers.
            _ = modelBuilder.Entity("Models.Db.Users.ApplicationUser", b =>
            {
                _ = b.Property<string>("Id")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<int>("AccessFailedCount")
                    .HasColumnType("int");

                // ActiveWorkspace is a nullable bigint with no relationship, so the database does
                // not check it against Workspaces.
                _ = b.Property<long?>("ActiveWorkspace")
                    .HasColumnType("bigint");

                _ = b.Property<int>("AuthType")
                    .HasColumnType("int");

                // Concurrency token in the same way as on roles: an update made with a stale stamp
                // matches no row and throws.
                _ = b.Property<string>("ConcurrencyStamp")
                    .IsConcurrencyToken()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("Email")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                _ = b.Property<bool>("EmailConfirmed")
                    .HasColumnType("bit");

                _ = b.Property<string>("FirstName")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("LastName")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("LockoutEnabled")
                    .HasColumnType("bit");

                // datetimeoffset keeps the offset along with the instant. A null LockoutEnd means
                // no lockout end is set.
                _ = b.Property<DateTimeOffset?>("LockoutEnd")
                    .HasColumnType("datetimeoffset");

                _ = b.Property<string>("NormalizedEmail")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                _ = b.Property<string>("NormalizedUserName")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                // ParentId is free text with no relationship. The creator link is carried by
                // CreatedById instead.
                _ = b.Property<string>("ParentId")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("PasswordHash")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("PhoneNumber")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("PhoneNumberConfirmed")
                    .HasColumnType("bit");

                _ = b.Property<string>("ProfileImageUrl")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("SecurityStamp")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("Status")
                    .HasColumnType("int");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<bool>("TwoFactorEnabled")
                    .HasColumnType("bit");

                _ = b.Property<string>("UserName")
                    .HasMaxLength(256)
                    .HasColumnType("nvarchar(256)");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                // EmailIndex is not unique, so the schema lets two users share a normalized email.
                // Only the user name index below rejects duplicates.
                _ = b.HasIndex("NormalizedEmail")
                    .HasDatabaseName("EmailIndex");

                // Normalized user names must be unique. Rows with a NULL NormalizedUserName are
                // left out of the index, so any number of them can exist.
                _ = b.HasIndex("NormalizedUserName")
                    .IsUnique()
                    .HasFilter("[NormalizedUserName] IS NOT NULL")
                    .HasDatabaseName("UserNameIndex");

                _ = b.HasIndex("TenantId");

                _ = b.ToTable("AspNetUsers", (string)null);
            });

            // Per-user settings. DateFormat, ThemeColor and Timezone are required strings, and
            // TimeFormat and ThemeInterface are ints.
            _ = modelBuilder.Entity("Models.Db.Users.Settings", b =>
            {
                _ = b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("int");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<int>("Id"));

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("DateFormat")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("ThemeColor")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("ThemeInterface")
                    .HasColumnType("int");

                _ = b.Property<int>("TimeFormat")
                    .HasColumnType("int");

                _ = b.Property<string>("Timezone")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("UserId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.HasKey("Id");

                // The UserId index is not unique, so the schema allows more than one settings row
                // per user. Code that reads "the" settings row has to decide which one to use.
                _ = b.HasIndex("UserId");

                _ = b.ToTable("Settings");
            });

            // Tenant rows, with a client-generated Guid key like RefreshToken. Most tenant-scoped
            // tables point here with a required TenantId.
            _ = modelBuilder.Entity("Models.Db.Users.Tenant", b =>
            {
                _ = b.Property<Guid>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<string>("Address")
                    .HasColumnType("nvarchar(max)");

                // City, Country and State are nullable ints with no relationship in this model.
                _ = b.Property<int?>("City")
                    .HasColumnType("int");

                _ = b.Property<int?>("Country")
                    .HasColumnType("int");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("Phone")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int?>("State")
                    .HasColumnType("int");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("ZipCode")
                    .HasColumnType("nvarchar(max)");

                _ = b.HasKey("Id");

                _ = b.ToTable("Tenants");
            });

            // The table whose IsActive column Up alters. The property here is a non-nullable bool,
            // which matches the column's NOT NULL state after Up.
            _ = modelBuilder.Entity("Models.Db.WorkFlows.WorkFlow", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<bool>("IsActive")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int>("Status")
                    .HasColumnType("int");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("WorkFlows");
            });

            // Nodes of a workflow. A row can point at configurations, a template and a template
            // category, all through optional keys.
            _ = modelBuilder.Entity("Models.Db.WorkFlows.WorkFlowNode", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<long?>("ConfigurationId")
                    .HasColumnType("bigint");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<long?>("EmailConfigurationId")
                    .HasColumnType("bigint");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                // NodeId is required and ParentId is optional. Both are unindexed text with no
                // foreign key, so tree links between nodes are not enforced by the database.
                _ = b.Property<string>("NodeId")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("NodeType")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<string>("ParentId")
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<int?>("ReplyType")
                    .HasColumnType("int");

                _ = b.Property<long?>("SMSConfigurationId")
                    .HasColumnType("bigint");

                _ = b.Property<string>("Subject")
                    .HasColumnType("nvarchar(max)");

                // TemplateCategoryId backs the TemplateCategory reference. TemplateCategoryId1
                // fills TemplateCategory.WorkFlowNodes. ReplyType and TemplateType are plain
                // nullable ints.
                _ = b.Property<int?>("TemplateCategoryId")
                    .HasColumnType("int");

                _ = b.Property<int?>("TemplateCategoryId1")
                    .HasColumnType("int");

                _ = b.Property<long?>("TemplateId")
                    .HasColumnType("bigint");

                _ = b.Property<int?>("TemplateType")
                    .HasColumnType("int");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                // WorkFlowId is optional, so a node can exist without a workflow. The same
                // relationship backs both WorkFlow.WorkFlowNodes and the node's WorkFlow
                // reference.
                _ = b.Property<long?>("WorkFlowId")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("ConfigurationId");

                _ = b.HasIndex("EmailConfigurationId");

                _ = b.HasIndex("SMSConfigurationId");

                _ = b.HasIndex("TemplateCategoryId");

                _ = b.HasIndex("TemplateCategoryId1");

                _ = b.HasIndex("TemplateId");

                _ = b.HasIndex("WorkFlowId");

                _ = b.ToTable("WorkFlowNodes");
            });

            // Workspaces belong to a tenant. Email is required, and the verification code and its
            // expiry are optional.
            _ = modelBuilder.Entity("Models.Db.Workspaces.Workspace", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<bool>("Active")
                    .HasColumnType("bit");

                _ = b.Property<DateTime?>("CodeExpiry")
                    .HasColumnType("datetime2");

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<string>("Email")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<bool>("IsEmailConfirmed")
                    .HasColumnType("bit");

                _ = b.Property<string>("Name")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<Guid>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("VerificationCode")
                    .HasColumnType("nvarchar(max)");

                _ = b.HasKey("Id");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.ToTable("Workspaces");
            });

            // Links a user to a workspace. MemberId is required and refers to AspNetUsers.
            _ = modelBuilder.Entity("Models.Db.Workspaces.WorkspaceMember", b =>
            {
                _ = b.Property<long>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("bigint");

                _ = SqlServerPropertyBuilderExtensions.UseIdentityColumn(b.Property<long>("Id"));

                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<bool>("IsDeleted")
                    .HasColumnType("bit");

                _ = b.Property<string>("MemberId")
                    .IsRequired()
                    .HasColumnType("nvarchar(450)");

                _ = b.Property<Guid?>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<DateTime?>("UpdatedAt")
                    .HasColumnType("datetime2");

                // Here the required WorkspaceId fills Workspace.WorkspaceMembers, and the optional
                // WorkspaceId1 backs the Workspace reference. That is the reverse of the pairing
                // on Campaign and Contact.
                _ = b.Property<long>("WorkspaceId")
                    .HasColumnType("bigint");

                _ = b.Property<long?>("WorkspaceId1")
                    .HasColumnType("bigint");

                _ = b.HasKey("Id");

                _ = b.HasIndex("MemberId");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("WorkspaceId");

                _ = b.HasIndex("WorkspaceId1");

                _ = b.ToTable("WorkspaceMembers");
            });

            // A derived type in the AspNetRoles hierarchy. Its properties become extra columns on
            // that table rather than a table of their own.
            _ = modelBuilder.Entity("Models.Db.Roles.UserRoles", b =>
            {
                _ = b.HasBaseType("Microsoft.AspNetCore.Identity.IdentityRole");

                // Under table-per-hierarchy mapping, EF Core makes the columns of derived-type
                // properties nullable in the database, because IdentityRole rows do not have them.
                // CreatedAt is therefore a nullable datetime2 column even though the property is
                // not nullable.
                _ = b.Property<DateTime>("CreatedAt")
                    .HasColumnType("datetime2");

                _ = b.Property<string>("CreatedById")
                    .HasColumnType("nvarchar(450)");

                // DisplayName is required for UserRoles entities, which EF checks, but the column
                // itself stays nullable for the reason given above.
                _ = b.Property<string>("DisplayName")
                    .IsRequired()
                    .HasColumnType("nvarchar(max)");

                _ = b.Property<Guid?>("TenantId")
                    .HasColumnType("uniqueidentifier");

                _ = b.Property<Guid?>("TenantId1")
                    .HasColumnType("uniqueidentifier");

                _ = b.HasIndex("CreatedById");

                _ = b.HasIndex("TenantId");

                _ = b.HasIndex("TenantId1");

                // Rows created as UserRoles, including the seed rows below, store "UserRoles" in
                // Discriminator.
                _ = b.HasDiscriminator().HasValue("UserRoles");
                // Seeds three roles. EF compares these anonymous objects with the previous model
                // and turns any difference into InsertData, UpdateData or DeleteData in the next
                // migration; the CreatedAt values here are the ones Up writes. Properties left
                // out, such as ConcurrencyStamp, TenantId and CreatedById, are seeded as null.
                _ = b.HasData(
                    new
                    {
                        Id = "a2cbd6671c55",
                        Name = "Admin",
                        NormalizedName = "ADMIN",
                        CreatedAt = new DateTime(2024, 10, 29, 12, 36, 23, 277, DateTimeKind.Utc).AddTicks(2056),
                        DisplayName = "Admin"
                    },
                    new
                    {
                        Id = "f5ff956815c8",
                        Name = "AdminStaff",
                        NormalizedName = "ADMINSTAFF",
                        CreatedAt = new DateTime(2024, 10, 29, 12, 36, 23, 277, DateTimeKind.Utc).AddTicks(2062),
                        DisplayName = "Staff"
                    },
                    new
                    {
                        Id = "qQepZRgd1GFY",
                        Name = "SuperAdmin",
                        NormalizedName = "SUPERADMIN",
                        CreatedAt = new DateTime(2024, 10, 29, 12, 36, 23, 277, DateTimeKind.Utc).AddTicks(2063),
                        DisplayName = "Super Admin"
                    });
            });

            // From here on, each entity is configured again by name to add its relationships.
            // Calling Entity with a name that already exists continues configuring the same entity
            // type rather than creating a new one.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityRoleClaim<string>", b =>
            {
                // Required role-to-claim link. Deleting a role makes the database delete its
                // claims as well.
                _ = b.HasOne("Microsoft.AspNetCore.Identity.IdentityRole", null)
                    .WithMany()
                    .HasForeignKey("RoleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Deleting a user cascades to that user's claims, logins, tokens and role memberships,
            // as set in this block and the three after it.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserClaim<string>", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", null)
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserLogin<string>", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", null)
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Each membership row depends on both its role and its user. Deleting either one
            // removes the row.
            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserRole<string>", b =>
            {
                _ = b.HasOne("Microsoft.AspNetCore.Identity.IdentityRole", null)
                    .WithMany()
                    .HasForeignKey("RoleId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Users.ApplicationUser", null)
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            _ = modelBuilder.Entity("Microsoft.AspNetCore.Identity.IdentityUserToken<string>", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", null)
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Campaign relationships. The delete behaviors decide which deletes elsewhere reach
            // campaigns and which are refused.
            _ = modelBuilder.Entity("Models.Db.Campaigns.Campaign", b =>
            {
                // Required and cascading: deleting a category deletes its campaigns, and that
                // delete is then checked against the Restrict relationships that point at those
                // campaigns.
                _ = b.HasOne("Models.Db.Campaigns.CampaignsCategory", "CampaignsCategory")
                    .WithMany("Campaigns")
                    .HasForeignKey("CampaignsCategoryId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // No delete behavior is given for this optional key, so EF Core uses
                // ClientSetNull. Tracked campaigns get a null ConfigurationId when their
                // configuration is deleted in the same context, while the database constraint
                // itself takes no action.
                _ = b.HasOne("Models.Db.Config.Configuration", null)
                    .WithMany("Campaigns")
                    .HasForeignKey("ConfigurationId");

                // Optional creator link with the default ClientSetNull behavior, like the other
                // CreatedBy links below.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Restrict: the database refuses to delete a Configuration while any campaign's
                // EmailConfigId still points at it. The SMS configuration and both template
                // references below behave the same way.
                _ = b.HasOne("Models.Db.Config.Configuration", "EmailConfig")
                    .WithMany()
                    .HasForeignKey("EmailConfigId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Templates.Template", "EmailTemplate")
                    .WithMany()
                    .HasForeignKey("EmailTemplateId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Config.Configuration", "SMSConfig")
                    .WithMany()
                    .HasForeignKey("SMSConfigId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Templates.Template", "SMSTemplate")
                    .WithMany()
                    .HasForeignKey("SMSTemplateId")
                    .OnDelete(DeleteBehavior.Restrict);

                // The nullable TemplateId fills Template.Campaigns. The reference navigations use
                // EmailTemplateId and SMSTemplateId instead.
                _ = b.HasOne("Models.Db.Templates.Template", null)
                    .WithMany("Campaigns")
                    .HasForeignKey("TemplateId");

                // Required tenant with Restrict, so a tenant cannot be deleted while campaigns
                // reference it through TenantId.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The relationship behind Tenant.Campaigns. It uses TenantId1 and has no named
                // navigation on the campaign side.
                _ = b.HasOne("Models.Db.Users.Tenant", null)
                    .WithMany("Campaigns")
                    .HasForeignKey("TenantId1");

                _ = b.HasOne("Models.Db.WorkFlows.WorkFlow", "WorkFlow")
                    .WithMany()
                    .HasForeignKey("WorkFlowId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The relationship behind Workspace.Campaign, keyed by WorkspaceId1. The required
                // WorkspaceId above serves only the Workspace reference.
                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("Campaign")
                    .HasForeignKey("WorkspaceId1");

                // Declares the reference navigations on Campaign for the relationships above. The
                // collections on the other ends are declared at the end of the method.
                _ = b.Navigation("CampaignsCategory");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("EmailConfig");

                _ = b.Navigation("EmailTemplate");

                _ = b.Navigation("SMSConfig");

                _ = b.Navigation("SMSTemplate");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("WorkFlow");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignAudience", b =>
            {
                // Required links with Restrict, so neither a campaign nor a contact can be deleted
                // while audience rows refer to it.
                _ = b.HasOne("Models.Db.Campaigns.Campaign", "Campaign")
                    .WithMany("CampaignAudiences")
                    .HasForeignKey("CampaignId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Contacts.Contact", "Contact")
                    .WithMany()
                    .HasForeignKey("ContactId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // Contact.CampaignAudiences is filled through ContactId1, not through the required
                // ContactId.
                _ = b.HasOne("Models.Db.Contacts.Contact", null)
                    .WithMany("CampaignAudiences")
                    .HasForeignKey("ContactId1");

                _ = b.Navigation("Campaign");

                _ = b.Navigation("Contact");
            });

            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignReminder", b =>
            {
                // Required CampaignId with Restrict behind Campaign.CampaignReminders: a campaign
                // that has reminders cannot be deleted.
                _ = b.HasOne("Models.Db.Campaigns.Campaign", null)
                    .WithMany("CampaignReminders")
                    .HasForeignKey("CampaignId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The Campaign reference on a reminder uses the optional CampaignId1, so it can be
                // null even though CampaignId is set.
                _ = b.HasOne("Models.Db.Campaigns.Campaign", "Campaign")
                    .WithMany()
                    .HasForeignKey("CampaignId1");

                _ = b.Navigation("Campaign");
            });

            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignsCategory", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Deleting a tenant cascades to its campaign categories. Categories in turn
                // cascade to their campaigns through the relationship above.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany("CampaignsCategories")
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Required workspace with Restrict: a workspace with categories cannot be deleted.
                // Workspace.CampaignsCategories, declared next, uses WorkspaceId1.
                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("CampaignsCategories")
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Config.Configuration", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Deleting a tenant cascades to its configurations, but campaigns and workflow
                // nodes that point at one through a Restrict key block that delete.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany("Configurations")
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");
            });

            _ = modelBuilder.Entity("Models.Db.Contacts.Contact", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Tenant deletes cascade to contacts. The workspace link is required with
                // Restrict, and the workspace's Contacts collection uses WorkspaceId1.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany("Contacts")
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("Contacts")
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Contacts.ContactGroup", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Same pattern for contact groups: the tenant cascades, the required workspace
                // restricts, and WorkspaceId1 backs the workspace's collection.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany("ContactGroups")
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("ContactGroups")
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Contacts.GroupContactDetail", b =>
            {
                // Both ends of the membership row are Restrict, so a group or a contact that is
                // still listed in a group cannot be deleted until its GroupContactDetails rows are
                // removed.
                _ = b.HasOne("Models.Db.Contacts.ContactGroup", "ContactGroup")
                    .WithMany("GroupContactDetails")
                    .HasForeignKey("ContactGroupId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Contacts.Contact", "Contact")
                    .WithMany("GroupContactDetails")
                    .HasForeignKey("ContactId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.Navigation("Contact");

                _ = b.Navigation("ContactGroup");
            });

            _ = modelBuilder.Entity("Models.Db.CustomField.ContactCustomFields", b =>
            {
                // Deleting a contact deletes its custom field values.
                _ = b.HasOne("Models.Db.Contacts.Contact", "Contact")
                    .WithMany()
                    .HasForeignKey("ContactId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // A field definition cannot be deleted while any contact still holds a value for
                // it.
                _ = b.HasOne("Models.Db.CustomField.CustomFields", "CustomFields")
                    .WithMany()
                    .HasForeignKey("CustomFieldsId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.Navigation("Contact");

                _ = b.Navigation("CustomFields");
            });

            _ = modelBuilder.Entity("Models.Db.CustomField.CustomFieldTableDisplayFields", b =>
            {
                // Column display rows are deleted along with their user.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "User")
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.Navigation("User");
            });

            _ = modelBuilder.Entity("Models.Db.CustomField.CustomFields", b =>
            {
                // Optional, keyed by the nullable TenantId, with the default ClientSetNull
                // behavior. It fills Tenant.CustomFields.
                _ = b.HasOne("Models.Db.Users.Tenant", null)
                    .WithMany("CustomFields")
                    .HasForeignKey("TenantId");

                // Required user with Restrict: a user who owns custom field definitions cannot be
                // deleted.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "User")
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.Navigation("User");
            });

            _ = modelBuilder.Entity("Models.Db.Notifications.Notification", b =>
            {
                // Both user links are optional and Restrict, so a user who created or received
                // notifications cannot be deleted while those rows exist.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Users.ApplicationUser", "NotifyTo")
                    .WithMany()
                    .HasForeignKey("NotifyToId")
                    .OnDelete(DeleteBehavior.Restrict);

                // The required tenant is Restrict, and no collection on Tenant lists
                // notifications.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("NotifyTo");

                _ = b.Navigation("Tenant");
            });

            _ = modelBuilder.Entity("Models.Db.Roles.RoleAccess", b =>
            {
                // Points at the derived UserRoles type, so RoleId must name an AspNetRoles row.
                // Restrict stops a role that has access rows from being deleted.
                _ = b.HasOne("Models.Db.Roles.UserRoles", "Role")
                    .WithMany("RoleAccesses")
                    .HasForeignKey("RoleId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.Navigation("Role");
            });

            _ = modelBuilder.Entity("Models.Db.Templates.Template", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Required and cascading: deleting a template category deletes its templates.
                _ = b.HasOne("Models.Db.Templates.TemplateCategory", "TemplateCategory")
                    .WithMany("Templates")
                    .HasForeignKey("TemplateCategoryId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Required tenant with Restrict. Tenant.Templates is filled through TenantId1,
                // declared just below.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Users.Tenant", null)
                    .WithMany("Templates")
                    .HasForeignKey("TenantId1");

                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("Templates")
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("TemplateCategory");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Templates.TemplateCategory", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany("TemplateCategories")
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("TemplateCategories")
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Templates.TemplateFeedbackResponse", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // A template with feedback responses cannot be deleted while they exist. Deleting
                // their tenant, however, cascades to them.
                _ = b.HasOne("Models.Db.Templates.Template", "Template")
                    .WithMany("TemplateFeedbackResponses")
                    .HasForeignKey("TemplateId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Template");

                _ = b.Navigation("Tenant");
            });

            _ = modelBuilder.Entity("Models.Db.Users.ApplicationUser", b =>
            {
                // Self-reference: a user's optional creator is another user, with the default
                // ClientSetNull behavior.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Required tenant with Restrict, so a tenant with users cannot be deleted.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");
            });

            _ = modelBuilder.Entity("Models.Db.Users.Settings", b =>
            {
                // Settings rows are deleted with their user.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "User")
                    .WithMany()
                    .HasForeignKey("UserId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.Navigation("User");
            });

            _ = modelBuilder.Entity("Models.Db.WorkFlows.WorkFlow", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Deleting a tenant cascades to its workflows, while the required workspace link
                // uses Restrict.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("WorkFlows")
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.WorkFlows.WorkFlowNode", b =>
            {
                // Keyed by the optional ConfigurationId, with the default ClientSetNull behavior.
                // It fills Configuration.WorkFlowNodes.
                _ = b.HasOne("Models.Db.Config.Configuration", null)
                    .WithMany("WorkFlowNodes")
                    .HasForeignKey("ConfigurationId");

                _ = b.HasOne("Models.Db.Config.Configuration", "EmailConfiguration")
                    .WithMany()
                    .HasForeignKey("EmailConfigurationId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Config.Configuration", "SMSConfiguration")
                    .WithMany()
                    .HasForeignKey("SMSConfigurationId")
                    .OnDelete(DeleteBehavior.Restrict);

                // TemplateCategory reference with Restrict. The category's WorkFlowNodes
                // collection uses TemplateCategoryId1, declared next.
                _ = b.HasOne("Models.Db.Templates.TemplateCategory", "TemplateCategory")
                    .WithMany()
                    .HasForeignKey("TemplateCategoryId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Templates.TemplateCategory", null)
                    .WithMany("WorkFlowNodes")
                    .HasForeignKey("TemplateCategoryId1");

                // Optional template reference with ClientSetNull. No collection on Template lists
                // nodes.
                _ = b.HasOne("Models.Db.Templates.Template", "Template")
                    .WithMany()
                    .HasForeignKey("TemplateId");

                // Optional, yet Restrict: a workflow that still has nodes cannot be deleted, even
                // though a node can exist with no workflow.
                _ = b.HasOne("Models.Db.WorkFlows.WorkFlow", "WorkFlow")
                    .WithMany("WorkFlowNodes")
                    .HasForeignKey("WorkFlowId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.Navigation("EmailConfiguration");

                _ = b.Navigation("SMSConfiguration");

                _ = b.Navigation("Template");

                _ = b.Navigation("TemplateCategory");

                _ = b.Navigation("WorkFlow");
            });

            _ = modelBuilder.Entity("Models.Db.Workspaces.Workspace", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Deleting a tenant cascades to its workspaces. The Restrict links from campaigns,
                // contacts and the others block it while any of them remain.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany("Workspaces")
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");
            });

            _ = modelBuilder.Entity("Models.Db.Workspaces.WorkspaceMember", b =>
            {
                // Deleting a user deletes that user's workspace memberships.
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "Member")
                    .WithMany()
                    .HasForeignKey("MemberId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                _ = b.HasOne("Models.Db.Users.Tenant", null)
                    .WithMany("WorkspaceMembers")
                    .HasForeignKey("TenantId");

                // Required WorkspaceId with Restrict behind Workspace.WorkspaceMembers: a
                // workspace with members cannot be deleted.
                _ = b.HasOne("Models.Db.Workspaces.Workspace", null)
                    .WithMany("WorkspaceMembers")
                    .HasForeignKey("WorkspaceId")
                    .OnDelete(DeleteBehavior.Restrict)
                    .IsRequired();

                // The member's Workspace reference uses the optional WorkspaceId1, with
                // ClientSetNull.
                _ = b.HasOne("Models.Db.Workspaces.Workspace", "Workspace")
                    .WithMany()
                    .HasForeignKey("WorkspaceId1");

                _ = b.Navigation("Member");

                _ = b.Navigation("Workspace");
            });

            _ = modelBuilder.Entity("Models.Db.Roles.UserRoles", b =>
            {
                _ = b.HasOne("Models.Db.Users.ApplicationUser", "CreatedBy")
                    .WithMany()
                    .HasForeignKey("CreatedById");

                // Optional tenant for a role with Restrict. Tenant.UserRoles, declared next, uses
                // TenantId1.
                _ = b.HasOne("Models.Db.Users.Tenant", "Tenant")
                    .WithMany()
                    .HasForeignKey("TenantId")
                    .OnDelete(DeleteBehavior.Restrict);

                _ = b.HasOne("Models.Db.Users.Tenant", null)
                    .WithMany("UserRoles")
                    .HasForeignKey("TenantId1");

                _ = b.Navigation("CreatedBy");

                _ = b.Navigation("Tenant");
            });

            // This final part declares the collection navigations that the relationships above
            // point at, grouped by the principal entity.
            _ = modelBuilder.Entity("Models.Db.Campaigns.Campaign", b =>
            {
                _ = b.Navigation("CampaignAudiences");

                _ = b.Navigation("CampaignReminders");
            });

            _ = modelBuilder.Entity("Models.Db.Campaigns.CampaignsCategory", b =>
            {
                _ = b.Navigation("Campaigns");
            });

            _ = modelBuilder.Entity("Models.Db.Config.Configuration", b =>
            {
                _ = b.Navigation("Campaigns");

                _ = b.Navigation("WorkFlowNodes");
            });

            _ = modelBuilder.Entity("Models.Db.Contacts.Contact", b =>
            {
                _ = b.Navigation("CampaignAudiences");

                _ = b.Navigation("GroupContactDetails");
            });

            _ = modelBuilder.Entity("Models.Db.Contacts.ContactGroup", b =>
            {
                _ = b.Navigation("GroupContactDetails");
            });

            _ = modelBuilder.Entity("Models.Db.Templates.Template", b =>
            {
                _ = b.Navigation("Campaigns");

                _ = b.Navigation("TemplateFeedbackResponses");
            });

            _ = modelBuilder.Entity("Models.Db.Templates.TemplateCategory", b =>
            {
                _ = b.Navigation("Templates");

                _ = b.Navigation("WorkFlowNodes");
            });

            // Each Tenant collection listed here is backed by the key named in its relationship
            // above, which for Campaigns, Templates and UserRoles is TenantId1 rather than
            // TenantId.
            _ = modelBuilder.Entity("Models.Db.Users.Tenant", b =>
            {
                _ = b.Navigation("Campaigns");

                _ = b.Navigation("CampaignsCategories");

                _ = b.Navigation("Configurations");

                _ = b.Navigation("ContactGroups");

                _ = b.Navigation("Contacts");

                _ = b.Navigation("CustomFields");

                _ = b.Navigation("TemplateCategories");

                _ = b.Navigation("Templates");

                _ = b.Navigation("UserRoles");

                _ = b.Navigation("WorkspaceMembers");

                _ = b.Navigation("Workspaces");
            });

            _ = modelBuilder.Entity("Models.Db.WorkFlows.WorkFlow", b =>
            {
                _ = b.Navigation("WorkFlowNodes");
            });

            // Workspace collections. Each is backed by WorkspaceId1, except WorkspaceMembers,
            // which uses WorkspaceId.
            _ = modelBuilder.Entity("Models.Db.Workspaces.Workspace", b =>
            {
                _ = b.Navigation("Campaign");

                _ = b.Navigation("CampaignsCategories");

                _ = b.Navigation("ContactGroups");

                _ = b.Navigation("Contacts");

                _ = b.Navigation("TemplateCategories");

                _ = b.Navigation("Templates");

                _ = b.Navigation("WorkFlows");

                _ = b.Navigation("WorkspaceMembers");
            });

            // The collection on the derived role type that lists the RoleAccess rows pointing at
            // it.
            _ = modelBuilder.Entity("Models.Db.Roles.UserRoles", b =>
            {
                _ = b.Navigation("RoleAccesses");
            });
        }
    }
}
