/*
 * User as the business layer passes it, without the managed project's id.
 */
namespace ProjectMngmt.Entities.Models
{
    public class User
    {
        public int UserID { get; set; }
        public int EmployeeID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
    }
}
