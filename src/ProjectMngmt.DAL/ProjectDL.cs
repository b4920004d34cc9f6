/*
 * Project data access over one shared ProjectContext, where reads query the Projects set, writes
 * commit at once through SaveChanges, and deletion reuses the single-project lookup.
 */
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;
using System.Linq;

namespace ProjectMngmt.DAL
{
    public class ProjectDL:IProjectDL
    {
        ProjectContext _context;
        public ProjectDL(ProjectContext context)
        {
            _context = context;
        }

        public bool DeleteProject(int Id)
        {          
            // Id must name an existing project, since the lookup yields null when none matches.
            var result = GetProjectById(Id);
            _context.Projects.Remove(result);
            _context.SaveChanges();
            return true;
        }

        public Projects GetProjectById(int Id)
        {
            var result = _context.Projects.Where(x => x.Project_ID == Id).SingleOrDefault();
            return result;
        }

        public IList<Projects> GetProjects()
        {
            var result = _context.Projects.ToList();
            return result;
        }

        public Projects LastProjectAdded()
        {
            var result = _context.Projects.OrderByDescending(x => x.Project_ID).FirstOrDefault();
            return result;
        }

        public bool UpdateProject(Projects project)
        {
            _context.Projects.Add(project);
            // Add marks the entity Added, and a nonzero Project_ID switches it to Modified, so
            // SaveChanges issues an UPDATE instead of an INSERT: ID 0 inserts a new row, while ID
            // 5 updates row 5.
            _context.Entry(project).State = (project.Project_ID == 0) ? System.Data.Entity.EntityState.Added : System.Data.Entity.EntityState.Modified;
            _context.SaveChanges();
            return true;
        }
    }
}
