namespace DRADANOR.LibManager.Interfaces
{
    /// <summary>
    /// Person repository bound to the Data tenant context; same members as IPersonBaseRepository.
    /// </summary>
    public interface IPersonRepository : IPersonBaseRepository
    {
    }
}
