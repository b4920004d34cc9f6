// The host's part, as a web back end has it (the tests use it too): the SQLite provider registered in code,
// a new database made from the DAL's Schema.sql, and one ProjectContext, its DLs and BLs per request.
using ProjectMngmt.BLL;
using ProjectMngmt.DAL;
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.IO;

namespace ProjectMngmt.Example
{
    public static class Host
    {
        public static void Start()
        {
            // The provider is registered in code, so the provider name in the connection string
            // resolves without machine configuration.
            DbProviderFactories.RegisterFactory("System.Data.SQLite", SQLiteFactory.Instance);
            File.Delete("ProjectManagement.db"); // the file that App.config names
            using (var context = new ProjectContext())
            {
                // Builds the tables from Schema.sql, which is copied beside the binaries; later
                // contexts work against these tables.
                context.Database.ExecuteSqlCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Schema.sql")));
            }
        }

        /// <summary>
        /// Runs one step on a fresh context that is disposed when the step returns, so T must hold
        /// loaded data, not a pending query.
        /// </summary>
        public static T Request<T>(Func<UserBL, ProjectBL, TaskBL, T> step)
        {
            using (var context = new ProjectContext())
            {
                var userDL = new UserDL(context);
                var projectDL = new ProjectDL(context);
                var taskDL = new TaskDL(context);
                return step(new UserBL(userDL), new ProjectBL(projectDL, taskDL, userDL), new TaskBL(taskDL, projectDL, userDL));
            }
        }
    }
}
