/*
 * Entity Framework context bound to the ProjectManagement connection string, exposing user,
 * project, parent task and task sets; each new instance registers an initializer that migrates the
 * database to the latest version.
 */
using ProjectMngmt.Entities.DTO;
using System.Data.Entity;

namespace ProjectMngmt.DAL
{
    public class ProjectContext : DbContext
    {
        public ProjectContext():base("name=ProjectManagement")
        {
            Database.SetInitializer(new MigrateDatabaseToLatestVersion<ProjectContext, Migrations.Configuration>());
        }
        public DbSet<Users> Users { get; set; }
        public DbSet<Projects> Projects { get; set; }
        public DbSet<ParentTasks> ParentTasks { get; set; }
        public DbSet<Tasks> Tasks { get; set; }  
    }
}
