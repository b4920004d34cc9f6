/*
 * Task as the business layer passes it: the stored fields plus the parent, user and project names,
 * which GetTask fills in; for a task without a parent, ParentID and ParentName stay null.
 */
using System;

namespace ProjectMngmt.Entities.Models
{
    public class Task
    {
        public int ID { get; set; }
        public int? ParentID { get; set; }
        public string ParentName { get; set; }
        public string TaskName { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Priority { get; set; }
        public string Status { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }
        public int ProjectID { get; set; }
        public string ProjectName { get; set; }
    }
}
