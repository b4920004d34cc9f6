/*
 * Stored user row keyed by User_ID; Project_ID holds the id of the project the user manages, and
 * saving a project with this user as manager sets it.
 */
using System.ComponentModel.DataAnnotations;

namespace ProjectMngmt.Entities.DTO
{
    public class Users
    {
        [Key]
        public int User_ID { get; set; }
        public int Employee_ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int Project_ID { get; set; }
    }
}
