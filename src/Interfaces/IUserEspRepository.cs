namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// User repository bound to the Login context; same members as IUserBaseRepository.
    /// </summary>
    public interface IUserEspRepository : IUserBaseRepository
    {
    }
}
