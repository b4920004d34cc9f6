/*
 * Contract for listing, looking up, saving and deleting projects as DTO.Project objects.
 */
using System.Collections.Generic;
using DTO = ProjectMngmt.Entities.DTO;

namespace ProjectMngmt.BLL
{
    public interface IProjectBL
    {
        IList<DTO.Project> GetProjects();
        bool SaveProject(DTO.Project project);
        bool DeleteProject(int Id);
        DTO.Project GetProjectById(int Id);
    }
}
