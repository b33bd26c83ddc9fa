using DRADANOR.LibDomain.Interfaces;
using System.Linq;

namespace DRADANOR.LibDomain.Repositories
{
    /// <summary>
    /// Base of the repositories: reads and writes the records of T through the context that the
    /// repository is built over.
    /// </summary>
    public abstract class AbstractRepository<T> : IAbstractRepository<T>
    {
        private readonly IDbContext _context;
        protected readonly IDomainNotifications _notifications;

        protected AbstractRepository(IDbContext context, IDomainNotifications notifications)
        {
            _context = context;
            _notifications = notifications;
        }

        /// <summary>
        /// The stored records, to be narrowed with Where before they are read.
        /// </summary>
        protected IQueryable<T> GetListAll()
        {
            return _context.GetListAll<T>();
        }

        public void AddOrUpdate(T entity)
        {
            _context.AddOrUpdate(entity);
        }

        public void Remove(T entity)
        {
            _context.Remove(entity);
        }
    }
}
