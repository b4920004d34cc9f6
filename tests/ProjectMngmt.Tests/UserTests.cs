/*
 * Checks UserBL on a new database per test: adding with an existing UserID updates that user,
 * lookup by id finds the right user, and delete removes only the given user.
 */
using ProjectMngmt.Example;
using System.Linq;
using Xunit;
using Models = ProjectMngmt.Entities.Models;

namespace ProjectMngmt.Tests
{
    public class UserTests : DatabaseTest
    {
        [Fact]
        public void AddUser_AddsANewUser_AndUpdatesByUserIDWithoutAddingOne()
        {
            var id = AddUser("Ada", "Lovelace");
            AddUser("Alan", "Turing");

            // A nonzero UserID makes AddUser update that user, so the list keeps two users and the
            // first is renamed, now with EmployeeID 7.
            Host.Request((userBL, projectBL, taskBL) => userBL.AddUser(new Models.User { UserID = id, EmployeeID = 7, FirstName = "Augusta", LastName = "King" }));

            var users = Host.Request((userBL, projectBL, taskBL) => userBL.GetUsers());
            Assert.Equal(new[] { "Augusta King", "Alan Turing" }, users.Select(u => u.FirstName + " " + u.LastName));
            Assert.Equal(7, users[0].EmployeeID);
        }

        [Fact]
        public void GetUserById_FindsThatUser()
        {
            AddUser("Ada", "Lovelace");
            var id = AddUser("Alan", "Turing");

            var user = Host.Request((userBL, projectBL, taskBL) => userBL.GetUserById(id));

            // The expected 42 is the EmployeeID that the AddUser helper always uses.
            Assert.Equal((id, 42, "Alan", "Turing"), (user.UserID, user.EmployeeID, user.FirstName, user.LastName));
        }

        [Fact]
        public void DeleteUser_RemovesOnlyThatUser()
        {
            var id = AddUser("Ada", "Lovelace");
            AddUser("Alan", "Turing");

            // DeleteUser returns true when it succeeds, and the other user stays in the list.
            Assert.True(Host.Request((userBL, projectBL, taskBL) => userBL.DeleteUser(id)));

            Assert.Equal("Alan", Assert.Single(Host.Request((userBL, projectBL, taskBL) => userBL.GetUsers())).FirstName);
        }
    }
}
