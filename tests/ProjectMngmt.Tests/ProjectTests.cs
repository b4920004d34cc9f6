/*
 * Checks ProjectBL on a new database per test. It covers saving by id, which adds or updates and
 * records the project on its manager's user row. It also checks that listings carry the manager's
 * name and task count, and that a project survives the deletion of its manager.
 */
using ProjectMngmt.DAL;
using ProjectMngmt.Example;
using Xunit;

namespace ProjectMngmt.Tests
{
    public class ProjectTests : DatabaseTest
    {
        /// <summary>
        /// Reads the manager's stored Project_ID directly through UserDL on its own context,
        /// because the business layer's user shape has no such field.
        /// </summary>
        static int ManagersProjectId(int managerId)
        {
            using (var context = new ProjectContext())
            {
                return new UserDL(context).GetUserById(managerId).Project_ID;
            }
        }

        [Fact]
        public void SaveProject_GivesANewProjectItsId_SetsItOnTheManager_AndUpdatesByIdWithoutAddingOne()
        {
            var managerId = AddUser("Ada", "Lovelace");
            // Adding another project first makes the project under test id 2, so the check shows
            // that the manager's Project_ID is that project's id and not simply 1.
            SaveProject("Other", AddUser("Alan", "Turing"));

            var id = SaveProject("Engine", managerId);
            Assert.Equal(2, id);
            Assert.Equal(id, ManagersProjectId(managerId));

            // Passing the id updates the project: the count stays 2, the second project is
            // renamed, and the manager's Project_ID is unchanged.
            SaveProject("Difference Engine", managerId, id);
            var projects = Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects());
            Assert.Equal(2, projects.Count);
            Assert.Equal("Difference Engine", projects[1].ProjectName);
            Assert.Equal(id, ManagersProjectId(managerId));
        }

        [Fact]
        public void GetProjects_NamesTheManager_AndCountsOnlyThatProjectsTasks()
        {
            var userId = AddUser("Ada", "Lovelace");
            var busy = SaveProject("Busy", userId);
            SaveProject("Idle", AddUser("Alan", "Turing"));
            SaveTask("One", busy, userId);
            SaveTask("Two", busy, userId);

            var projects = Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects());

            // ManagerName joins the first and last names with a space; NoOfTasks counts only that
            // project's tasks, so the idle project reads 0.
            Assert.Equal(("Busy", "Ada Lovelace", 2, "Open"), (projects[0].ProjectName, projects[0].ManagerName, projects[0].NoOfTasks, projects[0].Status));
            Assert.Equal(("Idle", "Alan Turing", 0), (projects[1].ProjectName, projects[1].ManagerName, projects[1].NoOfTasks));
        }

        [Fact]
        public void GetProjectById_ReturnsThatProjectWithItsManagersName()
        {
            // Saving another project first makes Engine id 2, so the lookup is shown to match by
            // id rather than return the first row.
            SaveProject("Other", AddUser("Alan", "Turing"));
            var managerId = AddUser("Ada", "Lovelace");
            var id = SaveProject("Engine", managerId);

            var project = Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjectById(id));

            Assert.Equal((id, "Engine", managerId, "Ada Lovelace"), (project.ProjectID, project.ProjectName, project.ManagerID, project.ManagerName));
            // These values come from the SaveProject helper: the end date is 30 days after Start,
            // and the priority is 3.
            Assert.Equal((Start, Start.AddDays(30), 3), (project.StartDate, project.EndDate, project.Priority));
        }

        [Fact]
        public void AProjectWhoseManagerWasDeleted_StillLists_LooksUp_AndSaves()
        {
            var managerId = AddUser("Ada", "Lovelace");
            var id = SaveProject("Engine", managerId);
            Host.Request((userBL, projectBL, taskBL) => userBL.DeleteUser(managerId));

            var listed = Assert.Single(Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects()));
            var project = Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjectById(id));
            // After its manager is deleted, the project still appears in both the listing and the
            // lookup, with ManagerID 0 and ManagerName null.
            Assert.Equal((id, 0, (string)null), (listed.ProjectID, listed.ManagerID, listed.ManagerName));
            Assert.Equal((id, 0, (string)null), (project.ProjectID, project.ManagerID, project.ManagerName));

            project.ProjectName = "Difference Engine";
            // Saving the returned project with ManagerID 0 still succeeds and renames it.
            Assert.True(Host.Request((userBL, projectBL, taskBL) => projectBL.SaveProject(project)));
            Assert.Equal("Difference Engine", Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjectById(id)).ProjectName);
        }

        [Fact]
        public void DeleteProject_RemovesOnlyThatProject()
        {
            var userId = AddUser("Ada", "Lovelace");
            var id = SaveProject("Engine", userId);
            SaveProject("Other", userId);

            Assert.True(Host.Request((userBL, projectBL, taskBL) => projectBL.DeleteProject(id)));

            Assert.Equal("Other", Assert.Single(Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects())).ProjectName);
        }
    }
}
