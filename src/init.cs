/*
 * Builds the first SQL Server schema for ApplicationDbContext through the Entity Framework Core
 * migrations API. Up creates the AspNet user and role tables and the tenant, workspace, contact,
 * template, workflow and campaign tables with their keys and foreign keys, seeds three AspNetRoles
 * rows, and then adds the indexes. Each foreign key is declared inline, so Up creates every table
 * only after the tables its keys point at. Down drops the same tables the other way round,
 * dependents before the tables they reference, with Tenants last. The delete rule on each key
 * decides which deletes cascade and which are refused while referencing rows remain.
 */
using System;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace DataAccess.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(ApplicationDbContext))]
    [Migration("20241028132837_init")]
    public partial class init : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // RefreshTokens has a Guid key with no database default, so the inserting code must
            // supply Id. UserId is nvarchar(max) and has no foreign key, so the database does not
            // check it against AspNetUsers and does not remove these rows when a user is deleted.
            // An nvarchar(max) column also cannot be an index key column. CreatedAt and ExpiryDate
            // are datetime2, which stores neither a DateTimeKind nor an offset, so a Utc value
            // read back through SqlClient comes back with Unspecified kind.
            _ = migrationBuilder.CreateTable(
                name: "RefreshTokens",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ExpiryDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsBlocked = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    UserId = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    // A single-column Guid primary key means each row needs its own Id. Inserting
                    // a second row with an Id already in use fails with a key violation instead of
                    // replacing the first row.
                    _ = table.PrimaryKey("PK_RefreshTokens", x => x.Id);
                });

            // Tenants is the principal most other tables reference through TenantId, so it is
            // created early and dropped last. City, Country and State are nullable int columns
            // with no foreign key or check constraint, so the database accepts any integer or null
            // in them. Like RefreshTokens, Id is a Guid with no database default.
            _ = migrationBuilder.CreateTable(
                name: "Tenants",
                columns: table => new
                {
                    Id = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Address = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    City = table.Column<int>(type: "int", nullable: true),
                    Country = table.Column<int>(type: "int", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Phone = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    State = table.Column<int>(type: "int", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    ZipCode = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Tenants", x => x.Id);
                });

            // TokenBlockLists has an identity bigint key with seed 1 and increment 1, so the first
            // row gets 1 and the next 2. Gaps can appear after failed or rolled-back inserts.
            // Token is nvarchar(max) with no unique constraint and no index, so the same token
            // text can be stored more than once. No other table references this one.
            _ = migrationBuilder.CreateTable(
                name: "TokenBlockLists",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    BlockListedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Token = table.Column<string>(type: "nvarchar(max)", nullable: false)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_TokenBlockLists", x => x.Id);
                });

            // AspNetUsers keys users by an nvarchar(450) string. At two bytes per character that
            // is 900 bytes, which is the SQL Server limit for a clustered index key. Every column
            // in this migration that references this Id uses the same nvarchar(450) type, so those
            // columns can be index keys too. TenantId is required, so a user row cannot exist
            // without its Tenants row. ActiveWorkspace is a nullable bigint with no foreign key
            // here, so the database does not check it against Workspaces. Status and AuthType are
            // plain int columns with no constraint on their values.
            _ = migrationBuilder.CreateTable(
                name: "AspNetUsers",
                columns: table => new
                {
                    Id = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    AccessFailedCount = table.Column<int>(type: "int", nullable: false),
                    ActiveWorkspace = table.Column<long>(type: "bigint", nullable: true),
                    AuthType = table.Column<int>(type: "int", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Email = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    EmailConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    FirstName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LastName = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    LockoutEnabled = table.Column<bool>(type: "bit", nullable: false),
                    LockoutEnd = table.Column<DateTimeOffset>(type: "datetimeoffset", nullable: true),
                    NormalizedEmail = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    NormalizedUserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    ParentId = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PasswordHash = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumber = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    PhoneNumberConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    ProfileImageUrl = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    SecurityStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Status = table.Column<int>(type: "int", nullable: false),
                    TwoFactorEnabled = table.Column<bool>(type: "bit", nullable: false),
                    UserName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_AspNetUsers", x => x.Id);
                    // CreatedById points back at a row of this same table. No delete rule is
                    // given, which means NoAction, so deleting a user fails while any other user
                    // row still names it as creator. A nullable CreatedById lets the first user be
                    // inserted with no creator. A cascading self-reference would be refused by SQL
                    // Server as a cycle.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUsers_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Restrict on TenantId means a tenant cannot be deleted while any user belongs
                    // to it. Unlike Workspaces or Configurations, users are not removed along with
                    // their tenant, so deleting a tenant first requires deleting its users.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUsers_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // AspNetRoles has a Discriminator column, so one table can hold rows of more than one
            // entity type. The seeded rows store UserRoles, which is nine characters and fits the
            // 13 allowed. CreatedById, TenantId, CreatedAt and DisplayName are nullable, so a row
            // may leave them unset. CreatedAt is datetime2 at its default precision of 100 ns, so
            // a seeded value of 432 ms plus 4507 ticks, that is 432.4507 ms, is stored without
            // rounding.
            _ = migrationBuilder.CreateTable(
                name: "AspNetRoles",
                columns: table => new
                {
                    Id = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ConcurrencyStamp = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Discriminator = table.Column<string>(type: "nvarchar(13)", maxLength: 13, nullable: false),
                    Name = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    NormalizedName = table.Column<string>(type: "nvarchar(256)", maxLength: 256, nullable: true),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    DisplayName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TenantId1 = table.Column<Guid>(type: "uniqueidentifier", nullable: true)
                },
                constraints: table =>
                {
                    // The role key is the same nvarchar(450) string type as the user key.
                    // AspNetUserRoles, AspNetRoleClaims and RoleAccesses all reference this key
                    // through their RoleId columns.
                    _ = table.PrimaryKey("PK_AspNetRoles", x => x.Id);
                    // No delete rule means NoAction. A user who created a role cannot be deleted
                    // while that role row still names them in CreatedById.
                    _ = table.ForeignKey(
                        name: "FK_AspNetRoles_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Restrict blocks deleting a tenant that any role row still references through
                    // TenantId. Seeded roles have a null TenantId and a null TenantId1, so they
                    // hold no tenant back.
                    _ = table.ForeignKey(
                        name: "FK_AspNetRoles_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // TenantId1 is a second, independent reference to Tenants. Its NoAction
                    // default also refuses to delete a referenced tenant, so for deletes it
                    // behaves like the TenantId key above.
                    _ = table.ForeignKey(
                        name: "FK_AspNetRoles_Tenants_TenantId1",
                        column: x => x.TenantId1,
                        principalTable: "Tenants",
                        principalColumn: "Id");
                });

            // AspNetUserClaims stores any number of claim rows per user under an int identity key.
            // ClaimType and ClaimValue are both nullable, and no uniqueness rule stops the same
            // claim from being stored twice for one user.
            _ = migrationBuilder.CreateTable(
                name: "AspNetUserClaims",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClaimType = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ClaimValue = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_AspNetUserClaims", x => x.Id);
                    // Cascade means deleting a user also deletes that user's claim rows in the
                    // same statement. This holds only if no Restrict or NoAction reference
                    // elsewhere blocks the user delete first.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUserClaims_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserLogins links an external login to a user. It has no surrogate key; the
            // pair of LoginProvider and ProviderKey is the key.
            _ = migrationBuilder.CreateTable(
                name: "AspNetUserLogins",
                columns: table => new
                {
                    LoginProvider = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProviderKey = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ProviderDisplayName = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false)
                },
                constraints: table =>
                {
                    // Because the key is LoginProvider plus ProviderKey, a given provider key can
                    // belong to at most one user. For example, inserting the same provider and key
                    // for a second user fails with a primary key violation. The same ProviderKey
                    // under two different providers is accepted.
                    _ = table.PrimaryKey("PK_AspNetUserLogins", x => new { x.LoginProvider, x.ProviderKey });
                    // Cascade removes a user's external logins when the user row is deleted.
                    // UserId is not part of the key, so it gets its own index further down.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUserLogins_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserTokens stores named values per user and provider. Value is nullable, and
            // the three name columns are all nvarchar(450) so together they can form the key.
            _ = migrationBuilder.CreateTable(
                name: "AspNetUserTokens",
                columns: table => new
                {
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    LoginProvider = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    // The key allows one Value per user, provider and name, so storing a token
                    // under the same three values again must update the row rather than insert a
                    // new one. Because the key starts with UserId, lookups by user can use the
                    // primary key. The index section adds no separate UserId index for this table,
                    // unlike AspNetUserLogins.
                    _ = table.PrimaryKey("PK_AspNetUserTokens", x => new { x.UserId, x.LoginProvider, x.Name });
                    // Cascade removes a user's stored tokens together with the user row.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUserTokens_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Configurations uses an identity bigint key. Email and SMS are nullable strings, and
            // Type and Status are unconstrained ints. Campaign and WorkFlowNodes reference these
            // rows in several columns each.
            _ = migrationBuilder.CreateTable(
                name: "Configurations",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    SMS = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Status = table.Column<int>(type: "int", nullable: false),
                    Type = table.Column<int>(type: "int", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Configurations", x => x.Id);
                    // CreatedById uses the NoAction default, so deleting a user fails while a
                    // configuration still names them as creator. A null CreatedById is allowed.
                    _ = table.ForeignKey(
                        name: "FK_Configurations_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade means deleting a tenant deletes its configurations. Campaign and
                    // WorkFlowNodes reference configurations only with Restrict or NoAction, so
                    // the whole tenant delete fails if any such row still points at one of them.
                    // Because the delete is a single statement, in that case nothing is removed.
                    _ = table.ForeignKey(
                        name: "FK_Configurations_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // CustomFields defines named fields owned by a user. TenantId is nullable, so a field
            // row can exist without a tenant. OrderNo, TargetType and IsRequired are plain columns
            // with no constraint, so two fields may share an OrderNo.
            _ = migrationBuilder.CreateTable(
                name: "CustomFields",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    IsRequired = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    OrderNo = table.Column<int>(type: "int", nullable: false),
                    TargetType = table.Column<int>(type: "int", nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    Type = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_CustomFields", x => x.Id);
                    // Restrict means a user who still owns custom fields cannot be deleted. Their
                    // CustomFields rows must go first, and those in turn are blocked while
                    // ContactCustomFields values reference them.
                    _ = table.ForeignKey(
                        name: "FK_CustomFields_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // With no delete rule given, a tenant referenced by any custom field cannot be
                    // deleted. A field with a null TenantId does not block any tenant.
                    _ = table.ForeignKey(
                        name: "FK_CustomFields_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id");
                });

            // CustomFieldTableDisplayFields stores per-user display rows. ColumnId is a required
            // bigint with no foreign key, so the database does not check what it refers to.
            // OrderNo and TargetType are unconstrained ints.
            _ = migrationBuilder.CreateTable(
                name: "CustomFieldTableDisplayFields",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    ColumnId = table.Column<long>(type: "bigint", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    OrderNo = table.Column<int>(type: "int", nullable: false),
                    TargetType = table.Column<int>(type: "int", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_CustomFieldTableDisplayFields", x => x.Id);
                    // Cascade removes a user's display-field rows when the user is deleted.
                    _ = table.ForeignKey(
                        name: "FK_CustomFieldTableDisplayFields_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Notifications references users twice, as creator and as recipient, and requires a
            // tenant. Message is required, and NotificationTypes is an unconstrained int.
            _ = migrationBuilder.CreateTable(
                name: "Notifications",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    NotifyToId = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Message = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NotificationTypes = table.Column<int>(type: "int", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Notifications", x => x.Id);
                    // Restrict on the nullable CreatedById means a user cannot be deleted while
                    // any notification names them as creator. A notification with a null creator
                    // is accepted.
                    _ = table.ForeignKey(
                        name: "FK_Notifications_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // The recipient key is also Restrict, so a user who still has notifications
                    // addressed to them cannot be deleted. Both user keys use the same rule, so
                    // neither side of a notification cascades away.
                    _ = table.ForeignKey(
                        name: "FK_Notifications_AspNetUsers_NotifyToId",
                        column: x => x.NotifyToId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict on the required TenantId blocks deleting a tenant that still has
                    // notifications. Unlike Configurations and Workspaces, they are not removed
                    // with it.
                    _ = table.ForeignKey(
                        name: "FK_Notifications_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Settings holds display preferences keyed by an int identity. UserId is required, and
            // DateFormat, ThemeColor and Timezone are required strings. No unique constraint ties
            // one row to one user, so at the database level a user may have several settings rows.
            _ = migrationBuilder.CreateTable(
                name: "Settings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    DateFormat = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    ThemeColor = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ThemeInterface = table.Column<int>(type: "int", nullable: false),
                    TimeFormat = table.Column<int>(type: "int", nullable: false),
                    Timezone = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Settings", x => x.Id);
                    // Cascade removes a user's settings rows when the user is deleted.
                    _ = table.ForeignKey(
                        name: "FK_Settings_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Workspaces belong to a tenant and carry a required Email with a nullable
            // VerificationCode and CodeExpiry. Many later tables reference a workspace through
            // WorkspaceId, and some also through a second WorkspaceId1 column.
            _ = migrationBuilder.CreateTable(
                name: "Workspaces",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CodeExpiry = table.Column<DateTime>(type: "datetime2", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    IsEmailConfirmed = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    VerificationCode = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Workspaces", x => x.Id);
                    // The NoAction default here means deleting a user fails while any workspace
                    // still names them as creator.
                    _ = table.ForeignKey(
                        name: "FK_Workspaces_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a tenant's workspaces with the tenant. Most tables that
                    // reference a workspace use Restrict or NoAction, so the tenant delete fails
                    // while any campaign, contact, template, workflow or member row still
                    // references one of those workspaces.
                    _ = table.ForeignKey(
                        name: "FK_Workspaces_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetRoleClaims is created after AspNetRoles because its RoleId key needs the role
            // table to exist. It stores any number of claim rows per role under an int identity
            // key.
            _ = migrationBuilder.CreateTable(
                name: "AspNetRoleClaims",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ClaimType = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ClaimValue = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    RoleId = table.Column<string>(type: "nvarchar(450)", nullable: false)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_AspNetRoleClaims", x => x.Id);
                    // Cascade removes a role's claims when the role is deleted.
                    _ = table.ForeignKey(
                        name: "FK_AspNetRoleClaims_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // AspNetUserRoles links users to roles and has no columns besides the two keys.
            _ = migrationBuilder.CreateTable(
                name: "AspNetUserRoles",
                columns: table => new
                {
                    UserId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    RoleId = table.Column<string>(type: "nvarchar(450)", nullable: false)
                },
                constraints: table =>
                {
                    // The key is UserId plus RoleId, so assigning the same role to the same user
                    // twice fails with a primary key violation instead of storing a duplicate
                    // link.
                    _ = table.PrimaryKey("PK_AspNetUserRoles", x => new { x.UserId, x.RoleId });
                    // Cascade removes all user links to a role when the role is deleted. That
                    // delete still fails if RoleAccesses rows reference the role.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUserRoles_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascade removes a user's role links when the user is deleted. Deleting
                    // either side of a link therefore never fails because of this table.
                    _ = table.ForeignKey(
                        name: "FK_AspNetUserRoles_AspNetUsers_UserId",
                        column: x => x.UserId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // RoleAccesses stores per-role flags IsView, IsCreateUpdate, IsUpdate and IsDelete
            // against an AccessId. AccessId is a required int with no foreign key, and no
            // uniqueness rule stops the same role and AccessId pair from appearing twice.
            _ = migrationBuilder.CreateTable(
                name: "RoleAccesses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    RoleId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    AccessId = table.Column<int>(type: "int", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsCreateUpdate = table.Column<bool>(type: "bit", nullable: false),
                    IsDelete = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    IsUpdate = table.Column<bool>(type: "bit", nullable: false),
                    IsView = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_RoleAccesses", x => x.Id);
                    // Restrict means a role with any RoleAccesses rows cannot be deleted, even
                    // though its claims and user links would cascade. For example, deleting a role
                    // with two claim rows and one access row fails, and because the statement is
                    // atomic both claims stay in place.
                    _ = table.ForeignKey(
                        name: "FK_RoleAccesses_AspNetRoles_RoleId",
                        column: x => x.RoleId,
                        principalTable: "AspNetRoles",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // CampaignsCategory uses an int identity key, so Campaign.CampaignsCategoryId is an
            // int to match. Each row references a tenant, a required workspace and a separate
            // nullable WorkspaceId1.
            _ = migrationBuilder.CreateTable(
                name: "CampaignsCategory",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_CampaignsCategory", x => x.Id);
                    // The NoAction default blocks deleting a user who still appears as creator of
                    // a category.
                    _ = table.ForeignKey(
                        name: "FK_CampaignsCategory_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a tenant's campaign categories with the tenant. This in turn
                    // cascades to their campaigns.
                    _ = table.ForeignKey(
                        name: "FK_CampaignsCategory_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict is needed here. Tenants already cascades to this table directly and
                    // to Workspaces, so a cascading workspace key would give a tenant delete two
                    // paths to the same rows, and SQL Server refuses to create such a key.
                    // Deleting a workspace therefore fails while any category references it.
                    _ = table.ForeignKey(
                        name: "FK_CampaignsCategory_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // WorkspaceId1 is nullable with the NoAction default. A null value references
                    // nothing, and a non-null value blocks deleting that workspace.
                    _ = table.ForeignKey(
                        name: "FK_CampaignsCategory_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // ContactGroups has the same shape as CampaignsCategory but uses a bigint identity
            // key. Its rows are linked to contacts through GroupContactDetails.
            _ = migrationBuilder.CreateTable(
                name: "ContactGroups",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_ContactGroups", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_ContactGroups_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a tenant's contact groups. That fails if any
                    // GroupContactDetails row still references one of them, because that join key
                    // is Restrict.
                    _ = table.ForeignKey(
                        name: "FK_ContactGroups_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict follows the same rule as in CampaignsCategory. With Tenants
                    // cascading both here and to Workspaces, a cascading workspace key would
                    // create a second cascade path that SQL Server rejects.
                    _ = table.ForeignKey(
                        name: "FK_ContactGroups_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_ContactGroups_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // Contacts requires Name, Email and PhoneNumber, but none of them is unique, so two
            // contacts in one workspace may share an email. Contacts are referenced by
            // ContactCustomFields, GroupContactDetails and CampaignAudiences.
            _ = migrationBuilder.CreateTable(
                name: "Contacts",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Email = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PhoneNumber = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Contacts", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_Contacts_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a tenant's contacts. ContactCustomFields rows follow by
                    // cascade, but the delete fails while GroupContactDetails or CampaignAudiences
                    // rows reference those contacts.
                    _ = table.ForeignKey(
                        name: "FK_Contacts_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict keeps a workspace from being deleted while it still has contacts,
                    // and avoids a second cascade path from Tenants.
                    _ = table.ForeignKey(
                        name: "FK_Contacts_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_Contacts_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // TemplateCategories uses an int identity key, matching the int TemplateCategoryId
            // columns in Template and WorkFlowNodes.
            _ = migrationBuilder.CreateTable(
                name: "TemplateCategories",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_TemplateCategories", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_TemplateCategories_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a tenant's template categories. That cascades further into
                    // Template.
                    _ = table.ForeignKey(
                        name: "FK_TemplateCategories_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict, as in the other workspace-scoped tables, blocks deleting a
                    // workspace that still has template categories.
                    _ = table.ForeignKey(
                        name: "FK_TemplateCategories_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_TemplateCategories_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // WorkFlows holds named workflows per workspace with an unconstrained int Status.
            // WorkFlowNodes and Campaign reference it.
            _ = migrationBuilder.CreateTable(
                name: "WorkFlows",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    // Nullable in this migration: changes1 fills the NULLs with false, then makes
                    // the column NOT NULL, and its Down makes it nullable again.
                    IsActive = table.Column<bool>(type: "bit", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Status = table.Column<int>(type: "int", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_WorkFlows", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_WorkFlows_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a tenant's workflows. That is refused while any
                    // WorkFlowNodes or Campaign row still references one of them, because both of
                    // those keys are Restrict.
                    _ = table.ForeignKey(
                        name: "FK_WorkFlows_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict blocks deleting a workspace that still has workflows.
                    _ = table.ForeignKey(
                        name: "FK_WorkFlows_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_WorkFlows_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // WorkspaceMembers lists users in workspaces. No unique constraint covers MemberId
            // with WorkspaceId, so at the database level the same user can be listed twice in one
            // workspace. TenantId is nullable.
            _ = migrationBuilder.CreateTable(
                name: "WorkspaceMembers",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    MemberId = table.Column<string>(type: "nvarchar(450)", nullable: false),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_WorkspaceMembers", x => x.Id);
                    // Cascade removes a user's memberships when the user is deleted. This is the
                    // only key from this table that cascades.
                    _ = table.ForeignKey(
                        name: "FK_WorkspaceMembers_AspNetUsers_MemberId",
                        column: x => x.MemberId,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // The nullable TenantId uses NoAction, so a tenant still named by a membership
                    // row cannot be deleted.
                    _ = table.ForeignKey(
                        name: "FK_WorkspaceMembers_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id");
                    // Restrict means a workspace with members cannot be deleted until its member
                    // rows are removed.
                    _ = table.ForeignKey(
                        name: "FK_WorkspaceMembers_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_WorkspaceMembers_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // ContactCustomFields stores a nullable Value for a contact against a CustomFields
            // row. Nothing stops two values for the same contact and field.
            _ = migrationBuilder.CreateTable(
                name: "ContactCustomFields",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ContactId = table.Column<long>(type: "bigint", nullable: false),
                    CustomFieldsId = table.Column<long>(type: "bigint", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    Value = table.Column<string>(type: "nvarchar(max)", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_ContactCustomFields", x => x.Id);
                    // Cascade removes a contact's field values when the contact is deleted.
                    _ = table.ForeignKey(
                        name: "FK_ContactCustomFields_Contacts_ContactId",
                        column: x => x.ContactId,
                        principalTable: "Contacts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Restrict means a custom field definition cannot be deleted while any contact
                    // still has a value for it.
                    _ = table.ForeignKey(
                        name: "FK_ContactCustomFields_CustomFields_CustomFieldsId",
                        column: x => x.CustomFieldsId,
                        principalTable: "CustomFields",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // GroupContactDetails links contacts to contact groups under its own identity key
            // instead of a composite key, so the same contact and group pair can be stored more
            // than once.
            _ = migrationBuilder.CreateTable(
                name: "GroupContactDetails",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    ContactGroupId = table.Column<long>(type: "bigint", nullable: false),
                    ContactId = table.Column<long>(type: "bigint", nullable: false)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_GroupContactDetails", x => x.Id);
                    // Both keys of this join are Restrict. Contacts and ContactGroups each cascade
                    // from Tenants, so cascading both here would give a tenant delete two paths
                    // into this table. As it stands, a group with linked contacts cannot be
                    // deleted until the links are removed.
                    _ = table.ForeignKey(
                        name: "FK_GroupContactDetails_ContactGroups_ContactGroupId",
                        column: x => x.ContactGroupId,
                        principalTable: "ContactGroups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Deleting a contact likewise fails while any group link references it.
                    _ = table.ForeignKey(
                        name: "FK_GroupContactDetails_Contacts_ContactId",
                        column: x => x.ContactId,
                        principalTable: "Contacts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // Template holds content per workspace and category. TemplateCategoryId is an int to
            // match the category key. TemplateTypeId is an int with no foreign key, and Subject,
            // Placeholder and FeedbackResponseHeading are nullable.
            _ = migrationBuilder.CreateTable(
                name: "Template",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TemplateCategoryId = table.Column<int>(type: "int", nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    Content = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    FeedbackResponseHeading = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    Placeholder = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    Subject = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TemplateTypeId = table.Column<int>(type: "int", nullable: false),
                    TenantId1 = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Template", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_Template_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a category's templates. It fails if Campaign,
                    // TemplateFeedbackResponse or WorkFlowNodes rows still reference those
                    // templates, since those keys are Restrict or NoAction.
                    _ = table.ForeignKey(
                        name: "FK_Template_TemplateCategories_TemplateCategoryId",
                        column: x => x.TemplateCategoryId,
                        principalTable: "TemplateCategories",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Tenants already cascades to TemplateCategories, which cascades here.
                    // Restrict on this direct tenant key avoids a second cascade path, which SQL
                    // Server would reject.
                    _ = table.ForeignKey(
                        name: "FK_Template_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_Template_Tenants_TenantId1",
                        column: x => x.TenantId1,
                        principalTable: "Tenants",
                        principalColumn: "Id");
                    // Restrict blocks deleting a workspace that still has templates.
                    _ = table.ForeignKey(
                        name: "FK_Template_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_Template_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // Campaign ties a category, workspace and tenant to optional email and SMS
            // configurations, templates and a workflow. StartDateTime and EndDateTime are
            // required, with no check that one precedes the other. CampaignsCategoryId is an int
            // to match the category key.
            _ = migrationBuilder.CreateTable(
                name: "Campaign",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CampaignsCategoryId = table.Column<int>(type: "int", nullable: false),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    EmailConfigId = table.Column<long>(type: "bigint", nullable: true),
                    EmailTemplateId = table.Column<long>(type: "bigint", nullable: true),
                    SMSConfigId = table.Column<long>(type: "bigint", nullable: true),
                    SMSTemplateId = table.Column<long>(type: "bigint", nullable: true),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    WorkFlowId = table.Column<long>(type: "bigint", nullable: true),
                    WorkspaceId = table.Column<long>(type: "bigint", nullable: false),
                    AudienceType = table.Column<int>(type: "int", nullable: false),
                    CampaignTypeId = table.Column<int>(type: "int", nullable: false),
                    ConfigurationId = table.Column<long>(type: "bigint", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    EndDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    InitialNotes = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    IsActive = table.Column<bool>(type: "bit", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    PlatFormType = table.Column<int>(type: "int", nullable: false),
                    StartDateTime = table.Column<DateTime>(type: "datetime2", nullable: false),
                    Status = table.Column<int>(type: "int", nullable: false),
                    TemplateId = table.Column<long>(type: "bigint", nullable: true),
                    TenantId1 = table.Column<Guid>(type: "uniqueidentifier", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true),
                    WorkspaceId1 = table.Column<long>(type: "bigint", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_Campaign", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_Campaign_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Cascade deletes a category's campaigns. For example, deleting category 5
                    // also deletes every campaign with CampaignsCategoryId 5, but the whole
                    // statement fails if any CampaignAudiences or CampaignReminder row references
                    // one of those campaigns.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_CampaignsCategory_CampaignsCategoryId",
                        column: x => x.CampaignsCategoryId,
                        principalTable: "CampaignsCategory",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // ConfigurationId uses the NoAction default, while EmailConfigId and
                    // SMSConfigId below use Restrict. All three refuse to let a referenced
                    // configuration be deleted.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Configurations_ConfigurationId",
                        column: x => x.ConfigurationId,
                        principalTable: "Configurations",
                        principalColumn: "Id");
                    // Configurations cascade from Tenants, and so does Campaign through
                    // CampaignsCategory. A cascading key here would give a tenant delete two paths
                    // to the same campaign, which SQL Server would reject.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Configurations_EmailConfigId",
                        column: x => x.EmailConfigId,
                        principalTable: "Configurations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // SMSConfigId follows the same Restrict rule as EmailConfigId. A null value
                    // references no configuration.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Configurations_SMSConfigId",
                        column: x => x.SMSConfigId,
                        principalTable: "Configurations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict keeps a template from being deleted while a campaign uses it as its
                    // email template.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Template_EmailTemplateId",
                        column: x => x.EmailTemplateId,
                        principalTable: "Template",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // The SMS template reference is Restrict too. This also avoids a second
                    // cascade path, because Template cascades from TemplateCategories and so is
                    // reachable from Tenants.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Template_SMSTemplateId",
                        column: x => x.SMSTemplateId,
                        principalTable: "Template",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // TemplateId is a third, nullable template reference with the NoAction
                    // default, which refuses deletes the same way.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Template_TemplateId",
                        column: x => x.TemplateId,
                        principalTable: "Template",
                        principalColumn: "Id");
                    // Restrict on the direct tenant key avoids a second cascade path, since
                    // Tenants already reaches Campaign through CampaignsCategory.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Tenants_TenantId1",
                        column: x => x.TenantId1,
                        principalTable: "Tenants",
                        principalColumn: "Id");
                    // Restrict keeps a workflow from being deleted while campaigns reference it. A
                    // campaign with a null WorkFlowId blocks nothing.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_WorkFlows_WorkFlowId",
                        column: x => x.WorkFlowId,
                        principalTable: "WorkFlows",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict blocks deleting a workspace that still has campaigns.
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Workspaces_WorkspaceId",
                        column: x => x.WorkspaceId,
                        principalTable: "Workspaces",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_Campaign_Workspaces_WorkspaceId1",
                        column: x => x.WorkspaceId1,
                        principalTable: "Workspaces",
                        principalColumn: "Id");
                });

            // TemplateFeedbackResponse stores labelled response options for a template. It
            // requires TemplateId and TenantId, and ResponseType is an unconstrained int.
            _ = migrationBuilder.CreateTable(
                name: "TemplateFeedbackResponse",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CreatedById = table.Column<string>(type: "nvarchar(450)", nullable: true),
                    TemplateId = table.Column<long>(type: "bigint", nullable: false),
                    TenantId = table.Column<Guid>(type: "uniqueidentifier", nullable: false),
                    Active = table.Column<bool>(type: "bit", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Label = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ResponseType = table.Column<int>(type: "int", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_TemplateFeedbackResponse", x => x.Id);
                    _ = table.ForeignKey(
                        name: "FK_TemplateFeedbackResponse_AspNetUsers_CreatedById",
                        column: x => x.CreatedById,
                        principalTable: "AspNetUsers",
                        principalColumn: "Id");
                    // Restrict here pairs with the Cascade tenant key below. Template is already
                    // reachable from Tenants by cascade, so cascading this key too would give two
                    // paths. As a result, a template with response rows cannot be deleted.
                    _ = table.ForeignKey(
                        name: "FK_TemplateFeedbackResponse_Template_TemplateId",
                        column: x => x.TemplateId,
                        principalTable: "Template",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Cascade removes a tenant's response rows with the tenant.
                    _ = table.ForeignKey(
                        name: "FK_TemplateFeedbackResponse_Tenants_TenantId",
                        column: x => x.TenantId,
                        principalTable: "Tenants",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // WorkFlowNodes has only nullable foreign keys, so a node may exist without a
            // workflow, template or configuration. NodeId is a required string, while ParentId,
            // NodeType and Subject are strings with no foreign key, so the database does not check
            // that ParentId names an existing node.
            _ = migrationBuilder.CreateTable(
                name: "WorkFlowNodes",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    EmailConfigurationId = table.Column<long>(type: "bigint", nullable: true),
                    SMSConfigurationId = table.Column<long>(type: "bigint", nullable: true),
                    TemplateCategoryId = table.Column<int>(type: "int", nullable: true),
                    TemplateId = table.Column<long>(type: "bigint", nullable: true),
                    WorkFlowId = table.Column<long>(type: "bigint", nullable: true),
                    ConfigurationId = table.Column<long>(type: "bigint", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    NodeId = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    NodeType = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ParentId = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    ReplyType = table.Column<int>(type: "int", nullable: true),
                    Subject = table.Column<string>(type: "nvarchar(max)", nullable: true),
                    TemplateCategoryId1 = table.Column<int>(type: "int", nullable: true),
                    TemplateType = table.Column<int>(type: "int", nullable: true),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_WorkFlowNodes", x => x.Id);
                    // ConfigurationId uses NoAction. EmailConfigurationId and SMSConfigurationId
                    // below use Restrict. Any of the three blocks deleting the configuration it
                    // names.
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_Configurations_ConfigurationId",
                        column: x => x.ConfigurationId,
                        principalTable: "Configurations",
                        principalColumn: "Id");
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_Configurations_EmailConfigurationId",
                        column: x => x.EmailConfigurationId,
                        principalTable: "Configurations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_Configurations_SMSConfigurationId",
                        column: x => x.SMSConfigurationId,
                        principalTable: "Configurations",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict on TemplateCategoryId and NoAction on TemplateCategoryId1 both keep
                    // a referenced template category from being deleted.
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_TemplateCategories_TemplateCategoryId",
                        column: x => x.TemplateCategoryId,
                        principalTable: "TemplateCategories",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_TemplateCategories_TemplateCategoryId1",
                        column: x => x.TemplateCategoryId1,
                        principalTable: "TemplateCategories",
                        principalColumn: "Id");
                    // TemplateId uses the NoAction default, so a template that a node still names
                    // cannot be deleted.
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_Template_TemplateId",
                        column: x => x.TemplateId,
                        principalTable: "Template",
                        principalColumn: "Id");
                    // Restrict means a workflow cannot be deleted while nodes still reference it,
                    // so its nodes must be removed first. Nodes with a null WorkFlowId are
                    // unaffected.
                    _ = table.ForeignKey(
                        name: "FK_WorkFlowNodes_WorkFlows_WorkFlowId",
                        column: x => x.WorkFlowId,
                        principalTable: "WorkFlows",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                });

            // CampaignAudiences links campaigns to contacts. ContactId is required, ContactId1 is
            // a separate nullable contact reference, and GroupId is a nullable bigint with no
            // foreign key.
            _ = migrationBuilder.CreateTable(
                name: "CampaignAudiences",
                columns: table => new
                {
                    Id = table.Column<long>(type: "bigint", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CampaignId = table.Column<long>(type: "bigint", nullable: false),
                    ContactId = table.Column<long>(type: "bigint", nullable: false),
                    ContactId1 = table.Column<long>(type: "bigint", nullable: true),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    GroupId = table.Column<long>(type: "bigint", nullable: true),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_CampaignAudiences", x => x.Id);
                    // Restrict means a campaign with audience rows cannot be deleted. This also
                    // stops the category-to-campaign cascade whenever audiences exist.
                    _ = table.ForeignKey(
                        name: "FK_CampaignAudiences_Campaign_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaign",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // Restrict blocks deleting a contact that is still part of any campaign
                    // audience.
                    _ = table.ForeignKey(
                        name: "FK_CampaignAudiences_Contacts_ContactId",
                        column: x => x.ContactId,
                        principalTable: "Contacts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    _ = table.ForeignKey(
                        name: "FK_CampaignAudiences_Contacts_ContactId1",
                        column: x => x.ContactId1,
                        principalTable: "Contacts",
                        principalColumn: "Id");
                });

            // CampaignReminder uses an int identity key. CampaignId2 is a required bigint with no
            // foreign key and no index, and ReminderId is an int with no foreign key, so the
            // database checks neither.
            _ = migrationBuilder.CreateTable(
                name: "CampaignReminder",
                columns: table => new
                {
                    Id = table.Column<int>(type: "int", nullable: false)
                        .Annotation("SqlServer:Identity", "1, 1"),
                    CampaignId1 = table.Column<long>(type: "bigint", nullable: true),
                    CampaignId = table.Column<long>(type: "bigint", nullable: false),
                    CampaignId2 = table.Column<long>(type: "bigint", nullable: false),
                    CreatedAt = table.Column<DateTime>(type: "datetime2", nullable: false),
                    IsDeleted = table.Column<bool>(type: "bit", nullable: false),
                    Name = table.Column<string>(type: "nvarchar(max)", nullable: false),
                    ReminderDate = table.Column<DateTime>(type: "datetime2", nullable: false),
                    ReminderId = table.Column<int>(type: "int", nullable: false),
                    UpdatedAt = table.Column<DateTime>(type: "datetime2", nullable: true)
                },
                constraints: table =>
                {
                    _ = table.PrimaryKey("PK_CampaignReminder", x => x.Id);
                    // Restrict blocks deleting a campaign that still has reminders through
                    // CampaignId.
                    _ = table.ForeignKey(
                        name: "FK_CampaignReminder_Campaign_CampaignId",
                        column: x => x.CampaignId,
                        principalTable: "Campaign",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Restrict);
                    // CampaignId1 is nullable with the NoAction default and also blocks deleting a
                    // referenced campaign.
                    _ = table.ForeignKey(
                        name: "FK_CampaignReminder_Campaign_CampaignId1",
                        column: x => x.CampaignId1,
                        principalTable: "Campaign",
                        principalColumn: "Id");
                });

            // The seeded roles. changes1 moves their CreatedAt forward by Id, and its Down writes
            // these same values back. init has no target model, so the column types are given here.
            _ = migrationBuilder.InsertData(
                table: "AspNetRoles",
                columns: new[] { "Id", "ConcurrencyStamp", "CreatedAt", "CreatedById", "Discriminator", "DisplayName", "Name", "NormalizedName", "TenantId", "TenantId1" },
                columnTypes: new[] { "nvarchar(450)", "nvarchar(max)", "datetime2", "nvarchar(450)", "nvarchar(13)", "nvarchar(max)", "nvarchar(256)", "nvarchar(256)", "uniqueidentifier", "uniqueidentifier" },
                values: new object[,]
                {
                    { "a2cbd6671c55", null, new DateTime(2024, 10, 28, 13, 28, 34, 432, DateTimeKind.Utc).AddTicks(4507), null, "UserRoles", "Admin", "Admin", "ADMIN", null, null },
                    { "f5ff956815c8", null, new DateTime(2024, 10, 28, 13, 28, 34, 432, DateTimeKind.Utc).AddTicks(4509), null, "UserRoles", "Staff", "AdminStaff", "ADMINSTAFF", null, null },
                    { "qQepZRgd1GFY", null, new DateTime(2024, 10, 28, 13, 28, 34, 432, DateTimeKind.Utc).AddTicks(4510), null, "UserRoles", "Super Admin", "SuperAdmin", "SUPERADMIN", null, null }
                });

            // The indexes are created only after every table exists and the role rows are seeded.
            // SQL Server does not index foreign key columns on its own, so each IX_ index lets
            // joins, and the check for referencing rows when a principal row is deleted, find rows
            // by that column.
            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetRoleClaims_RoleId",
                table: "AspNetRoleClaims",
                column: "RoleId");

            // These three indexes cover the role columns that reference users and tenants.
            // Deleting a user or tenant can then find roles that still point at it.
            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetRoles_CreatedById",
                table: "AspNetRoles",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetRoles_TenantId",
                table: "AspNetRoles",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetRoles_TenantId1",
                table: "AspNetRoles",
                column: "TenantId1");

            // The unique filtered index allows each NormalizedName only once but ignores nulls.
            // Without the filter, SQL Server would treat NULLs as equal and allow a single null.
            // It is built after the seed rows, so the seeded names ADMIN, ADMINSTAFF and
            // SUPERADMIN must already be distinct, and any duplicate among them would make this
            // step fail.
            _ = migrationBuilder.CreateIndex(
                name: "RoleNameIndex",
                table: "AspNetRoles",
                column: "NormalizedName",
                unique: true,
                filter: "[NormalizedName] IS NOT NULL");

            // Claims and logins are found by user through these indexes. For AspNetUserLogins this
            // is needed because its primary key starts with LoginProvider, not UserId.
            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetUserClaims_UserId",
                table: "AspNetUserClaims",
                column: "UserId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetUserLogins_UserId",
                table: "AspNetUserLogins",
                column: "UserId");

            // AspNetUserRoles' primary key starts with UserId, so finding all users in a role, and
            // the cascade from a role delete, need this separate RoleId index.
            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetUserRoles_RoleId",
                table: "AspNetUserRoles",
                column: "RoleId");

            // EmailIndex is not unique, so the database allows several users with the same
            // normalized email.
            _ = migrationBuilder.CreateIndex(
                name: "EmailIndex",
                table: "AspNetUsers",
                column: "NormalizedEmail");

            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetUsers_CreatedById",
                table: "AspNetUsers",
                column: "CreatedById");

            // This index lets a tenant delete find blocking users without a table scan.
            _ = migrationBuilder.CreateIndex(
                name: "IX_AspNetUsers_TenantId",
                table: "AspNetUsers",
                column: "TenantId");

            // Unlike EmailIndex, this index is unique over non-null values, so two users cannot
            // share a NormalizedUserName. Any number of users may leave it null.
            _ = migrationBuilder.CreateIndex(
                name: "UserNameIndex",
                table: "AspNetUsers",
                column: "NormalizedUserName",
                unique: true,
                filter: "[NormalizedUserName] IS NOT NULL");

            // Campaign gets one index for each of its foreign key columns, from the category key
            // down to WorkspaceId1.
            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_CampaignsCategoryId",
                table: "Campaign",
                column: "CampaignsCategoryId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_ConfigurationId",
                table: "Campaign",
                column: "ConfigurationId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_CreatedById",
                table: "Campaign",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_EmailConfigId",
                table: "Campaign",
                column: "EmailConfigId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_EmailTemplateId",
                table: "Campaign",
                column: "EmailTemplateId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_SMSConfigId",
                table: "Campaign",
                column: "SMSConfigId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_SMSTemplateId",
                table: "Campaign",
                column: "SMSTemplateId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_TemplateId",
                table: "Campaign",
                column: "TemplateId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_TenantId",
                table: "Campaign",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_TenantId1",
                table: "Campaign",
                column: "TenantId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_WorkFlowId",
                table: "Campaign",
                column: "WorkFlowId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_WorkspaceId",
                table: "Campaign",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Campaign_WorkspaceId1",
                table: "Campaign",
                column: "WorkspaceId1");

            // Audience rows are indexed by campaign and by both contact columns. GroupId has no
            // foreign key and gets no index.
            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignAudiences_CampaignId",
                table: "CampaignAudiences",
                column: "CampaignId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignAudiences_ContactId",
                table: "CampaignAudiences",
                column: "ContactId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignAudiences_ContactId1",
                table: "CampaignAudiences",
                column: "ContactId1");

            // CampaignReminder is indexed on CampaignId and CampaignId1 only. CampaignId2 gets no
            // index.
            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignReminder_CampaignId",
                table: "CampaignReminder",
                column: "CampaignId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignReminder_CampaignId1",
                table: "CampaignReminder",
                column: "CampaignId1");

            // The workspace-scoped tables CampaignsCategory, ContactGroups, Contacts,
            // TemplateCategories and WorkFlows each get an index on CreatedById, TenantId,
            // WorkspaceId and WorkspaceId1.
            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignsCategory_CreatedById",
                table: "CampaignsCategory",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignsCategory_TenantId",
                table: "CampaignsCategory",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignsCategory_WorkspaceId",
                table: "CampaignsCategory",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CampaignsCategory_WorkspaceId1",
                table: "CampaignsCategory",
                column: "WorkspaceId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Configurations_CreatedById",
                table: "Configurations",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Configurations_TenantId",
                table: "Configurations",
                column: "TenantId");

            // These two indexes let a contact delete find values to cascade, and a custom field
            // delete find blocking values.
            _ = migrationBuilder.CreateIndex(
                name: "IX_ContactCustomFields_ContactId",
                table: "ContactCustomFields",
                column: "ContactId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_ContactCustomFields_CustomFieldsId",
                table: "ContactCustomFields",
                column: "CustomFieldsId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_ContactGroups_CreatedById",
                table: "ContactGroups",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_ContactGroups_TenantId",
                table: "ContactGroups",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_ContactGroups_WorkspaceId",
                table: "ContactGroups",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_ContactGroups_WorkspaceId1",
                table: "ContactGroups",
                column: "WorkspaceId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Contacts_CreatedById",
                table: "Contacts",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Contacts_TenantId",
                table: "Contacts",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Contacts_WorkspaceId",
                table: "Contacts",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Contacts_WorkspaceId1",
                table: "Contacts",
                column: "WorkspaceId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CustomFields_TenantId",
                table: "CustomFields",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CustomFields_UserId",
                table: "CustomFields",
                column: "UserId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_CustomFieldTableDisplayFields_UserId",
                table: "CustomFieldTableDisplayFields",
                column: "UserId");

            // Both sides of the group-contact link are indexed, so the Restrict checks on deleting
            // a group or a contact can find link rows.
            _ = migrationBuilder.CreateIndex(
                name: "IX_GroupContactDetails_ContactGroupId",
                table: "GroupContactDetails",
                column: "ContactGroupId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_GroupContactDetails_ContactId",
                table: "GroupContactDetails",
                column: "ContactId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Notifications_CreatedById",
                table: "Notifications",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Notifications_NotifyToId",
                table: "Notifications",
                column: "NotifyToId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Notifications_TenantId",
                table: "Notifications",
                column: "TenantId");

            // RoleAccesses is indexed by RoleId so the Restrict check on a role delete can find
            // access rows.
            _ = migrationBuilder.CreateIndex(
                name: "IX_RoleAccesses_RoleId",
                table: "RoleAccesses",
                column: "RoleId");

            // IX_Settings_UserId is not unique, which is why several settings rows per user are
            // accepted.
            _ = migrationBuilder.CreateIndex(
                name: "IX_Settings_UserId",
                table: "Settings",
                column: "UserId");

            // Template is indexed on every foreign key column it has. These include the category
            // column that the cascade from TemplateCategories follows.
            _ = migrationBuilder.CreateIndex(
                name: "IX_Template_CreatedById",
                table: "Template",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Template_TemplateCategoryId",
                table: "Template",
                column: "TemplateCategoryId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Template_TenantId",
                table: "Template",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Template_TenantId1",
                table: "Template",
                column: "TenantId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Template_WorkspaceId",
                table: "Template",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Template_WorkspaceId1",
                table: "Template",
                column: "WorkspaceId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateCategories_CreatedById",
                table: "TemplateCategories",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateCategories_TenantId",
                table: "TemplateCategories",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateCategories_WorkspaceId",
                table: "TemplateCategories",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateCategories_WorkspaceId1",
                table: "TemplateCategories",
                column: "WorkspaceId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateFeedbackResponse_CreatedById",
                table: "TemplateFeedbackResponse",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateFeedbackResponse_TemplateId",
                table: "TemplateFeedbackResponse",
                column: "TemplateId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_TemplateFeedbackResponse_TenantId",
                table: "TemplateFeedbackResponse",
                column: "TenantId");

            // WorkFlowNodes gets one index per foreign key column. That covers the three
            // configuration columns, both template category columns, TemplateId and WorkFlowId.
            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_ConfigurationId",
                table: "WorkFlowNodes",
                column: "ConfigurationId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_EmailConfigurationId",
                table: "WorkFlowNodes",
                column: "EmailConfigurationId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_SMSConfigurationId",
                table: "WorkFlowNodes",
                column: "SMSConfigurationId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_TemplateCategoryId",
                table: "WorkFlowNodes",
                column: "TemplateCategoryId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_TemplateCategoryId1",
                table: "WorkFlowNodes",
                column: "TemplateCategoryId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_TemplateId",
                table: "WorkFlowNodes",
                column: "TemplateId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlowNodes_WorkFlowId",
                table: "WorkFlowNodes",
                column: "WorkFlowId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlows_CreatedById",
                table: "WorkFlows",
                column: "CreatedById");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlows_TenantId",
                table: "WorkFlows",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlows_WorkspaceId",
                table: "WorkFlows",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkFlows_WorkspaceId1",
                table: "WorkFlows",
                column: "WorkspaceId1");

            // WorkspaceMembers indexes are not unique, so they do not prevent duplicate
            // memberships.
            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkspaceMembers_MemberId",
                table: "WorkspaceMembers",
                column: "MemberId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkspaceMembers_TenantId",
                table: "WorkspaceMembers",
                column: "TenantId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkspaceMembers_WorkspaceId",
                table: "WorkspaceMembers",
                column: "WorkspaceId");

            _ = migrationBuilder.CreateIndex(
                name: "IX_WorkspaceMembers_WorkspaceId1",
                table: "WorkspaceMembers",
                column: "WorkspaceId1");

            _ = migrationBuilder.CreateIndex(
                name: "IX_Workspaces_CreatedById",
                table: "Workspaces",
                column: "CreatedById");

            // This is the last index in Up. Workspaces has no WorkspaceId1-style column, so only
            // CreatedById and TenantId are indexed.
            _ = migrationBuilder.CreateIndex(
                name: "IX_Workspaces_TenantId",
                table: "Workspaces",
                column: "TenantId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops every table Up created, starting with those no other table references.
            // Dropping a table also removes its indexes, keys and rows, so Down calls no separate
            // DropIndex, DropForeignKey or DeleteData.
            _ = migrationBuilder.DropTable(
                name: "AspNetRoleClaims");

            _ = migrationBuilder.DropTable(
                name: "AspNetUserClaims");

            _ = migrationBuilder.DropTable(
                name: "AspNetUserLogins");

            _ = migrationBuilder.DropTable(
                name: "AspNetUserRoles");

            _ = migrationBuilder.DropTable(
                name: "AspNetUserTokens");

            _ = migrationBuilder.DropTable(
                name: "CampaignAudiences");

            _ = migrationBuilder.DropTable(
                name: "CampaignReminder");

            _ = migrationBuilder.DropTable(
                name: "ContactCustomFields");

            _ = migrationBuilder.DropTable(
                name: "CustomFieldTableDisplayFields");

            _ = migrationBuilder.DropTable(
                name: "GroupContactDetails");

            _ = migrationBuilder.DropTable(
                name: "Notifications");

            _ = migrationBuilder.DropTable(
                name: "RefreshTokens");

            _ = migrationBuilder.DropTable(
                name: "RoleAccesses");

            _ = migrationBuilder.DropTable(
                name: "Settings");

            _ = migrationBuilder.DropTable(
                name: "TemplateFeedbackResponse");

            _ = migrationBuilder.DropTable(
                name: "TokenBlockLists");

            _ = migrationBuilder.DropTable(
                name: "WorkFlowNodes");

            _ = migrationBuilder.DropTable(
                name: "WorkspaceMembers");

            // Campaign is dropped only after CampaignAudiences and CampaignReminder, the two
            // tables whose keys reference it.
            _ = migrationBuilder.DropTable(
                name: "Campaign");

            // CustomFields goes after ContactCustomFields, and Contacts and ContactGroups go after
            // all three tables that link to them.
            _ = migrationBuilder.DropTable(
                name: "CustomFields");

            _ = migrationBuilder.DropTable(
                name: "ContactGroups");

            _ = migrationBuilder.DropTable(
                name: "Contacts");

            // Dropping AspNetRoles also removes the seeded role rows. It comes after
            // AspNetRoleClaims, AspNetUserRoles and RoleAccesses.
            _ = migrationBuilder.DropTable(
                name: "AspNetRoles");

            _ = migrationBuilder.DropTable(
                name: "CampaignsCategory");

            _ = migrationBuilder.DropTable(
                name: "Configurations");

            // Template is dropped after Campaign, WorkFlowNodes and TemplateFeedbackResponse, and
            // before TemplateCategories, which it references.
            _ = migrationBuilder.DropTable(
                name: "Template");

            _ = migrationBuilder.DropTable(
                name: "WorkFlows");

            _ = migrationBuilder.DropTable(
                name: "TemplateCategories");

            // Workspaces goes after every table with a WorkspaceId or WorkspaceId1 key.
            _ = migrationBuilder.DropTable(
                name: "Workspaces");

            // AspNetUsers is dropped after every table that references users, including its own
            // self-reference, which goes with it.
            _ = migrationBuilder.DropTable(
                name: "AspNetUsers");

            // Tenants is dropped last because AspNetUsers and most other tables reference it.
            _ = migrationBuilder.DropTable(
                name: "Tenants");
        }
    }
}
