/*
 * Data-access contract for users: listing, adding, deleting by id and fetching one user by id.
 */
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;

namespace ProjectMngmt.DAL
{
    public interface IUserDL
    {
        IList<Users> GetUsers();

        bool AddUser(Users user);

        bool DeleteUser(int Id);

        Users GetUserById(int Id);
    }
}
