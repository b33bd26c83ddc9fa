namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// User repository bound to the Data tenant context; same members as IUserBaseRepository.
    /// </summary>
    public interface IUserRepository : IUserBaseRepository
    {
    }
}
