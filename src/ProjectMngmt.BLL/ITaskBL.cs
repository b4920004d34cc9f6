using System.Collections.Generic;
using ProjectMngmt.Entities;
using Models = ProjectMngmt.Entities.Models;

namespace ProjectMngmt.BLL
{
    public interface ITaskBL
    {
        IList<Models.Task> GetTasks();
        Models.Task GetTask(int id);
        bool SaveTask(Models.Task task);
        bool SaveParentTask(Entities.Models.ParentTask parentTask);
        bool DeleteTask(int id);
        IList<Entities.Models.ParentTask> GetParentTask();
    }
}
