/*
 * Creates the Tasks and ParentTasks tables with their keys and indexes when applied, and removes
 * them again when rolled back. Up and Down mirror each other, so Down must undo every constraint
 * Up adds.
 */
namespace ProjectMngmt.DAL.Migrations
{
    using System;
    using System.Data.Entity.Migrations;
    
    public partial class tasks : DbMigration
    {
        public override void Up()
        {
            // Task_ID is the identity key, and Parent_ID is the only nullable reference, so a task
            // need not have a parent. Deleting a project cascades to its tasks, while the user and
            // parent links do not cascade.
            CreateTable(
                "dbo.Tasks",
                c => new
                    {
                        Task_ID = c.Int(nullable: false, identity: true),
                        Parent_ID = c.Int(),
                        Description = c.String(),
                        CompletionDate = c.DateTime(nullable: false),
                        DueDate = c.DateTime(nullable: false),
                        Priority = c.Int(nullable: false),
                        Status = c.Boolean(nullable: false),
                        User_ID = c.Int(nullable: false),
                        Project_ID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Task_ID)
                .ForeignKey("dbo.ParentTasks", t => t.Parent_ID)
                .ForeignKey("dbo.Projects", t => t.Project_ID, cascadeDelete: true)
                .ForeignKey("dbo.Users", t => t.User_ID)
                .Index(t => t.Parent_ID)
                .Index(t => t.User_ID)
                .Index(t => t.Project_ID);
            
            CreateTable(
                "dbo.ParentTasks",
                c => new
                    {
                        Parent_ID = c.Int(nullable: false, identity: true),
                        Task = c.String(),
                    })
                .PrimaryKey(t => t.Parent_ID);
            
        }
        
        public override void Down()
        {
            // Foreign keys go first so that the indexes and tables they depend on can then be
            // dropped. The Users and Projects tables themselves are left in place.
            DropForeignKey("dbo.Tasks", "User_ID", "dbo.Users");
            DropForeignKey("dbo.Tasks", "Project_ID", "dbo.Projects");
            DropForeignKey("dbo.Tasks", "Parent_ID", "dbo.ParentTasks");
            DropIndex("dbo.Tasks", new[] { "Project_ID" });
            DropIndex("dbo.Tasks", new[] { "User_ID" });
            DropIndex("dbo.Tasks", new[] { "Parent_ID" });
            DropTable("dbo.ParentTasks");
            DropTable("dbo.Tasks");
        }
    }
}
