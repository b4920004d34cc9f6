/*
 * Data-access contract for project records: listing, id lookup, update, deletion and fetching the
 * last-added project.
 */
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;

namespace ProjectMngmt.DAL
{
    public interface IProjectDL
    {
        IList<Projects> GetProjects();

        bool UpdateProject(Projects project);

        bool DeleteProject(int Id);

        Projects GetProjectById(int Id);

        Projects LastProjectAdded();
    }

}
