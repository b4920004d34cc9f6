/*
 * Converts project rows from the data layer to DTO.Project objects and back, adding the manager's
 * name from the user store and, in listings, a task count. Saving writes the project, recovers the
 * generated key for a new one, then stores that key on the manager's user row.
 */
using ProjectMngmt.DAL;
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;
using System.Linq;

namespace ProjectMngmt.BLL
{
    public class ProjectBL : IProjectBL
    {
        private IProjectDL _projectDL;
        private ITaskDL _taskDL;
        private IUserDL _userDL;
        public ProjectBL(IProjectDL projectDL, ITaskDL taskDL, IUserDL userDL)
        {
            _projectDL = projectDL;
            _taskDL = taskDL;
            _userDL = userDL;
        }

        public bool DeleteProject(int Id)
        {
            return _projectDL.DeleteProject(Id);
        }

        public Project GetProjectById(int Id)
        {
            var project = _projectDL.GetProjectById(Id);
            // A ManagerID with no matching user yields ManagerID 0 and a null ManagerName;
            // NoOfTasks and Status are left at their defaults in this single-project view.
            var manager = _userDL.GetUserById(project.ManagerID);

            return new Project
            {
                EndDate = project.EndDate,
                Priority = project.Priority,
                ProjectName = project.Project,
                ProjectID = project.Project_ID,
                StartDate = project.StartDate,
                ManagerID = manager == null ? 0 : manager.User_ID,
                ManagerName = manager == null ? null : manager.FirstName + " " + manager.LastName
            };
        }

        public IList<Project> GetProjects()
        {
            var projects = _projectDL.GetProjects();

            // Tasks and users are loaded once and matched in memory per project, rather than
            // queried per project.
            var tasks = _taskDL.GetTasks();
            var users = _userDL.GetUsers();

            IList<Project> projectList = new List<Project>();
            foreach (var item in projects)
            {
                // SingleOrDefault throws if two users share the User_ID, so IDs must be unique.
                var manager = users.SingleOrDefault(r => r.User_ID == item.ManagerID);
                // Example: tasks with Project_ID 5, 5 and 7 give project 5 a count of 2.
                var count = tasks != null && tasks.Count > 0 ? tasks.Count(x => x.Project_ID == item.Project_ID) : 0;
                Project project = new Project
                {
                    EndDate = item.EndDate,
                    Priority = item.Priority,
                    ProjectName = item.Project,
                    ProjectID = item.Project_ID,
                    StartDate = item.StartDate,
                    ManagerID = manager == null ? 0 : manager.User_ID,
                    ManagerName = manager == null ? null : manager.FirstName + " " + manager.LastName,
                    NoOfTasks = count,
                    Status = item.Status
                };
                projectList.Add(project);
            }
            return projectList;
        }

        public bool SaveProject(Project project)
        {
            var projectdto = new Projects
            {
                EndDate = project.EndDate,
                Priority = project.Priority,
                Project = project.ProjectName,
                Project_ID = project.ProjectID,
                StartDate = project.StartDate,
                ManagerID = project.ManagerID,
                Status = project.Status
            };

            _projectDL.UpdateProject(projectdto);
            // ProjectID 0 marks a new project; its generated ID is read back from the last project
            // added, so the manager gets the real key.
            if (project.ProjectID == 0)
            {
                projectdto = _projectDL.LastProjectAdded();
            }

            Users manager = _userDL.GetUserById(project.ManagerID);
            // With no manager found (for example ManagerID 0), the save counts as successful
            // without touching users.
            if (manager == null)
            {
                return true;
            }
            manager.Project_ID = projectdto.Project_ID;
            // The result reported is that of saving the manager row with its new Project_ID.
            return _userDL.AddUser(manager);
        }
    }
}
