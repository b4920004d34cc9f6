/*
 * Checks TaskBL on a new database per test. It covers the order of parent-task listings, adding or
 * updating by id, and the parent, user and project names in listings and lookups. It also checks
 * that deleting a task lowers the project's task count and that TaskDL.LastTaskUpdate returns the
 * latest task added.
 */
using ProjectMngmt.DAL;
using ProjectMngmt.Example;
using System.Linq;
using Xunit;

namespace ProjectMngmt.Tests
{
    public class TaskTests : DatabaseTest
    {
        [Fact]
        public void SaveParentTask_IsListedByGetParentTask()
        {
            var first = SaveParentTask("Build");
            SaveParentTask("Test");

            var parents = Host.Request((userBL, projectBL, taskBL) => taskBL.GetParentTask());

            // New parent tasks get consecutive ids and are listed in the order they were added.
            Assert.Equal(new[] { (first, "Build"), (first + 1, "Test") }, parents.Select(p => (p.ParentID, p.ParentName)));
        }

        [Fact]
        public void SaveTask_AddsANewTask_AndUpdatesAnExistingOneByItsId()
        {
            var userId = AddUser("Ada", "Lovelace");
            var projectId = SaveProject("Engine", userId);
            var id = SaveTask("Draft", projectId, userId);

            // Saving with the existing id updates the task in place, so there is still one task,
            // now named Final.
            SaveTask("Final", projectId, userId, id: id);

            var task = Assert.Single(Host.Request((userBL, projectBL, taskBL) => taskBL.GetTasks()));
            Assert.Equal((id, "Final", projectId, Start, Start.AddDays(5), 2), (task.ID, task.TaskName, task.ProjectID, task.StartDate, task.EndDate, task.Priority));
        }

        [Fact]
        public void GetTasks_NamesEachTasksParent_AndNoneForATaskWithoutParent()
        {
            var userId = AddUser("Ada", "Lovelace");
            var projectId = SaveProject("Engine", userId);
            // Saving another parent first gives Build id 2, which shows that ParentName comes from
            // a match on ParentID.
            SaveParentTask("Other");
            var parentId = SaveParentTask("Build");
            SaveTask("Mill", projectId, userId, parentId);
            SaveTask("Loose", projectId, userId);

            var tasks = Host.Request((userBL, projectBL, taskBL) => taskBL.GetTasks());

            // A task without a parent is listed with both ParentID and ParentName null.
            Assert.Equal(new[] { ("Mill", parentId, "Build"), ("Loose", (int?)null, (string)null) }, tasks.Select(t => (t.TaskName, t.ParentID, t.ParentName)));
        }

        [Fact]
        public void GetTask_NamesItsParentUserAndProject()
        {
            var managerId = AddUser("Ada", "Lovelace");
            var userId = AddUser("Alan", "Turing");
            // The extra project and task, plus a user other than the manager on Mill, make the
            // lookup prove that it matches each name by its own id.
            SaveProject("Other", managerId);
            var projectId = SaveProject("Engine", managerId);
            var parentId = SaveParentTask("Build");
            SaveTask("Store", projectId, managerId);
            var id = SaveTask("Mill", projectId, userId, parentId);

            var task = Host.Request((userBL, projectBL, taskBL) => taskBL.GetTask(id));

            // UserName joins the assigned user's first and last names with a space.
            Assert.Equal((id, "Mill", "Build", userId, "Alan Turing", "Engine"), (task.ID, task.TaskName, task.ParentName, task.UserID, task.UserName, task.ProjectName));
        }

        [Fact]
        public void DeleteTask_LeavesTheOtherTask_AndTheProjectCountsOneLess()
        {
            var userId = AddUser("Ada", "Lovelace");
            var projectId = SaveProject("Engine", userId);
            var id = SaveTask("Mill", projectId, userId);
            SaveTask("Store", projectId, userId);

            Assert.True(Host.Request((userBL, projectBL, taskBL) => taskBL.DeleteTask(id)));

            Assert.Equal("Store", Assert.Single(Host.Request((userBL, projectBL, taskBL) => taskBL.GetTasks())).TaskName);
            // NoOfTasks follows the delete and drops from 2 to 1.
            Assert.Equal(1, Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects())[0].NoOfTasks);
        }

        [Fact]
        public void LastTaskUpdate_IsTheLatestTaskAdded()
        {
            var userId = AddUser("Ada", "Lovelace");
            var projectId = SaveProject("Engine", userId);
            SaveTask("Mill", projectId, userId);
            var id = SaveTask("Store", projectId, userId);

            using (var context = new ProjectContext())
            {
                // LastTaskUpdate is called on TaskDL directly and returns a stored Tasks row, so
                // its fields are Task_ID and TaskDesc.
                var last = new TaskDL(context).LastTaskUpdate();
                Assert.Equal((id, "Store"), (last.Task_ID, last.TaskDesc));
            }
        }
    }
}
