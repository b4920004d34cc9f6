using System;
using System.CodeDom.Compiler;
using System.Data.Entity.Migrations;
using System.Data.Entity.Migrations.Infrastructure;
using System.Resources;

namespace ProjectMngmt.DAL.Migrations
{
    [GeneratedCode("EntityFramework.Migrations", "6.2.0-61023")]
    public sealed class addprojects : DbMigration, IMigrationMetadata
    {
        private readonly ResourceManager Resources = new ResourceManager(typeof(addprojects));

        string IMigrationMetadata.Id
        {
            get { return "201812170657243_add projects"; }
        }

        string IMigrationMetadata.Source
        {
            get { return null; }
        }

        string IMigrationMetadata.Target
        {
            get { return Resources.GetString("Target"); }
        }

        public override void Up()
        {
            CreateTable(
                "dbo.Projects",
                c => new
                    {
                        Project_ID = c.Int(nullable: false, identity: true),
                        Project_Name = c.String(),
                        From_Date = c.DateTime(nullable: false),
                        End_Date = c.DateTime(nullable: false),
                        Priority = c.Int(nullable: false),
                        UserRefID = c.Int(nullable: false),
                    })
                .PrimaryKey(t => t.Project_ID)
                .ForeignKey("dbo.Users", t => t.UserRefID, cascadeDelete: true)
                .Index(t => t.UserRefID);
            
        }
        
        public override void Down()
        {
            DropForeignKey("dbo.Projects", "UserRefID", "dbo.Users");
            DropIndex("dbo.Projects", new[] { "UserRefID" });
            DropTable("dbo.Projects");
        }
    }
}
