/*
 * Adds a string Status column to the dbo.Projects table when the migration is applied.
 */
namespace ProjectMngmt.DAL.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class changes1 : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Projects", "Status", c => c.String());
        }
        
        /// <summary>
        /// Reverting drops the column and discards any Status values stored in it.
        /// </summary>
        public override void Down()
        {
            DropColumn("dbo.Projects", "Status");
        }
    }
}
