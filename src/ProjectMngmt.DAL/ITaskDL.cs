/*
 * Data-access contract for tasks and parent tasks, which are saved and listed through separate
 * methods; deletion takes a task id.
 */
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;

namespace ProjectMngmt.DAL
{
    public interface ITaskDL
    {
        IList<Tasks> GetTasks(); 

        Tasks GetTask(int id);

        Tasks LastTaskUpdate();

        bool SaveTasks(Tasks task); 

        bool SaveParentTask(ParentTasks parent);

        IList<ParentTasks> GetParents();

        bool DeleteTask(int id);
    }
}
