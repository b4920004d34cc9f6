using System.Collections.Generic;
using P = ProjectMngmt.Entities.DTO;

namespace ProjectMngmt.BLL
{
    public interface IProjectBL
    {
        IList<P.Project> GetProjects();
        bool SaveProject(P.Project project);
        bool DeleteProject(int Id);
        P.Project GetProjectById(int Id);
    }
}
