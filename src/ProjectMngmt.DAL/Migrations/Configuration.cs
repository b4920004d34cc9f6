/*
 * Entity Framework migrations settings for ProjectContext, with an empty seed step.
 */
namespace ProjectMngmt.DAL.Migrations
{
    using System.Data.Entity;
    using System.Data.Entity.Migrations;

    internal sealed class Configuration : DbMigrationsConfiguration<ProjectMngmt.DAL.ProjectContext>
    {
        public Configuration()
        {
            // Model changes reach the database only through explicit migration classes such as
            // changes1, never automatically.
            AutomaticMigrationsEnabled = false;
            ContextKey = "ProjectMngmt.DAL.ProjectContext";
        }

        protected override void Seed(ProjectMngmt.DAL.ProjectContext context)
        {
        }
    }
}
