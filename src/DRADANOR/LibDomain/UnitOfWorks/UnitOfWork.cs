namespace DRADANOR.LibDomain.UnitOfWorks
{
    /// <summary>
    /// Base of the units of work, each of which groups the repositories of one tenant.
    /// </summary>
    public class UnitOfWork
    {
    }
}
