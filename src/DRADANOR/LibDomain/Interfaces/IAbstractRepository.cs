namespace DRADANOR.LibDomain.Interfaces
{
    /// <summary>
    /// Writes of a repository: a record is stored in place of the one it equals, or removed.
    /// </summary>
    public interface IAbstractRepository<T>
    {
        void AddOrUpdate(T entity);
        void Remove(T entity);
    }
}
