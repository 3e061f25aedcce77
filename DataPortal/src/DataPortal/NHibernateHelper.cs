/*
 * Builds one NHibernate session factory per helper from the default configuration when
 * constructed, then opens sessions from it.
 */
using NHibernate;

namespace NHibernate.DataPortal
{
    internal class NHibernateHelper
    {
        private ISessionFactory sessionFactory;

        public NHibernateHelper()
        {
            sessionFactory = GetSessionFactory();
        }

        private ISessionFactory GetSessionFactory()
        {
            return new NHibernate.Cfg.Configuration().Configure().BuildSessionFactory();
        }

        public ISession GetSession()
        {
            // Each call returns a new session that the caller owns.
            return sessionFactory.OpenSession();
        }
    }
}
