/*
 * Wraps one JalmevexLisansEntities context behind IRepository, with every call going through that
 * one context. Write operations come in pairs: the Only variants just stage a state change on the
 * context, while the plain variants stage it and then call Save, so several Only calls can be
 * batched into one SaveChanges. The two paged reads store the row count of their set in
 * totalRowCount, which GetTotalRowCount returns, so it must be read after the paged call on the
 * same instance. Dispose and ReleaseContext both dispose the context, leaving the instance
 * unusable.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using ZEN_DAL.Model;

namespace ZEN_DAL
{
    /// <summary>
    /// IRepository over one JalmevexLisansEntities context (ZEN_BLL's Ortak.repository and BLL classes).
    /// </summary>
    public class Repository : IRepository
    {
        /// <summary>
        /// The same object GetContext and GetDbContext hand out, so changes made through them are
        /// written by Save too.
        /// </summary>
        private JalmevexLisansEntities context;
        /// <summary>
        /// Set only by the GetAllPaged methods; 0 before the first of them runs.
        /// </summary>
        private int totalRowCount;

        public Repository(JalmevexLisansEntities context)
        {
            this.context = context;
        }

        /// <summary>
        /// The returned count covers every pending change on the context, not only this entity.
        /// </summary>
        public int Add<T>(T entity) where T : class
        {
            AddOnly(entity);
            return Save();
        }

        public void AddOnly<T>(T entity) where T : class
        {
            context.Set<T>().Add(entity);
        }

        public int InsertAll<T>(List<T> entity) where T : class
        {
            context.Set<T>().AddRange(entity);
            return Save();
        }

        /// <summary>
        /// Modified state writes every property of each entity, not only changed ones.
        /// </summary>
        public int UpdateAll<T>(List<T> entities) where T : class
        {
            foreach (T entity in entities)
                UpdateOnly(entity);
            return Save();
        }

        public int DeleteAll<T>(List<T> entities) where T : class
        {
            foreach (T entity in entities)
                DeleteOnly(entity);
            return Save();
        }

        public long Count<T>() where T : class
        {
            return context.Set<T>().LongCount();
        }

        public long Count<T>(Expression<Func<T, Boolean>> expression) where T : class
        {
            return context.Set<T>().LongCount(expression);
        }

        public int Delete<T>(T entity) where T : class
        {
            DeleteOnly(entity);
            return Save();
        }

        /// <summary>
        /// If no row has the key, Find yields null and Remove throws.
        /// </summary>
        public int DeleteByKey<T>(Object keyValue) where T : class
        {
            DeleteOnlyByKey<T>(keyValue);
            return Save();
        }

        /// <summary>
        /// Setting the state attaches a detached entity, so only its key has to match a row.
        /// </summary>
        public void DeleteOnly<T>(T entity) where T : class
        {
            context.Entry(entity).State = EntityState.Deleted;
        }

        public void DeleteOnlyByKey<T>(Object keyValue) where T : class
        {
            context.Set<T>().Remove(GetByKey<T>(keyValue));
        }

        /// <summary>
        /// RemoveRange enumerates the query, loading every matching row before marking it deleted.
        /// </summary>
        public int Delete<T>(Expression<Func<T, Boolean>> expression) where T : class
        {
            context.Set<T>().RemoveRange(context.Set<T>().Where(expression));
            return Save();
        }

        public IList<T> GetAll<T>() where T : class
        {
            return context.Set<T>().ToList();
        }

        public IList<T> GetAll<T>(Expression<Func<T, Boolean>> expression) where T : class
        {
            return context.Set<T>().Where(expression).ToList();
        }

        /// <summary>
        /// Row count of the whole set behind the last paged list.
        /// </summary>
        public int GetTotalRowCount()
        {
            return totalRowCount;
        }

        /// <summary>
        /// Orders ascending only, and totalRowCount is the whole set's count, unfiltered.
        /// </summary>
        public IList<T> GetAllPaged<T>(Expression<Func<T, object>> sortExpression, int maximumRows, int startRowIndex) where T : class
        {
            totalRowCount = context.Set<T>().Count();
            IQueryable<T> query = context.Set<T>();
            Expression body = sortExpression.Body;
            // A value-type key such as x => x.ID arrives as Convert(x.ID, object); unwrapping it
            // gives OrderBy<T, int> instead of ordering by object.
            if (body.NodeType == ExpressionType.Convert || body.NodeType == ExpressionType.ConvertChecked)
                body = ((UnaryExpression)body).Operand;
            LambdaExpression keySelector = Expression.Lambda(body, sortExpression.Parameters);
            query = query.Provider.CreateQuery<T>(Expression.Call(typeof(Queryable), "OrderBy", new[] { typeof(T), body.Type },
                                                                  query.Expression, Expression.Quote(keySelector)));
            // Skip needs an ordered query in LINQ to Entities; startRowIndex 20, maximumRows 10
            // returns rows 21 to 30.
            return query.Skip(startRowIndex).Take(maximumRows).ToList();
        }

        public IList<T> GetAllPaged<T, TKeyType>(Expression<Func<T, bool>> expression, Expression<Func<T, TKeyType>> sortExpression,
                                                 SortType sortType, int maximumRows, int startRowIndex) where T : class
        {
            IQueryable<T> query = context.Set<T>().Where(expression);
            // Counted after the filter but before paging, so it is the filtered total.
            totalRowCount = query.Count();
            query = sortType == SortType.Ascending ? query.OrderBy(sortExpression) : query.OrderByDescending(sortExpression);
            return query.Skip(startRowIndex).Take(maximumRows).ToList();
        }

        public T GetSingle<T>(Expression<Func<T, Boolean>> expression) where T : class
        {
            // Null when nothing matches; throws when more than one row matches.
            return context.Set<T>().SingleOrDefault(expression);
        }

        public int Update<T>(T entity) where T : class
        {
            UpdateOnly(entity);
            return Save();
        }

        public void UpdateOnly<T>(T entity) where T : class
        {
            context.Entry(entity).State = EntityState.Modified;
        }

        /// <summary>
        /// Returns the number of state entries SaveChanges wrote.
        /// </summary>
        public int Save()
        {
            return context.SaveChanges();
        }

        public JalmevexLisansEntities GetContext()
        {
            return context;
        }

        public JalmevexLisansEntities GetDbContext()
        {
            return context;
        }

        public System.Data.Entity.Core.Objects.ObjectContext GetObjectContext()
        {
            return ((IObjectContextAdapter)context).ObjectContext;
        }

        public void ReleaseContext()
        {
            context.Dispose();
        }

        /// <summary>
        /// Untracked entities are ignored by a later Save.
        /// </summary>
        public void Detach(object entity)
        {
            context.Entry(entity).State = EntityState.Detached;
        }

        /// <summary>
        /// Find checks already-tracked entities before querying, and returns null when none
        /// matches.
        /// </summary>
        public T GetByKey<T>(object keyValue) where T : class
        {
            return context.Set<T>().Find(keyValue);
        }

        public void Dispose()
        {
            context.Dispose();
        }
    }
}
