using System.Collections.Generic;
using System.Linq;
using NHibernate;

namespace NHibernate.DataPortal
{
    public class UserDal
    {
        protected ISession Session { get; set; }

        private NHibernateHelper nhibernateHelper = new NHibernateHelper();

        public UserDal()
        {
            Session = nhibernateHelper.GetSession();
        }

        /// <summary>
        /// Lets callers share one session across instances.
        /// </summary>
        public UserDal(ISession session)
        {
            Session = session;
        }

        public void AddUser(NHibernate.Domain.User user)
        {
            //Add User to Database
            this.Session.Save(user);
            // Flushing sends the insert now rather than when the session ends.
            this.Session.Flush();
        }

        public void DeleteUser(NHibernate.Domain.User user)
        {
            //Remove User from Database
            this.Session.Clear(); //drop any other instance with this Id
            // Clearing also detaches everything else this session loaded and discards its
            // unflushed changes.
            this.Session.Delete(user);
            this.Session.Flush();
        }

        public void UpdateUser(NHibernate.Domain.User user)
        {
            //Update User in Database
            this.Session.Clear(); //drop any other instance with this Id
            // Update reattaches the passed user; its values are what get written.
            this.Session.Update(user);
            this.Session.Flush();
        }

        public IList<NHibernate.Domain.User> GetUsers()
        {
            //Get Users from Database
            return this.Session.QueryOver<NHibernate.Domain.User>().List();
        }
    }
}
