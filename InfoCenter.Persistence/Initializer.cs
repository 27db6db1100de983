using NHibernate;
using NHibernate.Cfg;
using NHibernate.Tool.hbm2ddl;

namespace InfoCenter.Persistence
{
    public static class Initializer
    {
        private static ISessionFactory sessionFactory;

        /// <summary>
        /// Builds the factory from hibernate.cfg.xml and this assembly's mappings once, and keeps
        /// it; with createSchema the tables are dropped and made anew before it is built again.
        /// </summary>
        public static ISessionFactory GetSessionFactory(bool createSchema)
        {
            if (createSchema || sessionFactory == null)
            {
                Configuration configuration = new Configuration();
                configuration.Configure();
                configuration.AddAssembly(typeof(Initializer).Assembly);
                if (createSchema)
                    new SchemaExport(configuration).Create(false, true);
                sessionFactory = configuration.BuildSessionFactory();
            }
            return sessionFactory;
        }
    }
}
