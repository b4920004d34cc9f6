/*
 * Stored task row keyed by Task_ID; Parent_ID is nullable because a task may have no parent task,
 * while UserID and Project_ID tie it to a user and a project.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace ProjectMngmt.Entities.DTO
{
    public class Tasks
    {
        [Key]
        public int Task_ID { get; set; }
        public int? Parent_ID { get; set; }
        public string TaskDesc { get; set; }
        public DateTime Start_Date { get; set; }
        public DateTime End_Date { get; set; }
        public int Priority { get; set; }
        public string Status { get; set; }
        public int UserID { get; set; }
        public int Project_ID { get; set; }
    }
}
