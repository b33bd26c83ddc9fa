namespace DRADANOR.LibDomain.Interfaces
{
    /// <summary>
    /// Notifications of the domain, handed to every repository by the container.
    /// </summary>
    public interface IDomainNotifications
    {
    }
}
