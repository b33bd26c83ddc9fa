namespace DRADANOR.LibDomain.Interfaces
{
    /// <summary>
    /// Marks a unit of work, the group of repositories that one tenant's services use together.
    /// </summary>
    public interface IUnitOfWork
    {
    }
}
