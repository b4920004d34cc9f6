/*
 * Gives the database tests helpers that each add or update a row in one request and then read its
 * id back in a later request. Every test deletes and rebuilds the same database file, so the
 * assembly turns parallel test runs off.
 */
using ProjectMngmt.Entities.DTO;
using ProjectMngmt.Example;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;
using Models = ProjectMngmt.Entities.Models;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace ProjectMngmt.Tests
{
    // Each test starts on a new database made from the DAL's Schema.sql; every step is a request of its own
    // (new ProjectContext, DLs and BLs), as the example host joins them.
    public abstract class DatabaseTest
    {
        /// <summary>
        /// Fixed start date from which the helpers derive every project and task date.
        /// </summary>
        protected static readonly DateTime Start = new DateTime(2027, 1, 4);

        /// <summary>
        /// xUnit builds a new instance for each test, so this constructor rebuilds the database
        /// once per test.
        /// </summary>
        protected DatabaseTest()
        {
            // Skips the test when the process is not x64, before the database is touched.
            Assert.SkipUnless(RuntimeInformation.ProcessArchitecture == Architecture.X64,
                "System.Data.SQLite.Core ships its native SQLite.Interop for x64 only; run through ../shared/x64.sh");
            Host.Start();
        }

        /// <summary>
        /// Returns the last listed user's id as the new id, which holds only while the listing
        /// keeps insertion order; EmployeeID is always 42.
        /// </summary>
        protected static int AddUser(string firstName, string lastName)
        {
            Host.Request((userBL, projectBL, taskBL) => userBL.AddUser(new Models.User { EmployeeID = 42, FirstName = firstName, LastName = lastName }));
            return Host.Request((userBL, projectBL, taskBL) => userBL.GetUsers()).Last().UserID;
        }

        /// <summary>
        /// An id of 0 adds a project and any other id updates that project; the returned id is the
        /// last listed one, so after an update it equals the given id only if that project comes
        /// last.
        /// </summary>
        protected static int SaveProject(string name, int managerId, int id = 0)
        {
            Host.Request((userBL, projectBL, taskBL) => projectBL.SaveProject(new Project
            {
                ProjectID = id, ProjectName = name, ManagerID = managerId, StartDate = Start, EndDate = Start.AddDays(30), Priority = 3, Status = "Open"
            }));
            return Host.Request((userBL, projectBL, taskBL) => projectBL.GetProjects()).Last().ProjectID;
        }

        protected static int SaveParentTask(string name)
        {
            Host.Request((userBL, projectBL, taskBL) => taskBL.SaveParentTask(new Models.ParentTask { ParentName = name }));
            return Host.Request((userBL, projectBL, taskBL) => taskBL.GetParentTask()).Last().ParentID;
        }

        /// <summary>
        /// Works like SaveProject: id 0 adds a task, and parentId defaults to null, meaning no
        /// parent; the task ends 5 days after Start, with priority 2.
        /// </summary>
        protected static int SaveTask(string name, int projectId, int userId, int? parentId = null, int id = 0)
        {
            Host.Request((userBL, projectBL, taskBL) => taskBL.SaveTask(new Models.Task
            {
                ID = id, TaskName = name, ProjectID = projectId, UserID = userId, ParentID = parentId,
                StartDate = Start, EndDate = Start.AddDays(5), Priority = 2, Status = "Open"
            }));
            return Host.Request((userBL, projectBL, taskBL) => taskBL.GetTasks()).Last().ID;
        }
    }
}
