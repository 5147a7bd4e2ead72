/*
 * Generic base that forwards each IBllBase call to its repository; the bool members turn an
 * affected-row count into success (a count above 0), the others return the count or rows as given.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using ZEN_DAL;
using ZEN_DAL.Model;

namespace ZEN_BLL
{
	/// <summary>
	/// Base of the BLL classes: IBllBase over a Repository of the licence database (one context per instance).
	/// </summary>
	public abstract class BllBaseAbstract<T> : IBllBase<T> where T : class
	{
        /// <summary>
        /// A field initializer: every BLL object opens its own context, so two objects, such as
        /// Program's repeated new BLL_BOLGE(), share no tracked entities or pending changes.
        /// </summary>
        protected IRepository repository = new Repository(new JalmevexLisansEntities());

        public bool Add(T entity) { return repository.Add(entity) > 0; }
        public bool InsertAll(List<T> entity) { return repository.InsertAll(entity) > 0; }
        public int UpdateAll(List<T> entities) { return repository.UpdateAll(entities); }
        public int DeleteAll(List<T> entities) { return repository.DeleteAll(entities); }
        public bool Delete(T entity) { return repository.Delete(entity) > 0; }
        public bool Update(T entity) { return repository.Update(entity) > 0; }
        public long Count() { return repository.Count<T>(); }
        public int GetTotalRowCount() { return repository.GetTotalRowCount(); }
        public IList<T> GetAll() { return repository.GetAll<T>(); }
        public T GetByKey(object keyValue) { return repository.GetByKey<T>(keyValue); }
        public bool DeleteByKey(object keyValue) { return repository.DeleteByKey<T>(keyValue) > 0; }
        /// <summary>
        /// The *Only methods return nothing; Save reports the count, and it acts on this object's
        /// repository, not another BLL object's.
        /// </summary>
        public void AddOnly(T entity) { repository.AddOnly(entity); }
        public void DeleteOnly(T entity) { repository.DeleteOnly(entity); }
        public void UpdateOnly(T entity) { repository.UpdateOnly(entity); }
        public void DeleteOnlyByKey(object keyValue) { repository.DeleteOnlyByKey<T>(keyValue); }
        public int Save() { return repository.Save(); }
        public long Count(Expression<Func<T, bool>> expression) { return repository.Count(expression); }
        public IList<T> GetAll(Expression<Func<T, bool>> expression) { return repository.GetAll(expression); }
	}
}
