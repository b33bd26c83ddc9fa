/*
 * Extends IUnitOfWork with four read-only repositories for contacts, control records, parameters
 * and a Redis store.
 */
using DRADANOR.LibDomain.Interfaces;
namespace DRADANOR.LibManager.Interfaces
{
    public interface IUnitOfWorkGlobal : IUnitOfWork
    {
        IContactRepository Contact { get; }
        IControlRepository Control { get; }
        IParamRepository Param { get; }
        IRedisRepository Redis { get; }
    }
}
