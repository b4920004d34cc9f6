/*
 * Translates users between the data layer's Users entities and Models.User, copying ID, employee
 * ID and names in each direction; deletion is passed straight to the user store.
 */
using ProjectMngmt.DAL;
using Models = ProjectMngmt.Entities.Models;
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;

namespace ProjectMngmt.BLL
{
    public class UserBL : IUserBL
    {
        private IUserDL _userDL;
        public UserBL(IUserDL userDL)
        {
            _userDL = userDL;
        }

        public bool AddUser(Models.User user)
        {
            // Project_ID is not set on the new Users entity, so it keeps its default; ProjectBL is
            // where a manager's Project_ID is written.
            var userdto = new Users
            {
               Employee_ID = user.EmployeeID,
               FirstName = user.FirstName,
               LastName = user.LastName,
               User_ID = user.UserID,
               
            };
            return _userDL.AddUser(userdto);
        }

        public bool DeleteUser(int Id)
        {
            return _userDL.DeleteUser(Id);
        }

        public Models.User GetUserById(int Id)
        {
            // Only ID, employee ID and names are returned; Project_ID is not exposed on the model.
            var user =  _userDL.GetUserById(Id);
            return new Models.User
            {
                UserID = user.User_ID,
                EmployeeID = user.Employee_ID,
                FirstName = user.FirstName,
                LastName = user.LastName
            };
        }

        public IList<Models.User> GetUsers()
        {
            // Every stored user is mapped, in the order returned, into a new list; an empty store
            // gives an empty list.
            var users = _userDL.GetUsers();
            IList<Models.User> userList = new List<Models.User>();
            foreach (var item in users)
            {
                Models.User u = new Models.User
                {
                    EmployeeID = item.Employee_ID,
                    FirstName = item.FirstName,
                    LastName = item.LastName,
                    UserID = item.User_ID
                };
                userList.Add(u);
            }
            return userList;
        }
    }
}
