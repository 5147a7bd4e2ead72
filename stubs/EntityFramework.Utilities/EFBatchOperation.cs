// Stand-in for EFBatchOperation of the NuGet package EntityFramework.Utilities (not served):
// InsertAll, UpdateAll (listed columns only) and Where(...).Delete(), run through the given DbContext.
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace EntityFramework.Utilities
{
    public static class EFBatchOperation
    {
        public static IEFBatchOperationBase<TContext, T> For<TContext, T>(TContext context, IDbSet<T> set)
            where TContext : DbContext where T : class
        {
            return new BatchOperation<TContext, T>(context, set as DbSet<T> ?? context.Set<T>());
        }
    }

    public interface IEFBatchOperationBase<TContext, T> where TContext : DbContext where T : class
    {
        void InsertAll(IEnumerable<T> items);
        void UpdateAll(IEnumerable<T> items, Action<UpdateSpecification<T>> updateSpecification, System.Data.Common.DbConnection connection = null);
        IEFBatchOperationFiltered<TContext, T> Where(Expression<Func<T, bool>> predicate);
    }

    public interface IEFBatchOperationFiltered<TContext, T> where TContext : DbContext where T : class
    {
        int Delete();
    }

    public class UpdateSpecification<T> where T : class
    {
        internal readonly List<string> Columns = new List<string>();

        // Each column is a property access such as c => c.MIKTAR (value types arrive wrapped in a Convert).
        public UpdateSpecification<T> ColumnsToUpdate(params Expression<Func<T, object>>[] columns)
        {
            foreach (var column in columns)
            {
                Expression body = column.Body;
                if (body is UnaryExpression unary && unary.NodeType == ExpressionType.Convert) body = unary.Operand;
                if (!(body is MemberExpression member))
                    throw new ArgumentException("ColumnsToUpdate takes property accesses such as c => c.COLUMN: " + column);
                Columns.Add(member.Member.Name);
            }
            return this;
        }
    }

    sealed class BatchOperation<TContext, T> : IEFBatchOperationBase<TContext, T>, IEFBatchOperationFiltered<TContext, T>
        where TContext : DbContext where T : class
    {
        readonly TContext context;
        readonly DbSet<T> set;
        Expression<Func<T, bool>> predicate;

        public BatchOperation(TContext context, DbSet<T> set)
        {
            this.context = context;
            this.set = set;
        }

        // Adds the rows and saves them (generated keys are written back); the entities are left untracked,
        // as the rows were written outside the caller's unit of work.
        public void InsertAll(IEnumerable<T> items)
        {
            List<T> list = items.ToList();
            set.AddRange(list);
            Save(list);
        }

        // Writes only the listed columns of each entity, matched on its key.
        public void UpdateAll(IEnumerable<T> items, Action<UpdateSpecification<T>> updateSpecification, System.Data.Common.DbConnection connection = null)
        {
            var spec = new UpdateSpecification<T>();
            updateSpecification(spec);
            var attached = new List<T>();
            foreach (T item in items)
            {
                var entry = context.Entry(item);
                if (entry.State == EntityState.Detached)
                {
                    try
                    {
                        set.Attach(item);
                        attached.Add(item);
                        entry = context.Entry(item);
                    }
                    catch (InvalidOperationException)
                    {
                        // The context already tracks this row as another object: update that one.
                        entry = context.Entry(TrackedWithSameKey(item));
                        foreach (string column in spec.Columns)
                            entry.Property(column).CurrentValue = typeof(T).GetProperty(column).GetValue(item);
                    }
                }
                foreach (string column in spec.Columns)
                    entry.Property(column).IsModified = true;
            }
            Save(attached);
        }

        public IEFBatchOperationFiltered<TContext, T> Where(Expression<Func<T, bool>> predicate)
        {
            this.predicate = predicate;
            return this;
        }

        // Deletes the rows matching the Where predicate; returns how many.
        public int Delete()
        {
            List<T> rows = set.Where(predicate).ToList();
            set.RemoveRange(rows);
            context.SaveChanges();
            return rows.Count;
        }

        void Save(List<T> untrackAfterwards)
        {
            bool validate = context.Configuration.ValidateOnSaveEnabled;
            context.Configuration.ValidateOnSaveEnabled = false; // a batch writes the columns as given
            try { context.SaveChanges(); }
            finally { context.Configuration.ValidateOnSaveEnabled = validate; }
            foreach (T item in untrackAfterwards)
                context.Entry(item).State = EntityState.Detached;
        }

        T TrackedWithSameKey(T item)
        {
            var keys = ((System.Data.Entity.Infrastructure.IObjectContextAdapter)context).ObjectContext
                .CreateObjectSet<T>().EntitySet.ElementType.KeyMembers.Select(k => typeof(T).GetProperty(k.Name)).ToList();
            return set.Local.FirstOrDefault(t => keys.All(k => Equals(k.GetValue(t), k.GetValue(item))));
        }
    }
}
