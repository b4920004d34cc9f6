/*
 * Contract for listing, adding, deleting and looking up users as Models.User objects.
 */
using System.Collections.Generic;
using Models = ProjectMngmt.Entities.Models;

namespace ProjectMngmt.BLL
{
    public interface IUserBL
    {
        IList<Models.User> GetUsers();
        bool AddUser(Models.User user);
        bool DeleteUser(int Id);
        Models.User GetUserById(int Id);
    }
}
