namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Person repository bound to the Login context; same members as IPersonBaseRepository.
    /// </summary>
    public interface IPersonEspRepository : IPersonBaseRepository
    {
    }
}
