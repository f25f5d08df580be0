/*
 * Wraps one DbSet of an Entity Framework 6 context for queries and changes. Insert, Update and the
 * Delete overloads only mark entities in the context's change tracker, while ExecuteSqlCommand
 * runs its SQL at once.
 */
namespace Palladium.Model.GenericRepository
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// Queries and changes one entity set of the context it is given. Changes are written only by
    /// the owning wrapper's Save.
    /// </summary>
    public class GenericRepository<T> where T : class
    {
        private readonly System.Data.Entity.DbContext _context;
        private readonly DbSet<T> _dbSet;

        public GenericRepository(System.Data.Entity.DbContext context)
        {
            _context = context;
            _dbSet = context.Set<T>();
        }

        /// <summary>
        /// Returns the set itself, so further filters compose into SQL and run when enumerated.
        /// </summary>
        public IQueryable<T> Table()
        {
            return _dbSet;
        }

        public IEnumerable<T> GetAll()
        {
            return _dbSet.ToList();
        }

        /// <summary>
        /// Returns the first match, or null when none match.
        /// </summary>
        public T Get(Expression<Func<T, bool>> where)
        {
            return _dbSet.FirstOrDefault(where);
        }

        /// <summary>
        /// Find checks entities the context already tracks before querying, and returns null when
        /// no row has the key.
        /// </summary>
        public T GetByID(params object[] keyValues)
        {
            return _dbSet.Find(keyValues);
        }

        public void Insert(T entity)
        {
            _dbSet.Add(entity);
        }

        /// <summary>
        /// Marks every property modified, attaching a detached entity, so saving writes all
        /// columns.
        /// </summary>
        public void Update(T entity)
        {
            _context.Entry(entity).State = EntityState.Modified;
        }

        public void Delete(T entity)
        {
            // Attaching first lets Remove accept an entity built by hand with its key set.
            if (_context.Entry(entity).State == EntityState.Detached)
            {
                _dbSet.Attach(entity);
            }
            _dbSet.Remove(entity);
        }

        public void Delete(object id)
        {
            var entity = _dbSet.Find(id);
            if (entity != null)
            {
                _dbSet.Remove(entity);
            }
        }

        /// <summary>
        /// Takes a Func, not an Expression, so the whole table is loaded and filtered in memory.
        /// </summary>
        public void Delete(Func<T, bool> where)
        {
            _dbSet.RemoveRange(_dbSet.Where(where).ToList());
        }

        public void DeleteAll()
        {
            // Loads every row before marking each for removal.
            _dbSet.RemoveRange(_dbSet.ToList());
        }

        public int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            return _context.Database.ExecuteSqlCommand(sql, parameters);
        }
    }
}
