/*
 * Implements the repository over NHibernate with one session per call. Add and Remove also run
 * inside their own transaction, so each call's changes are committed or dropped as a whole.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using NHibernate;
using NHibernate.Criterion;

namespace InfoCenter.Persistence.Core
{
    /// <summary>
    /// Each call opens its own session, so the objects it returns are detached.
    /// </summary>
    public class Repository<T> : IRepository<T>
    {
        /// <summary>
        /// The factory is shared and outlives the short sessions opened from it.
        /// </summary>
        private readonly ISessionFactory sessionFactory;

        public Repository(ISessionFactory sessionFactory)
        {
            this.sessionFactory = sessionFactory;
        }

        /// <summary>
        /// Inserts a new entity, or updates the stored one with the same identifier.
        /// </summary>
        public void Add(T entity)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                // SaveOrUpdate picks insert or update from the entity's identifier. If it throws,
                // Commit is skipped and the transaction is disposed uncommitted.
                session.SaveOrUpdate(entity);
                transaction.Commit();
            }
        }

        public T FindOne(Expression<Func<T, bool>> predicate)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                // FirstOrDefault gives default(T), which is null for entity classes, when nothing
                // matches.
                return session.Query<T>().Where(predicate).FirstOrDefault();
            }
        }

        public IList<T> FindAll(DetachedCriteria criteria)
        {
            using (ISession session = sessionFactory.OpenSession())
            {
                // The detached criteria are bound to this call's session only for the duration of
                // the query.
                return criteria.GetExecutableCriteria(session).List<T>();
            }
        }

        public void Remove(Expression<Func<T, bool>> predicate)
        {
            using (ISession session = sessionFactory.OpenSession())
            using (ITransaction transaction = session.BeginTransaction())
            {
                // ToList loads every match before any delete runs. With zero matches the empty
                // transaction simply commits.
                foreach (T entity in session.Query<T>().Where(predicate).ToList())
                    session.Delete(entity);
                transaction.Commit();
            }
        }
    }
}
