/*
 * Removes the user links from Tasks and Projects and instead gives each user Project_ID and
 * Task_ID columns. Down rebuilds the earlier columns, indexes and foreign keys.
 */
namespace ProjectMngmt.DAL.Migrations
{
    using System.Data.Entity.Migrations;
    
    public partial class changes : DbMigration
    {
        public override void Up()
        {
            // All four foreign keys and their indexes are removed, but Tasks keeps its Project_ID
            // and Parent_ID columns, which become plain integers with no constraint or index.
            DropForeignKey("dbo.Tasks", "Parent_ID", "dbo.ParentTasks");
            DropForeignKey("dbo.Tasks", "Project_ID", "dbo.Projects");
            DropForeignKey("dbo.Projects", "UserRefID", "dbo.Users");
            DropForeignKey("dbo.Tasks", "User_ID", "dbo.Users");
            DropIndex("dbo.Projects", new[] { "UserRefID" });
            DropIndex("dbo.Tasks", new[] { "Parent_ID" });
            DropIndex("dbo.Tasks", new[] { "User_ID" });
            DropIndex("dbo.Tasks", new[] { "Project_ID" });
            // Both new columns are non-nullable ints, and neither gets a foreign key or an index
            // here.
            AddColumn("dbo.Users", "Project_ID", c => c.Int(nullable: false));
            AddColumn("dbo.Users", "Task_ID", c => c.Int(nullable: false));
            DropColumn("dbo.Projects", "UserRefID");
            DropColumn("dbo.Tasks", "User_ID");
        }
        
        public override void Down()
        {
            // Columns come back before indexes, and indexes before foreign keys, since each step
            // needs the one before it.
            AddColumn("dbo.Tasks", "User_ID", c => c.Int(nullable: false));
            AddColumn("dbo.Projects", "UserRefID", c => c.Int(nullable: false));
            DropColumn("dbo.Users", "Task_ID");
            DropColumn("dbo.Users", "Project_ID");
            CreateIndex("dbo.Tasks", "Project_ID");
            CreateIndex("dbo.Tasks", "User_ID");
            CreateIndex("dbo.Tasks", "Parent_ID");
            CreateIndex("dbo.Projects", "UserRefID");
            AddForeignKey("dbo.Tasks", "User_ID", "dbo.Users", "User_ID", cascadeDelete: true);
            AddForeignKey("dbo.Projects", "UserRefID", "dbo.Users", "User_ID", cascadeDelete: true);
            AddForeignKey("dbo.Tasks", "Project_ID", "dbo.Projects", "Project_ID", cascadeDelete: true);
            AddForeignKey("dbo.Tasks", "Parent_ID", "dbo.ParentTasks", "Parent_ID");
        }
    }
}
