/*
 * Translates task and parent-task rows between the data layer's entities and the Models types used
 * above it. Single-task lookups also resolve the parent task's name, the assigned user's full name
 * and the project's name through the task, user and project stores, while listings resolve only
 * the parent name. Saves are field-by-field copies handed to the task store.
 */
using ProjectMngmt.DAL;
using Models = ProjectMngmt.Entities.Models;
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;
using System.Linq;

namespace ProjectMngmt.BLL
{
    public class TaskBL : ITaskBL
    {
        private ITaskDL _taskDL;
        IProjectDL _projectDL;
        IUserDL _userDL;
        public TaskBL(ITaskDL taskDL, IProjectDL projectDL, IUserDL userDL)
        {
            _taskDL = taskDL;
            _projectDL = projectDL;
            _userDL = userDL;
        }

        public bool DeleteTask(int id)
        {
            return _taskDL.DeleteTask(id);
        }

        public IList<Models.ParentTask> GetParentTask()
        {
            IList<ParentTasks> parents = _taskDL.GetParents();
            IList<Models.ParentTask> parentList = new List<Models.ParentTask>();
            foreach (var item in parents)
            {
                Models.ParentTask parentTask = new Models.ParentTask
                {
                    ParentID = item.Parent_ID,
                    ParentName = item.Parent_Task
                };
                parentList.Add(parentTask);
            }
            return parentList;
        }

        public Models.Task GetTask(int id)
        {
            // Parents are fetched as a full list and searched in memory to find this task's parent
            // name.
            var parents = _taskDL.GetParents();
            var item = _taskDL.GetTask(id);
            var user = _userDL.GetUserById(item.UserID);
            // ParentName is null when no parent has a matching Parent_ID, and SingleOrDefault
            // throws if more than one does; UserName joins first and last name with one space, so
            // first name A and last name B give "A B".
            Models.Task task = new Models.Task
            {
                EndDate = item.End_Date,
                ID = item.Task_ID,
                ParentID = item.Parent_ID,
                Priority = item.Priority,
                ProjectID = item.Project_ID,
                StartDate = item.Start_Date,
                TaskName = item.TaskDesc,
                Status = item.Status,
                ParentName = parents.SingleOrDefault(x => x.Parent_ID == item.Parent_ID) != null ? parents.SingleOrDefault(x => x.Parent_ID == item.Parent_ID).Parent_Task : null,
                UserID = item.UserID,
                UserName = user.FirstName + " " + user.LastName
            };
            // The project name needs a separate lookup by the task's ProjectID, done after the
            // object is built.
            task.ProjectName = _projectDL.GetProjectById(task.ProjectID).Project;
            return task;

        }

        public IList<Models.Task> GetTasks()
        {
            var tasks = _taskDL.GetTasks();
            // The parent list is loaded once for the whole listing; UserName and ProjectName are
            // not filled here, unlike GetTask.
            var parents = _taskDL.GetParents();
            IList<Models.Task> taskList = new List<Models.Task>();
            foreach (var item in tasks)
            {
                // Parent names are resolved as in GetTask: null when unmatched.
                Models.Task task = new Models.Task
                {
                    EndDate = item.End_Date,
                    ID = item.Task_ID,
                    ParentID = item.Parent_ID,
                    Priority = item.Priority,
                    ProjectID = item.Project_ID,
                    StartDate = item.Start_Date,
                    TaskName = item.TaskDesc,
                    Status = item.Status,
                    ParentName = parents.SingleOrDefault(x => x.Parent_ID == item.Parent_ID) != null ? parents.SingleOrDefault(x => x.Parent_ID == item.Parent_ID).Parent_Task : null
                };
                taskList.Add(task);
            }
            return taskList;
        }

        public bool SaveTask(Models.Task task)
        {
            // Task_ID is copied as given, so the task store receives the caller's ID along with
            // every other field.
            var t = new Tasks
            {
                Parent_ID = task.ParentID,
                End_Date = task.EndDate,
                Start_Date = task.StartDate,
                Priority = task.Priority,
                TaskDesc = task.TaskName,
                Status = task.Status,
                Task_ID = task.ID,
                UserID = task.UserID,
                Project_ID = task.ProjectID
            };
            return _taskDL.SaveTasks(t);
        }
        public bool SaveParentTask(Models.ParentTask parentTask)
        {
            // Only the parent's ID and name are carried over to the stored ParentTasks row.
            ParentTasks partask = new ParentTasks
            {
                Parent_ID = parentTask.ParentID,
                Parent_Task = parentTask.ParentName
            };
            return _taskDL.SaveParentTask(partask);
        }
    }
}
