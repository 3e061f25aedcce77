/*
 * User record stored through UserDal: id, name, password, email address and last logon, each
 * property virtual.
 */
using System;

namespace NHibernate.Domain
{
    public class User
    {
        /// <summary>
        /// 0 until AddUser assigns it.
        /// </summary>
        public virtual int Id { get; set; }
        public virtual string UserName { get; set; }
        public virtual string Password { get; set; }
        public virtual string EmailAddress { get; set; }
        public virtual DateTime LastLogon { get; set; }
    }
}
