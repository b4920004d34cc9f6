/*
 * Contract for reading, saving and deleting tasks as Models.Task, plus saving and listing parent
 * tasks as Models.ParentTask.
 */
using System.Collections.Generic;
using Models = ProjectMngmt.Entities.Models;

namespace ProjectMngmt.BLL
{
    public interface ITaskBL
    {
        IList<Models.Task> GetTasks();
        Models.Task GetTask(int id);
        bool SaveTask(Models.Task task);
        bool SaveParentTask(Models.ParentTask parentTask);
        bool DeleteTask(int id);
        IList<Models.ParentTask> GetParentTask();
    }
}
