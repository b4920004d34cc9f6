/*
 * Switches Tasks.Status from a required boolean to a nullable string column, and Down switches it
 * back to a required boolean.
 */
namespace ProjectMngmt.DAL.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class newchanges : DbMigration
    {
        public override void Up()
        {
            AlterColumn("dbo.Tasks", "Status", c => c.String());
        }
        
        public override void Down()
        {
            AlterColumn("dbo.Tasks", "Status", c => c.Boolean(nullable: false));
        }
    }
}
