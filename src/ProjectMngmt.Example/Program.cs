/*
 * Walks one run through every layer on a new database: Host.Start rebuilds the database, and then
 * each step is a separate Host.Request with a new context and new business objects. The add and
 * save calls return only a bool, so each new id is read back by a later listing request. That
 * makes the order fixed: users, then the project, the parent task, the task, and finally the
 * printed listings.
 */
using ProjectMngmt.Entities.DTO;
using System;
using Models = ProjectMngmt.Entities.Models;

namespace ProjectMngmt.Example
{
    class Program
    {
        static void Main()
        {
            Host.Start();

            // && short-circuits, so the second user is added only if adding the first one returned
            // true.
            Host.Request((userBL, projectBL, taskBL) =>
                userBL.AddUser(new Models.User { EmployeeID = 1001, FirstName = "Ada", LastName = "Lovelace" }) &&
                userBL.AddUser(new Models.User { EmployeeID = 1002, FirstName = "Alan", LastName = "Turing" }));
            var users = Host.Request((userBL, projectBL, taskBL) => userBL.GetUsers());

            // ProjectID is left at 0, so SaveProject adds a new project; the first listed user
            // becomes its manager.
            Host.Request((userBL, projectBL, taskBL) => projectBL.SaveProject(new Project
            {
                ProjectName = "Analytical Engine",
                StartDate = new DateTime(2026, 12, 1),
                EndDate = new DateTime(2027, 3, 31),
                Priority = 10,
                ManagerID = users[0].UserID,
                Status = "Open"
            }));
            // The new database holds only this project, so index 0 gives its id.
            var projectId = Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects())[0].ProjectID;

            Host.Request((userBL, projectBL, taskBL) => taskBL.SaveParentTask(new Models.ParentTask { ParentName = "Build the engine" }));
            var parentId = Host.Request((userBL, projectBL, taskBL) => taskBL.GetParentTask())[0].ParentID;

            // ID stays 0, so SaveTask adds a new task under the parent task and project whose ids
            // were read back above.
            Host.Request((userBL, projectBL, taskBL) => taskBL.SaveTask(new Models.Task
            {
                TaskName = "Design the mill",
                ParentID = parentId,
                ProjectID = projectId,
                UserID = users[1].UserID,
                StartDate = new DateTime(2026, 12, 1),
                EndDate = new DateTime(2027, 1, 15),
                Priority = 5,
                Status = "Open"
            }));

            foreach (var project in Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects()))
                Console.WriteLine($"Project {project.ProjectID}: {project.ProjectName}, manager {project.ManagerName}, {project.NoOfTasks} task(s)");
            foreach (var task in Host.Request((userBL, projectBL, taskBL) => taskBL.GetTasks()))
                Console.WriteLine($"Task {task.ID}: {task.TaskName}, parent {task.ParentName}");
            // Unlike the listing above, GetTask also fills in the user and project names.
            var saved = Host.Request((userBL, projectBL, taskBL) => taskBL.GetTask(taskBL.GetTasks()[0].ID));
            Console.WriteLine($"Task {saved.ID}: {saved.TaskName}, parent {saved.ParentName}, user {saved.UserName}, project {saved.ProjectName}");
        }
    }
}
