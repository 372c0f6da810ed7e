// A stand-in for Entity Framework 6 and its database, not the real library. EF6 reaches a
// database only through a provider, and none for a database that runs on this machine is served,
// so the rows are kept in memory for the life of the process. Only the members the site calls.
namespace System.Data.Entity
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;

    public interface IDatabaseInitializer<in TContext> where TContext : DbContext
    {
        void InitializeDatabase(TContext context);
    }

    public static class Database
    {
        static readonly Dictionary<Type, Action<DbContext>> Initializers = new Dictionary<Type, Action<DbContext>>();
        static readonly HashSet<Type> Initialized = new HashSet<Type>();
        internal static readonly HashSet<Type> Created = new HashSet<Type>();

        public static void SetInitializer<TContext>(IDatabaseInitializer<TContext> strategy) where TContext : DbContext
        {
            lock (Initialized)
                Initializers[typeof(TContext)] = context => strategy.InitializeDatabase((TContext)context);
        }

        // The first context of a type in the process runs the initializer registered for it, once.
        internal static void Initialize(DbContext context)
        {
            Action<DbContext> initializer;
            lock (Initialized)
                if (Initialized.Add(context.GetType()) && Initializers.TryGetValue(context.GetType(), out initializer))
                    initializer(context);
        }
    }

    public class DropCreateDatabaseIfModelChanges<TContext> : IDatabaseInitializer<TContext> where TContext : DbContext
    {
        // The model cannot change while the process runs, so only a missing database is created.
        public void InitializeDatabase(TContext context)
        {
            lock (Database.Created)
                if (!Database.Created.Add(typeof(TContext)))
                    return;
            Seed(context);
            context.SaveChanges();
        }

        protected virtual void Seed(TContext context)
        {
        }
    }

    public class DbContext
    {
        readonly List<IPendingRows> sets = new List<IPendingRows>();

        protected DbContext()
        {
            foreach (var property in GetType().GetProperties())
                if (property.PropertyType.IsGenericType && property.PropertyType.GetGenericTypeDefinition() == typeof(DbSet<>))
                {
                    var set = (IPendingRows)Activator.CreateInstance(property.PropertyType, true);
                    property.SetValue(this, set);
                    sets.Add(set);
                }
            Database.Initialize(this);
        }

        public virtual int SaveChanges()
        {
            return sets.Sum(set => set.Save());
        }
    }

    interface IPendingRows
    {
        int Save();
    }

    public class DbSet<TEntity> : IEnumerable<TEntity>, IPendingRows where TEntity : class
    {
        // One table for each entity type, shared by every context in the process.
        static readonly List<TEntity> Rows = new List<TEntity>();
        readonly List<TEntity> added = new List<TEntity>();

        internal DbSet()
        {
        }

        public virtual TEntity Add(TEntity entity)
        {
            added.Add(entity);
            return entity;
        }

        int IPendingRows.Save()
        {
            lock (Rows)
                Rows.AddRange(added);
            var count = added.Count;
            added.Clear();
            return count;
        }

        public IEnumerator<TEntity> GetEnumerator()
        {
            lock (Rows)
                return Rows.ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
