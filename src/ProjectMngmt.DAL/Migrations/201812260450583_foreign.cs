/*
 * Adds required integer columns Projects.ManagerID and Tasks.UserID with no foreign key or index
 * on them, and Down drops them in reverse order.
 */
namespace ProjectMngmt.DAL.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class foreign : DbMigration
    {
        public override void Up()
        {
            AddColumn("dbo.Projects", "ManagerID", c => c.Int(nullable: false));
            AddColumn("dbo.Tasks", "UserID", c => c.Int(nullable: false));
        }
        
        public override void Down()
        {
            DropColumn("dbo.Tasks", "UserID");
            DropColumn("dbo.Projects", "ManagerID");
        }
    }
}
