using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace DataAccess.Migrations
{
    /// <inheritdoc />
        public partial class init : Migration
    {
        /// <summary>
        /// EF Core migration tooling instantiates this through a public parameterless constructor.
        /// </summary>
        public init()
        {
        }
    }
}
