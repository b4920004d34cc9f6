/*
 * Project as the business layer lists, returns and saves it: the stored fields plus the manager's
 * full name and the project's task count, which GetProjects fills in.
 */
using System;

namespace ProjectMngmt.Entities.DTO
{
    public class Project
    {
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Priority { get; set; }
        public int ManagerID { get; set; }
        public string ManagerName { get; set; }
        public int NoOfTasks { get; set; }
        public string Status { get; set; }
    }
}
