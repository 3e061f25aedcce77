/*
 * Tests UserDal against the database it uses. Users come from NewUser, are written through one
 * UserDal and are checked by Id through Stored's separate UserDal. Rows are never cleaned up, so
 * checks find users by Id rather than counting rows.
 */
using System;
using System.Linq;
using NHibernate.DataPortal;
using NHibernate.Domain;
using Xunit;

namespace DataPortal.Tests
{
    public class UserDalTests
    {
        private static User NewUser(string name)
        {
            return new User { UserName = name, Password = "123456", EmailAddress = name + "@mail.example", LastLogon = DateTime.Now };
        }

        // Reads through a new UserDal, so a new session, what the database holds for that Id.
        private static User Stored(int id)
        {
            // Null when no row has the Id; throws if several do.
            return new UserDal().GetUsers().SingleOrDefault(u => u.Id == id);
        }

        [Fact]
        public void AddUserStoresTheUser()
        {
            User user = NewUser("added");
            new UserDal().AddUser(user);
            // A value still at 0 would mean AddUser did not assign the stored key.
            Assert.NotEqual(0, user.Id);
            Assert.Equal("added@mail.example", Stored(user.Id).EmailAddress);
        }

        [Fact]
        public void GetUsersReturnsEveryStoredUser()
        {
            UserDal ud = new UserDal();
            User first = NewUser("first"), second = NewUser("second");
            ud.AddUser(first);
            ud.AddUser(second);
            var ids = new UserDal().GetUsers().Select(u => u.Id).ToList();
            Assert.Contains(first.Id, ids);
            Assert.Contains(second.Id, ids);
        }

        [Fact]
        public void UpdateUserRewritesTheRowFromADetachedUser()
        {
            UserDal ud = new UserDal();
            User user = NewUser("before");
            ud.AddUser(user);
            // Detached object with no Password or EmailAddress; only UserName is checked
            // afterward.
            ud.UpdateUser(new User { Id = user.Id, UserName = "after", LastLogon = DateTime.Now });
            Assert.Equal("after", Stored(user.Id).UserName);
            // Also reads through the writing UserDal, which must see the new name too.
            Assert.Equal("after", ud.GetUsers().Single(u => u.Id == user.Id).UserName);
        }

        [Fact]
        public void DeleteUserRemovesTheRowFromAUserThatHoldsOnlyTheId()
        {
            UserDal ud = new UserDal();
            User user = NewUser("deleted");
            ud.AddUser(user);
            ud.DeleteUser(new User { Id = user.Id });
            Assert.Null(Stored(user.Id));
        }

        [Fact]
        public void UpdateAndDeleteOfAnIdNotStoredThrow()
        {
            // int.MaxValue serves as an Id taken to be absent; ThrowsAny also accepts subclasses
            // of HibernateException.
            Assert.ThrowsAny<NHibernate.HibernateException>(() => new UserDal().UpdateUser(new User { Id = int.MaxValue, UserName = "none" }));
            Assert.ThrowsAny<NHibernate.HibernateException>(() => new UserDal().DeleteUser(new User { Id = int.MaxValue }));
        }
    }
}
