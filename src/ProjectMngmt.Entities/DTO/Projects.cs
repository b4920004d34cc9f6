/*
 * Stored project row keyed by Project_ID; the name sits in Project, and it has no manager name or
 * task count, unlike the Project shape.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ProjectMngmt.Entities.DTO
{
    public class Projects
    {
        [Key]
        public int Project_ID { get; set; }
        public string Project { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public int Priority { get; set; }
        public int ManagerID { get; set; }
        public string Status { get; set; }
    }
}
