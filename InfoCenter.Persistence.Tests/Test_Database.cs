/*
 * NUnit test that asks Initializer for an NHibernate session factory, passing the flag true, and
 * fails if none comes back.
 */
using System.Data.SqlClient;
using NUnit.Framework;
using InfoCenter.Persistence.Tests;
using NHibernate;
using NHibernate.Cfg;


namespace InfoCenter.Persistence.Tests
{
    [TestFixture]
    public class Test_Database
    {
        public Test_Database()
        { }
        [Test]
        public void CanCreateSchema()
        {
            ISessionFactory sf = Initializer.GetSessionFactory(true);
            // An exception thrown from GetSessionFactory also fails the test, before this
            // assertion runs.
            Assert.IsNotNull(sf, "ISessionFactory is null");
        }
    }
}
