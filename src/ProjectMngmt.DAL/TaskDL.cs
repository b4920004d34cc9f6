/*
 * Task and parent-task data access over one shared ProjectContext, where lookups and lists query
 * the Tasks and ParentTasks sets and deletion reuses GetTask. Both save methods insert or update
 * depending on whether the key is zero, and they commit at once.
 */
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;
using System.Linq;

namespace ProjectMngmt.DAL
{
    public class TaskDL:ITaskDL
    {
        private ProjectContext _context;
        public TaskDL(ProjectContext context)
        {
            _context = context;
        }

        public bool DeleteTask(int id)
        {
            // The id must match a stored task, since GetTask returns null otherwise.
            var result = GetTask(id);
            _context.Tasks.Remove(result);
            _context.SaveChanges();
            return true;
        }

        public IList<ParentTasks> GetParents()
        {
            var result = _context.ParentTasks.ToList();
            return result;
        }

        public Tasks GetTask(int id)
        {
            // SingleOrDefault throws if more than one task carries the id and returns null when
            // none does.
            var result = _context.Tasks.Where(x => x.Task_ID == id).SingleOrDefault();
            return result;
        }

        public IList<Tasks> GetTasks()
        {
            var result = _context.Tasks.ToList();
            return result;
        }

        public Tasks LastTaskUpdate()
        {
            // Returns the task with the highest Task_ID, or null when no tasks exist.
            var result = _context.Tasks.OrderByDescending(x => x.Task_ID).FirstOrDefault();
            return result;
        }

        public bool SaveParentTask(ParentTasks parent)
        {
            _context.ParentTasks.Add(parent);
            _context.Entry(parent).State = (parent.Parent_ID == 0) ? System.Data.Entity.EntityState.Added : System.Data.Entity.EntityState.Modified;
            _context.SaveChanges();
            return true;
        }

        public bool SaveTasks(Tasks task)
        {
            _context.Tasks.Add(task);
            _context.Entry(task).State = (task.Task_ID == 0) ? System.Data.Entity.EntityState.Added : System.Data.Entity.EntityState.Modified;
            _context.SaveChanges();
            return true;
        }
    }
}
