/*
 * User data access over one shared ProjectContext, where AddUser both inserts and updates and
 * DeleteUser looks the user up by key before removing it.
 */
using ProjectMngmt.Entities.DTO;
using System.Collections.Generic;
using System.Linq;

namespace ProjectMngmt.DAL
{
    public class UserDL : IUserDL
    {
        ProjectContext _context;
        public UserDL(ProjectContext context)
        {
            _context = context;
        }

        public bool AddUser(Users user)
        {
            
                _context.Users.Add(user);
               // A User_ID of 0 keeps the Added state so the identity column assigns a key, while
               // any other id marks the user Modified and updates that row.
               _context.Entry(user).State  =  (user.User_ID == 0) ? System.Data.Entity.EntityState.Added : System.Data.Entity.EntityState.Modified;
                _context.SaveChanges();
                return true;
        }

        public bool DeleteUser(int Id)
        {
            _context.Users.Remove(GetUserById(Id));
            _context.SaveChanges();
            return true;
        }

        public Users GetUserById(int Id)
        {            
                // FirstOrDefault yields null when no user matches, so DeleteUser needs an existing
                // id.
                var result = _context.Users.Where(x => x.User_ID == Id).FirstOrDefault();
                return result;                      
          
        }

        public IList<Users> GetUsers()
        {
            var result = _context.Users.ToList();               
            return result;          
        }

       
    }
}
