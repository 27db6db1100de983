/*
 * Builds an NHibernate session factory for fixtures to inherit, first dropping and recreating the
 * database schema from the persistence assembly's mappings, so each fixture starts on empty
 * tables.
 */
using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using InfoCenter.Persistence.Core;
using InfoCenter.Persistence.Entities;
using NUnit.Framework;

namespace InfoCenter.Persistence.Tests
{
    public class Base_Fixture
    {
        protected ISessionFactory SessionFactory { get; private set; }

        protected ISession Session
        {
            get
            {
                // Opens a new session on every read; the caller owns it and must dispose it.
                return SessionFactory.OpenSession();
            }
        }

        [TestFixtureSetUp]
        public void TestFixtureSetUp()
        {
            Configuration configuration = new Configuration();
            configuration.Configure();
            configuration.AddAssembly("InfoCenter.Persistence");
            

            SchemaExport schemaExport = new SchemaExport(configuration);
            schemaExport.Execute(true, true, false);

            SessionFactory = configuration.BuildSessionFactory();

        }
    }
}
