/*
 * Stored parent-task row: Parent_ID is marked as its key, and Parent_Task holds the name.
 */
using System.ComponentModel.DataAnnotations;

namespace ProjectMngmt.Entities.DTO
{
    public class ParentTasks
    {
        [Key]
        public int Parent_ID { get; set; }
        public string Parent_Task { get; set; }
    }
}
