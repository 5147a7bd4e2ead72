/*
 * Declares a generic data-access contract tied to JalmevexLisansEntities, where every entity
 * method takes a type parameter constrained to reference types. It covers single and bulk inserts,
 * updates and deletes, key lookup, counts, filtered and paged reads, and an explicit Save. Paired
 * names such as Add and AddOnly differ in return type, int versus void. Because it extends
 * IDisposable, callers should dispose implementations, and ReleaseContext and Detach give further
 * control over the context.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Data.Entity.Infrastructure;


namespace ZEN_DAL
{
    public interface IRepository : IDisposable
    {
        int Add<T>(T entity) where T : class;
        void AddOnly<T>(T entity) where T : class;
        int InsertAll<T>(List<T> entity) where T : class;
        int UpdateAll<T>(List<T> entities) where T : class;
        int DeleteAll<T>(List<T> entities) where T : class;
        long Count<T>() where T : class;
        long Count<T>(Expression<Func<T, Boolean>> expression) where T : class;
        int Delete<T>(T entity) where T : class;
        int DeleteByKey<T>(Object keyValue) where T : class;
        void DeleteOnly<T>(T entity) where T : class;
        void DeleteOnlyByKey<T>(Object keyValue) where T : class;
        int Delete<T>(Expression<Func<T, Boolean>> expression) where T : class;
        IList<T> GetAll<T>() where T : class;
        IList<T> GetAll<T>(Expression<Func<T, Boolean>> expression) where T : class;
        int GetTotalRowCount();
        /// <summary>
        /// The object-typed sort key boxes value-type properties inside the expression tree. The
        /// overload below avoids this through TKeyType and also takes a filter and a SortType.
        /// </summary>
        IList<T> GetAllPaged<T>(Expression<Func<T, object>> sortExpression,
                                                               int maximumRows,
                                                               int startRowIndex) where T : class;
        IList<T> GetAllPaged<T, TKeyType>(Expression<Func<T, bool>> expression, Expression<Func<T, TKeyType>> sortExpression,
                                                          SortType sortType,
                                                          int maximumRows,
                                                          int startRowIndex) where T : class;

        T GetSingle<T>(Expression<Func<T, Boolean>> expression) where T : class;
        int Update<T>(T entity) where T : class;
        void UpdateOnly<T>(T entity) where T : class;
        int Save();

        Model.JalmevexLisansEntities GetContext();
        Model.JalmevexLisansEntities GetDbContext();
        System.Data.Entity.Core.Objects.ObjectContext GetObjectContext();
        void ReleaseContext();
        void Detach(object entity);
        T GetByKey<T>(object keyValue) where T : class;
    }
}
