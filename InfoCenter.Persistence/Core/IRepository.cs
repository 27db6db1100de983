/*
 * Declares per-entity storage: save, find one by predicate, list by criteria, and delete every
 * match.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using NHibernate.Criterion;

namespace InfoCenter.Persistence.Core
{
    public interface IRepository<T>
    {
        void Add(T entity);

        T FindOne(Expression<Func<T, bool>> predicate);

        IList<T> FindAll(DetachedCriteria criteria);

        void Remove(Expression<Func<T, bool>> predicate);
    }
}
