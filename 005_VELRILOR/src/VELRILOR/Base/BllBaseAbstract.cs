/*
 * Generic reads and writes over MELRAVEXEntities for any entity class. Reads return materialized
 * lists, and Add, Update and Delete all go through Kaydet, which sets the given entity's state and
 * saves at once.
 */
namespace VELRILOR
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;
    using DRANOREL;

    // Base of the BLL_* classes: one short-lived MELRAVEXEntities per call (it joins the caller's
    // TransactionScope), detached entities in and out.
    public abstract class BllBaseAbstract<T> where T : class
    {
        protected BllBaseAbstract()
        {
        }

        public virtual IList<T> GetAll()
        {
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                return db.Set<T>().AsNoTracking().ToList();
        }

        public virtual IList<T> GetAll(Expression<Func<T, bool>> where)
        {
            // The filter runs in the database, so it must be an expression Entity Framework can
            // translate; ToList materializes the rows before the context is disposed.
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
                return db.Set<T>().AsNoTracking().Where(where).ToList();
        }

        public virtual bool Add(T entity) => Kaydet(entity, EntityState.Added);

        public virtual bool Update(T entity) => Kaydet(entity, EntityState.Modified);

        public virtual bool Delete(T entity) => Kaydet(entity, EntityState.Deleted);

        static bool Kaydet(T entity, EntityState state)
        {
            using (var db = new MELRAVEXEntities(BaseRepository.conStr))
            {
                // Setting the state attaches the detached entity. Modified marks every property
                // changed, so the whole row is written back.
                db.Entry(entity).State = state;
                // Reports true only when at least one row was affected.
                return db.SaveChanges() > 0;
            }
        }
    }
}
