using NUnit.Framework;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;
using NHibernate;
namespace InfoCenter.Persistence.Test {
	/// <summary>
	/// Base class that sets up a connection with a database.
	/// This data can be used during the tests.
	/// </summary>
	public class Base_Fixture {
		private ISessionFactory _sessionFactory;
		/// <summary>
        /// Gets the session factory.
		/// </summary>
		/// <value>The session factory.</value>
		protected ISessionFactory SessionFactory {
			get { return _sessionFactory; }
			private set { _sessionFactory = value; }
		}

		/// <summary>
        /// Gets a session that's connected to the database.
		/// </summary>
		/// <value>The session.</value>
        protected ISession Session {
            get {
                // Each read opens a new session that the caller must dispose.
                return SessionFactory.OpenSession();
            }
        }
		/// <summary>
        /// Fires before all tests and builds the session factory used by the tests.
		/// </summary>
		[TestFixtureSetUp()]
        public void TestFixtureSetUp() {
            // build and update database with new mappings
            var configuration = new Configuration();
            // Reads settings from the default NHibernate configuration file.
            configuration.Configure();
            // for mapping with xml
            configuration.AddAssembly("Persistence");

            // for re-creating the schema
            var export = new SchemaExport(configuration);
            // Drops and re-creates every mapped table and prints the script, so all stored data is
            // lost before the tests run.
            export.Execute(true, true, false);

            // Built after the schema export so sessions see the fresh tables.
            SessionFactory = configuration.BuildSessionFactory();
        }
	}
}
