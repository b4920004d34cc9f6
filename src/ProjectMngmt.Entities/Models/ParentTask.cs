/*
 * Parent task as the business layer passes it: its id and its name.
 */
namespace ProjectMngmt.Entities.Models
{
    public class ParentTask
    {
        public int ParentID { get; set; }
        public string ParentName { get; set; }
    }
}
