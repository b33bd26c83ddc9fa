using System.Linq;

namespace DRADANOR.LibDomain.Interfaces
{
    /// <summary>
    /// The store behind the repositories: one collection of records per entity type.
    /// </summary>
    public interface IDbContext
    {
        IQueryable<T> GetListAll<T>();
        void AddOrUpdate<T>(T entity);
        void Remove<T>(T entity);
    }

    /// <summary>
    /// Store of the login records: environments, tenants, access keys, short links and the
    /// manager's persons and users.
    /// </summary>
    public interface IDbContextLogin : IDbContext
    {
    }

    /// <summary>
    /// Store of the tenant's business records.
    /// </summary>
    public interface IDbContextData : IDbContext
    {
    }

    /// <summary>
    /// Store of the records shared by every tenant.
    /// </summary>
    public interface IDbContextGlobal : IDbContext
    {
    }
}
